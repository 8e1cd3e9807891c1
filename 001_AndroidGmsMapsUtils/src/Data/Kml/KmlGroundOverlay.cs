// Binding of com.google.maps.android.data.kml.KmlGroundOverlay (extends java.lang.Object): the peer
// members only; the binding names it in Renderer.cs (ground overlay map).
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Android.Gms.Maps.Utils.Data.Kml
{
    /// <summary>
    /// The attribute links this type to the Java class with the same JNI name. DoNotGenerateAcw
    /// stops a Java wrapper class from being generated.
    /// </summary>
    [Register("com/google/maps/android/data/kml/KmlGroundOverlay", DoNotGenerateAcw = true)]
    public class KmlGroundOverlay : Java.Lang.Object
    {
        /// <summary>
        /// Static, so one instance serves the whole class. It holds the Java class reference that
        /// ThresholdClass hands out.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/data/kml/KmlGroundOverlay", typeof(KmlGroundOverlay));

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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Protected and the only constructor, so an instance can be made only around a Java object
        /// that already exists. Transfer sets who releases that reference.
        /// </summary>
        protected KmlGroundOverlay(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
