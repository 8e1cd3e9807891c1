/*
 * Extends the algorithm interface with two Java calls for algorithms tied to the visible map: one
 * receives the camera position, and one tells whether map movement should trigger reclustering.
 */
using System;
using Android.Gms.Maps.Model;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Clustering.Algorithm
{
    /// <summary>
    /// Inherits every IAlgorithm member and keeps the same Java type parameter bounded by
    /// ClusterItem.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/clustering/algo/ScreenBasedAlgorithm", "", "Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithmInvoker")]
    [global::Java.Interop.JavaTypeParameters (new global::System.String[]{"T extends com.google.maps.android.clustering.ClusterItem"})]
    public interface IScreenBasedAlgorithm : global::Android.Runtime.IJavaObject, IAlgorithm
    {
        // Takes the Google Maps CameraPosition wrapper, which may be null on this side.
        [global::Android.Runtime.Register ("onCameraChange", "(Lcom/google/android/gms/maps/model/CameraPosition;)V", "GetOnCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_Handler:Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
        void OnCameraChange (global::Android.Gms.Maps.Model.CameraPosition? position);

        // Takes no arguments and returns a JNI boolean.
        [global::Android.Runtime.Register ("shouldReclusterOnMapMovement", "()Z", "GetShouldReclusterOnMapMovementHandler:Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
        bool ShouldReclusterOnMapMovement ();

    }
}
