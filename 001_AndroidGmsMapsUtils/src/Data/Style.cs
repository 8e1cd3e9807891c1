/*
 * Declares the managed peer for the Java Style class, derived from Java.Util.Observable, and owns
 * the static member table that the setter and getter bindings in the other part of this partial
 * class use to reach Java. It exposes three protected Java fields, holding the marker, polygon and
 * polyline option objects, as properties. Their getters read the Java field each time and their
 * setters write it back. Two constructors either wrap an existing Java object or create a new one.
 */
using Android.Runtime;
using Android.Gms.Maps.Model;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Android.Gms.Maps.Utils.Data
{
    public abstract partial class Style : Java.Util.Observable
    {
        /// <summary>
        /// Shared by both parts of the partial Style class: every JNI call and field access there
        /// resolves its id through this table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/data/Style", typeof(Style));

        [Register("mMarkerOptions")]
        protected MarkerOptions MMarkerOptions
        {
            // GetObjectValue yields a new local reference to the field's current value;
            // TransferLocalRef hands that reference to the returned wrapper, so the getter keeps
            // no reference of its own.
            get => GetObject<MarkerOptions>(_members.InstanceFields.GetObjectValue("mMarkerOptions.Lcom/google/android/gms/maps/model/MarkerOptions;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set
            {
                // The Java field holds its own reference once set, so the temporary local handle
                // made for the call is deleted in finally after SetValue stores it.
                var jniHandle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mMarkerOptions.Lcom/google/android/gms/maps/model/MarkerOptions;", this, new JniObjectReference(jniHandle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(jniHandle);
                }
            }
        }
        [Register("mPolygonOptions")]
        protected PolygonOptions MPolygonOptions
        {
            // Same read path as MMarkerOptions, using the PolygonOptions field signature.
            get => GetObject<PolygonOptions>(_members.InstanceFields.GetObjectValue("mPolygonOptions.Lcom/google/android/gms/maps/model/PolygonOptions;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set
            {
                // Same write path as MMarkerOptions: a temporary local handle is made, stored into
                // the field, then deleted.
                var jniHandle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mPolygonOptions.Lcom/google/android/gms/maps/model/PolygonOptions;", this, new JniObjectReference(jniHandle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(jniHandle);
                }
            }
        }
        [Register("mPolylineOptions")]
        protected PolylineOptions MPolylineOptions
        {
            // Field ids join the Java field name and its JNI type descriptor with a dot; both must
            // match the Java declaration.
            get => GetObject<PolylineOptions>(_members.InstanceFields.GetObjectValue("mPolylineOptions.Lcom/google/android/gms/maps/model/PolylineOptions;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set
            {
                var jniHandle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mPolylineOptions.Lcom/google/android/gms/maps/model/PolylineOptions;", this, new JniObjectReference(jniHandle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(jniHandle);
                }
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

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
        /// Used when wrapping an existing Java object, as StyleInvoker does, so no new Java Style
        /// is created.
        /// </summary>
        protected Style(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe Style() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // Skips creating a Java object when the peer already has a handle.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Creates the Java object for GetType(), the concrete managed subclass, because
                // Style itself is abstract. SetHandle must run before FinishCreateInstance, which
                // is given this and needs the handle to be set.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, null);
            }
            finally
            {
            }
        }
    }
}
