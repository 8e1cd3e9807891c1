/*
 * Exposes a Java cluster to managed code through three read-only properties: its items, its
 * position and its size.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps.Utils.Clustering
{
    /// <summary>
    /// Java bounds T to ClusterItem, but Items is surfaced as a non-generic collection, so callers
    /// must cast its elements.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/clustering/Cluster", "", "Android.Gms.Maps.Utils.Clustering.IClusterInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.google.maps.android.clustering.ClusterItem"})]
    public interface ICluster : global::Android.Runtime.IJavaObject
    {
        ICollection? Items
        {
            [global::Android.Runtime.Register ("getItems", "()Ljava/util/Collection;", "GetGetItemsHandler:Android.Gms.Maps.Utils.Clustering.IClusterInvoker, Maui.GoogleMaps.Utils.Android")]
            get;
        }

        // Declared non-nullable here, unlike the nullable Position of IClusterItem.
        global::Android.Gms.Maps.Model.LatLng Position
        {
            [global::Android.Runtime.Register ("getPosition", "()Lcom/google/android/gms/maps/model/LatLng;", "GetGetPositionHandler:Android.Gms.Maps.Utils.Clustering.IClusterInvoker, Maui.GoogleMaps.Utils.Android")]
            get;
        }

        // Read through a getSize call that returns a JNI int.
        int Size
        {
            [global::Android.Runtime.Register ("getSize", "()I", "GetGetSizeHandler:Android.Gms.Maps.Utils.Clustering.IClusterInvoker, Maui.GoogleMaps.Utils.Android")]
            get;
        }

    }
}
