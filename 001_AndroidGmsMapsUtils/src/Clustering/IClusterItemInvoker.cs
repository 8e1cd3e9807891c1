/*
 * Wraps a Java ClusterItem so managed code can use it as IClusterItem, and carries the handlers that
 * IClusterItem's [Register] connectors name (Java asks a managed item for its position, title and
 * snippet through them). Same pattern as IAlgorithmInvoker.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Clustering
{
    /// <summary>
    /// Register ties this type to the Java ClusterItem interface. DoNotGenerateAcw skips the Java
    /// callable wrapper, because this type only wraps items created on the Java side.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterItem", DoNotGenerateAcw=true)]
    internal class IClusterItemInvoker : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Clustering.IClusterItem {

        static IntPtr java_class_ref {
            // Interface class handle from _members. Validate tests incoming handles against it.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Global reference to this item's concrete Java class. The getPosition, getSnippet and
        /// getTitle IDs are resolved against it. It is released and zeroed by Dispose.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns the managed IClusterItem for a handle. If the handle belongs to a managed item
        /// such as the example's Place, that object is returned rather than a new invoker.
        /// </summary>
        public static global::Android.Gms.Maps.Utils.Clustering.IClusterItem? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.IClusterItem> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Rejects a handle whose Java class doesn't implement ClusterItem with
            // InvalidCastException. Because this runs inside the base constructor call, no wrapper
            // is created for a bad handle.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.clustering.ClusterItem"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The global class reference must be freed here, since nothing else deletes it. The
            // guard and the zeroing keep a repeated Dispose from deleting it twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IClusterItemInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The object's class comes back as a local reference. It is kept as a global reference
            // so the cached method IDs stay usable after this JNI frame returns; the local
            // reference is then deleted.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Lazily created delegate behind GetGetPositionHandler. Being static, it is built once per
        /// process, not once per item.
        /// </summary>
        static Delegate? cb_getPosition;
#pragma warning disable 0169
        static Delegate GetGetPositionHandler ()
        {
            if (cb_getPosition == null)
                cb_getPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPosition);
            return cb_getPosition;
        }

        /// <summary>
        /// Java calls this on a managed item, for example when clustering needs a Place's position.
        /// The item is looked up without taking over the this-reference.
        /// </summary>
        static IntPtr n_GetPosition (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.IClusterItem __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.IClusterItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The position becomes a local reference that Java receives as the getPosition return
            // value.
            return JNIEnv.ToLocalJniHandle (__this.Position);
        }
#pragma warning restore 0169

        IntPtr id_getPosition;
        public global::Android.Gms.Maps.Model.LatLng? Position {
            get {
                if (id_getPosition == IntPtr.Zero)
                    id_getPosition = JNIEnv.GetMethodID (class_ref, "getPosition", "()Lcom/google/android/gms/maps/model/LatLng;");
                // No null-forgiving here, so a Java item without a position yields a null
                // Position.
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.LatLng> (JNIEnv.CallObjectMethod (Handle, id_getPosition), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getSnippet;
#pragma warning disable 0169
        static Delegate GetGetSnippetHandler ()
        {
            if (cb_getSnippet == null)
                cb_getSnippet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSnippet);
            return cb_getSnippet;
        }

        /// <summary>
        /// Java asks a managed item for its snippet. The string is copied into a new Java string
        /// and returned as a local reference.
        /// </summary>
        static IntPtr n_GetSnippet (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.IClusterItem __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.IClusterItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.Snippet);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getSnippet. It is cached per instance because it is resolved against this
        /// object's own class.
        /// </summary>
        IntPtr id_getSnippet;
        public string? Snippet {
            get {
                if (id_getSnippet == IntPtr.Zero)
                    id_getSnippet = JNIEnv.GetMethodID (class_ref, "getSnippet", "()Ljava/lang/String;");
                // GetString converts the returned Java string and, with TransferLocalRef, frees
                // the local reference it came in.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSnippet), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getTitle;
#pragma warning disable 0169
        static Delegate GetGetTitleHandler ()
        {
            if (cb_getTitle == null)
                cb_getTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitle);
            return cb_getTitle;
        }

        /// <summary>
        /// Same path as n_GetSnippet: the managed Title becomes a new Java string returned to the
        /// caller.
        /// </summary>
        static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.IClusterItem __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.IClusterItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.Title);
        }
#pragma warning restore 0169

        IntPtr id_getTitle;
        public string? Title {
            get {
                if (id_getTitle == IntPtr.Zero)
                    id_getTitle = JNIEnv.GetMethodID (class_ref, "getTitle", "()Ljava/lang/String;");
                // Reads getTitle through the cached ID. The local string reference is consumed by
                // GetString.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTitle), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Static peer members for the ClusterItem interface, shared by java_class_ref,
        /// JniPeerMembers and ThresholdType.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/clustering/ClusterItem", typeof (IClusterItemInvoker));

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Returns this instance's concrete class reference to the base class.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }
}
