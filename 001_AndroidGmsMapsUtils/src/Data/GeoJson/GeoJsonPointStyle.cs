// Binding of com.google.maps.android.data.geojson.GeoJsonPointStyle (extends Style): the peer
// members only; the binding names it in Layer.cs (DefaultPointStyle).
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Android.Gms.Maps.Utils.Data.GeoJson
{
    /// <summary>
    /// Bound to an existing Java class by JNI name. DoNotGenerateAcw keeps the build from producing
    /// a Java counterpart for it.
    /// </summary>
    [Register("com/google/maps/android/data/geojson/GeoJsonPointStyle", DoNotGenerateAcw = true)]
    public class GeoJsonPointStyle : Style
    {
        /// <summary>
        /// Created once for this type and shared by every instance. JniPeerMembers, ThresholdClass
        /// and ThresholdType all return data from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/data/geojson/GeoJsonPointStyle", typeof(GeoJsonPointStyle));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // Handle of the Java class taken from the shared peer members, not of the wrapped
            // object's runtime class.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Protected and the only constructor here, so managed code gets instances by wrapping Java
        /// objects. Transfer decides who owns the incoming reference.
        /// </summary>
        protected GeoJsonPointStyle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
