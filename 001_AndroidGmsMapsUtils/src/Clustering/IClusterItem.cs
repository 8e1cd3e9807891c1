/*
 * Describes a single clusterable item as Java sees it: a position plus an optional title and
 * snippet, each read through a Java getter.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Gms.Maps.Model;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Clustering
{
    /// <summary>
    /// Unlike the cluster, algorithm and renderer interfaces, this one carries no type parameter.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterItem", "", "Android.Gms.Maps.Utils.Clustering.IClusterItemInvoker")]
    public interface IClusterItem : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// Nullable here, whereas ICluster.Position is declared non-nullable.
        /// </summary>
        LatLng? Position
        {
            [global::Android.Runtime.Register ("getPosition", "()Lcom/google/android/gms/maps/model/LatLng;", "GetGetPositionHandler:Android.Gms.Maps.Utils.Clustering.IClusterItemInvoker, Maui.GoogleMaps.Utils.Android")]
            get;
        }

        /// <summary>
        /// Snippet and Title are both java.lang.String values and may be null.
        /// </summary>
        string? Snippet
        {
            [global::Android.Runtime.Register ("getSnippet", "()Ljava/lang/String;", "GetGetSnippetHandler:Android.Gms.Maps.Utils.Clustering.IClusterItemInvoker, Maui.GoogleMaps.Utils.Android")]
            get;
        }

        string? Title
        {
            [global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler:Android.Gms.Maps.Utils.Clustering.IClusterItemInvoker, Maui.GoogleMaps.Utils.Android")]
            get;
        }

    }
}
