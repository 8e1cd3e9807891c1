/*
 * Wraps a Java Geometry (for example the one Feature.Geometry returns) so managed code can use it as
 * IGeometry, and carries the handlers that IGeometry's [Register] connectors name. Same pattern as
 * IAlgorithmInvoker.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data
{
    /// <summary>
    /// Registered under the Java interface's name with no generated Java wrapper. The invoker
    /// stands in for a Java object that implements Geometry.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/data/Geometry", DoNotGenerateAcw=true)]
    internal class IGeometryInvoker : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Data.IGeometry {

        /// <summary>
        /// Handle of the Geometry interface itself. It is static so Validate can use it before any
        /// instance exists.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Global reference to the wrapped object's concrete Java class, owned by this invoker.
        /// Method IDs are looked up on it, and Dispose releases it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// TransferLocalRef or TransferGlobalRef hand the caller's reference over; DoNotTransfer
        /// leaves it with the caller.
        /// </summary>
        public static global::Android.Gms.Maps.Utils.Data.IGeometry? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IGeometry> (handle, transfer);
        }

        /// <summary>
        /// Runs as the base constructor's argument, so a handle whose object does not implement
        /// Geometry throws InvalidCastException, naming its class, before the wrapper is built.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.data.Geometry"));
            return handle;
        }

        /// <summary>
        /// Deletes the class reference once and zeroes it, so a second Dispose deletes nothing,
        /// then lets the base release the object handle.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IGeometryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass gives a local reference valid only in the current JNI frame. It is
            // promoted to a global one for the invoker's lifetime, and the local one is deleted at
            // once.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Built on first request and reused for every later request.
        /// </summary>
        static Delegate? cb_getGeometryObject;
#pragma warning disable 0169
        static Delegate GetGetGeometryObjectHandler ()
        {
            if (cb_getGeometryObject == null)
                cb_getGeometryObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometryObject);
            return cb_getGeometryObject;
        }

        /// <summary>
        /// Java-to-managed entry: finds the managed object for native__this without taking its
        /// reference, reads GeometryObject, and returns it as a new local reference for the Java
        /// caller.
        /// </summary>
        static IntPtr n_GetGeometryObject (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.IGeometry __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IGeometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.GeometryObject);
        }
#pragma warning restore 0169

        IntPtr id_getGeometryObject;
        public global::Java.Lang.Object? GeometryObject {
            get {
                // Looked up once per invoker on the concrete class; zero means not looked up yet.
                // The signature string must match the Java method exactly.
                if (id_getGeometryObject == IntPtr.Zero)
                    id_getGeometryObject = JNIEnv.GetMethodID (class_ref, "getGeometryObject", "()Ljava/lang/Object;");
                // CallObjectMethod returns a local reference that TransferLocalRef hands to the
                // wrapper; a Java null comes back as null.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getGeometryObject), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getGeometryType;
#pragma warning disable 0169
        static Delegate GetGetGeometryTypeHandler ()
        {
            if (cb_getGeometryType == null)
                cb_getGeometryType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometryType);
            return cb_getGeometryType;
        }

        static IntPtr n_GetGeometryType (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.IGeometry __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IGeometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A Java string is created from the managed value and returned to the Java caller as a
            // local reference.
            return JNIEnv.NewString (__this.GeometryType);
        }
#pragma warning restore 0169

        IntPtr id_getGeometryType;
        public string? GeometryType {
            get {
                if (id_getGeometryType == IntPtr.Zero)
                    id_getGeometryType = JNIEnv.GetMethodID (class_ref, "getGeometryType", "()Ljava/lang/String;");
                // GetString converts the returned Java string and, with TransferLocalRef, deletes
                // its local reference; null stays null.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getGeometryType), JniHandleOwnership.TransferLocalRef);
            }
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/Geometry", typeof (IGeometryInvoker));

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Unlike the bound classes, which report their own class, this returns the runtime
            // class of the wrapped object.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }
}
