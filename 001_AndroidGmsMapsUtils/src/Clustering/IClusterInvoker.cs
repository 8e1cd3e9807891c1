/*
 * Wraps a Java Cluster (for example one the Java ClusterManager passes to a click listener) so managed
 * code can use it as ICluster, and carries the handlers that ICluster's [Register] connectors name.
 * Same pattern as IAlgorithmInvoker: method IDs are looked up against the object's class on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Clustering
{
    /// <summary>
    /// Register ties this type to the Java Cluster interface. DoNotGenerateAcw means no Java
    /// callable wrapper is generated for it, because it only wraps Java objects that already exist.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/clustering/Cluster", DoNotGenerateAcw=true)]
    internal class IClusterInvoker : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Clustering.ICluster {

        /// <summary>
        /// Handle of the Cluster interface class, read from _members. Only Validate uses it; the
        /// per-instance class_ref holds the object's concrete class instead.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Global reference to the wrapped object's own class, taken in the constructor and
        /// released in Dispose. Every method ID below is looked up against it, so lookups resolve
        /// on the concrete class. It is IntPtr.Zero after Dispose.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns the managed object for a JNI handle, typed as ICluster. transfer says whether
        /// the result takes over the caller's reference.
        /// </summary>
        public static global::Android.Gms.Maps.Utils.Clustering.ICluster? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster> (handle, transfer);
        }

        /// <summary>
        /// Runs as the argument to the base constructor. A handle whose class doesn't implement
        /// Cluster therefore throws InvalidCastException, naming its actual class, before any
        /// wrapper owns the reference.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.clustering.Cluster"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The class reference is deleted before base.Dispose releases the object handle.
            // Zeroing the field afterwards makes a second Dispose skip the delete.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IClusterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference, valid only in the current JNI frame. It is
            // promoted to a global reference for this wrapper's lifetime, and the local one is
            // freed at once.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Delegate for n_GetItems, built on the first request and then shared by every instance.
        /// </summary>
        static Delegate? cb_getItems;
#pragma warning disable 0169
        /// <summary>
        /// The handler that ICluster's connector names for getItems. The runtime asks it for the
        /// native callback, and it returns the same cached delegate on every call.
        /// </summary>
        static Delegate GetGetItemsHandler ()
        {
            if (cb_getItems == null)
                cb_getItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetItems);
            return cb_getItems;
        }

        /// <summary>
        /// Called from Java on a managed ICluster. The this-reference stays with the Java caller
        /// (DoNotTransfer), and Items goes back as a new local reference to a Java collection.
        /// </summary>
        static IntPtr n_GetItems (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.ICluster __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JavaCollection.ToLocalJniHandle (__this.Items);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getItems. It is zero until the first read, then reused by this instance
        /// only.
        /// </summary>
        IntPtr id_getItems;
        public global::System.Collections.ICollection? Items {
            get {
                if (id_getItems == IntPtr.Zero)
                    id_getItems = JNIEnv.GetMethodID (class_ref, "getItems", "()Ljava/util/Collection;");
                // TransferLocalRef lets the returned collection wrapper take over the local
                // reference from CallObjectMethod and free it.
                return JavaCollection.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getItems), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getPosition;
#pragma warning disable 0169
        static Delegate GetGetPositionHandler ()
        {
            if (cb_getPosition == null)
                cb_getPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPosition);
            return cb_getPosition;
        }

        /// <summary>
        /// Java calls this when it asks a managed Cluster for its position. The LatLng is returned
        /// as a local reference for the caller to consume.
        /// </summary>
        static IntPtr n_GetPosition (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.ICluster __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Position);
        }
#pragma warning restore 0169

        IntPtr id_getPosition;
        public global::Android.Gms.Maps.Model.LatLng Position {
            get {
                if (id_getPosition == IntPtr.Zero)
                    id_getPosition = JNIEnv.GetMethodID (class_ref, "getPosition", "()Lcom/google/android/gms/maps/model/LatLng;");
                // The returned LatLng wrapper takes over the local reference. This property is
                // declared non-null, unlike IClusterItem.Position.
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.LatLng> (JNIEnv.CallObjectMethod (Handle, id_getPosition), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        static Delegate? cb_getSize;
#pragma warning disable 0169
        static Delegate GetGetSizeHandler ()
        {
            if (cb_getSize == null)
                cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSize);
            return cb_getSize;
        }

        static int n_GetSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.ICluster __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Size crosses JNI as a plain int, so no reference is created or freed here.
            return __this.Size;
        }
#pragma warning restore 0169

        IntPtr id_getSize;
        public int Size {
            get {
                if (id_getSize == IntPtr.Zero)
                    id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()I");
                // The "()I" signature means an int return, so CallIntMethod is used and there is
                // no object to wrap.
                return JNIEnv.CallIntMethod (Handle, id_getSize);
            }
        }

        /// <summary>
        /// Binds the JNI name to this invoker type. java_class_ref, JniPeerMembers and
        /// ThresholdType all read from this one static.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/clustering/Cluster", typeof (IClusterInvoker));

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Gives the base class the concrete class reference held by this instance, not the
            // interface class.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }
}
