// Binding of com.google.maps.android.data.kml.KmlStyle (extends Style): the peer
// members only; the binding names it in Renderer.cs (styles of placemarks).
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Android.Gms.Maps.Utils.Data.Kml
{
    /// <summary>
    /// Bound to the Java KmlStyle class by JNI name and derived from Style; no Java wrapper is
    /// generated for it.
    /// </summary>
    [Register("com/google/maps/android/data/kml/KmlStyle", DoNotGenerateAcw = true)]
    public class KmlStyle : Style
    {
        /// <summary>
        /// Static and shared by all instances. Its JNI name and managed type must name the same
        /// class as the attribute.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/data/kml/KmlStyle", typeof(KmlStyle));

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
        /// Wraps a Java object already created elsewhere. Transfer decides whether this wrapper
        /// owns the incoming reference, and Style's constructor receives both unchanged.
        /// </summary>
        protected KmlStyle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
