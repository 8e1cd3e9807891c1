// Binding of com.google.maps.android.data.kml.KmlPlacemark (extends Feature): the peer
// members only; the binding names it in Renderer.cs (placemarks added to the map).
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Android.Gms.Maps.Utils.Data.Kml
{
    /// <summary>
    /// A subclass of the bound Feature type. DoNotGenerateAcw tells the build not to generate a
    /// Java class for it, since the JNI name points at one that exists.
    /// </summary>
    [Register("com/google/maps/android/data/kml/KmlPlacemark", DoNotGenerateAcw = true)]
    public class KmlPlacemark : Feature
    {
        /// <summary>
        /// This class's own peer members, so ThresholdClass below gives the KmlPlacemark class
        /// rather than Feature's.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/data/kml/KmlPlacemark", typeof(KmlPlacemark));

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
        /// Passes the handle and its ownership straight to Feature's constructor. This class has no
        /// public constructor.
        /// </summary>
        protected KmlPlacemark(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
