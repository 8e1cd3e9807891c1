/*
 * Declares the managed view of the Java cluster renderer. The renderer receives sets of clusters
 * and holds the click listeners for clusters and for single items. OnAdd and OnRemove are Java
 * calls with no arguments and no result, while OnClustersChanged carries a set of clusters.
 * Animation is switched on or off with a boolean and timed with a 64-bit duration. The six
 * listener setters each take a listener interface nested in ClusterManager. They cover clicks,
 * info window clicks and info window long clicks, for clusters and for individual items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Android.Gms.Maps.Utils.Clustering.Algorithm;

namespace Android.Gms.Maps.Utils.Clustering.View
{
    /// <summary>
    /// Java bounds T to ClusterItem, but the cluster set and the listeners here are not typed by
    /// item.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/clustering/view/ClusterRenderer", "", "Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker")]
    [global::Java.Interop.JavaTypeParameters (new global::System.String[]{"T extends com.google.maps.android.clustering.ClusterItem"})]
    public interface IClusterRenderer : global::Android.Runtime.IJavaObject
    {
        [global::Android.Runtime.Register ("onAdd", "()V", "GetOnAddHandler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Maui.GoogleMaps.Utils.Android")]
        void OnAdd ();

        // The JNI signature takes a java.util.Set, surfaced here as a nullable non-generic
        // ICollection.
        [global::Android.Runtime.Register ("onClustersChanged", "(Ljava/util/Set;)V", "GetOnClustersChanged_Ljava_util_Set_Handler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Maui.GoogleMaps.Utils.Android")]
        void OnClustersChanged (global::System.Collections.ICollection? clusters);

        [global::Android.Runtime.Register ("onRemove", "()V", "GetOnRemoveHandler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Maui.GoogleMaps.Utils.Android")]
        void OnRemove ();

        // Z in the signature marks a JNI boolean.
        [global::Android.Runtime.Register ("setAnimation", "(Z)V", "GetSetAnimation_ZHandler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Maui.GoogleMaps.Utils.Android")]
        void SetAnimation (bool animate);

        // J marks a JNI long, so the duration is a 64-bit count; the parameter name gives its unit
        // as milliseconds.
        [global::Android.Runtime.Register ("setAnimationDuration", "(J)V", "GetSetAnimationDuration_JHandler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Maui.GoogleMaps.Utils.Android")]
        void SetAnimationDuration (long animationDurationMs);

        // The dollar sign in the Java name marks the listener as nested in ClusterManager,
        // matching the nested C# interface used for the parameter.
        [global::Android.Runtime.Register ("setOnClusterClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V", "GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Maui.GoogleMaps.Utils.Android")]
        void SetOnClusterClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener listener);

        // The listener parameters carry no nullable annotation, unlike the nullable reference
        // parameters elsewhere in these interfaces.
        [global::Android.Runtime.Register ("setOnClusterInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener;)V", "GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Maui.GoogleMaps.Utils.Android")]
        void SetOnClusterInfoWindowClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener listener);

        // Completes the three cluster-level setters: click, info window click and info window long
        // click.
        [global::Android.Runtime.Register ("setOnClusterInfoWindowLongClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowLongClickListener;)V", "GetSetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_Handler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Maui.GoogleMaps.Utils.Android")]
        void SetOnClusterInfoWindowLongClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener listener);

        // This setter and the next two mirror the three cluster-level setters above, but for
        // individual items.
        [global::Android.Runtime.Register ("setOnClusterItemClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener;)V", "GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Maui.GoogleMaps.Utils.Android")]
        void SetOnClusterItemClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener listener);

        [global::Android.Runtime.Register ("setOnClusterItemInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener;)V", "GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Maui.GoogleMaps.Utils.Android")]
        void SetOnClusterItemInfoWindowClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener listener);

        // Like the other setters, it takes no animation or cluster arguments, only the listener.
        [global::Android.Runtime.Register ("setOnClusterItemInfoWindowLongClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowLongClickListener;)V", "GetSetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_Handler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Maui.GoogleMaps.Utils.Android")]
        void SetOnClusterItemInfoWindowLongClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener listener);

    }
}
