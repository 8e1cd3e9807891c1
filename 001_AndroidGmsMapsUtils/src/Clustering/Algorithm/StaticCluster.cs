/*
 * Binds an existing Java cluster class so managed code can create one around a center point, add
 * and remove items, and read its items, position and size. Outgoing calls go through the static
 * _members table, which finds each Java method by its signature and invokes it virtually. Incoming
 * calls from Java arrive at the static n_ methods. Their delegates are built once and cached in
 * the cb_ fields, and they forward to the virtual managed members, so a managed subclass can
 * override them. Object arguments become local JNI references that are deleted in finally blocks,
 * and each managed argument is kept alive until its call returns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Clustering.Algorithm
{
    /// <summary>
    /// DoNotGenerateAcw is set because the Java class already exists, so no Android callable
    /// wrapper is generated for this type.
    /// </summary>
    [Register("com/google/maps/android/clustering/algo/StaticCluster", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters(new string[] { "T extends com.google.maps.android.clustering.ClusterItem" })]
    public class StaticCluster : Java.Lang.Object, ICluster
    {
        // Handle of the Java class object, read from the shared _members table.
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        // Returning the shared table lets base Java.Lang.Object code resolve members against this
        // Java class.
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        // ThresholdClass and ThresholdType both come from _members, so the runtime sees the same
        // Java class and managed type that every call here uses.
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        // Used by the runtime to wrap a Java instance that already exists; transfer says whether
        // this wrapper takes over the given reference.
        protected StaticCluster(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/google/android/gms/maps/model/LatLng;)V", "")]
        public unsafe StaticCluster(global::Android.Gms.Maps.Model.LatLng? center) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java object already exists, for example when Java created
            // it and the runtime is activating this managed peer, so no second instance is made.
            if (Handle != 0) return;

            const string __id = "(Lcom/google/android/gms/maps/model/LatLng;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null center is sent to Java as a null reference.
                __args[0] = new JniArgumentValue((center == null) ? IntPtr.Zero : ((global::Java.Lang.Object)center).Handle);
                // Passing the runtime type rather than StaticCluster lets a managed subclass have
                // its own Java peer created.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                // TransferLocalRef hands the new local reference to this object, which keeps it as
                // its handle.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes the construction begun by StartCreateInstance, using the same
                // signature and arguments.
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Keeps center reachable until the JNI calls finish, so its handle stays valid
                // while Java reads it.
                global::System.GC.KeepAlive(center);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='StaticCluster']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterItem']]"
        [Register("add", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetAdd_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
        public virtual unsafe bool Add(global::Java.Lang.Object? t)
        {
            // Converts t to a new local JNI reference, with null becoming a null reference. The
            // finally block deletes it, so it is released even if the Java call throws.
            var native_t = global::Android.Runtime.JNIEnv.ToLocalJniHandle(t);
            try
            {
                // The signature string is the key under which _members looks up the Java method.
                const string methodSignature = "add.(Lcom/google/maps/android/clustering/ClusterItem;)Z";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_t);

                // Virtual invocation means a Java override of add runs, and the boolean is that
                // method's own result.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(methodSignature, this, __args);
                
                return __rm;
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_t);
                // Keeps t alive until after its reference is deleted, so the managed wrapper is
                // not collected mid-call.
                global::System.GC.KeepAlive(t);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='StaticCluster']/method[@name='getItems' and count(parameter)=0]"
        public virtual unsafe global::System.Collections.ICollection? Items
        {
            [Register("getItems", "()Ljava/util/Collection;", "GetGetItemsHandler")]
            get
            {
                const string methodSignature = "getItems.()Ljava/util/Collection;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(methodSignature, this, null);
                    // FromJniHandle takes ownership of the local reference that getItems returned
                    // and wraps it as a non-generic collection.
                    return global::Android.Runtime.JavaCollection.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='StaticCluster']/method[@name='getPosition' and count(parameter)=0]"
        public virtual unsafe global::Android.Gms.Maps.Model.LatLng Position
        {
            [Register("getPosition", "()Lcom/google/android/gms/maps/model/LatLng;", "GetGetPositionHandler")]
            get
            {
                const string methodSignature = "getPosition.()Lcom/google/android/gms/maps/model/LatLng;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(methodSignature, this, null);
                    // GetObject wraps the returned LatLng and takes ownership of its local
                    // reference. The null-forgiving mark only affects compiler warnings and checks
                    // nothing at run time.
                    return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.LatLng>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='StaticCluster']/method[@name='getSize' and count(parameter)=0]"
        public virtual unsafe int Size
        {
            [Register("getSize", "()I", "GetGetSizeHandler")]
            get
            {
                const string methodSignature = "getSize.()I";
                try
                {
                    // An int needs no marshalling, so the JNI result is returned unchanged.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(methodSignature, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        [Register("remove", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetRemove_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
        public virtual unsafe bool Remove(global::Java.Lang.Object? t)
        {
            // Same reference handling as Add: a local reference is made here and deleted in
            // finally, with t kept alive past the call.
            var native_t = global::Android.Runtime.JNIEnv.ToLocalJniHandle(t);
            try
            {
                const string methodSignature = "remove.(Lcom/google/maps/android/clustering/ClusterItem;)Z";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_t);

                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(methodSignature, this, __args);
                return __rm;
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_t);
                global::System.GC.KeepAlive(t);
            }
        }

        // Cached delegate for Java calls to add, built on first lookup and then reused.
        static Delegate? cb_add_Lcom_google_maps_android_clustering_ClusterItem_;
        // The name matches the connector in Add's Register attribute, which is how the runtime
        // finds this method when it binds Java's add to a managed override.
        static Delegate GetAdd_Lcom_google_maps_android_clustering_ClusterItem_Handler() {
            if (cb_add_Lcom_google_maps_android_clustering_ClusterItem_ is null)
                cb_add_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_Add_Lcom_google_maps_android_clustering_ClusterItem_);
            return cb_add_Lcom_google_maps_android_clustering_ClusterItem_;
        }

        // Java's arguments are borrowed, so DoNotTransfer leaves their references with the caller.
        // The call goes through the virtual Add so a managed override receives it.
        static bool n_Add_Lcom_google_maps_android_clustering_ClusterItem_(IntPtr jnienv, IntPtr native__this, IntPtr native_t) {
            var __this = global::Java.Lang.Object.GetObject<StaticCluster>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var t = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_t, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.Add(t);
            return __ret;
        }
        
        // Cached delegate for Java calls to getItems.
        static Delegate? cb_getItems;
        static Delegate GetGetItemsHandler()
        {
            if (cb_getItems == null)
                cb_getItems = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetItems);
            return cb_getItems;
        }

        static IntPtr n_GetItems(IntPtr jnienv, IntPtr native__this)
        {
            StaticCluster __this = global::Java.Lang.Object.GetObject<StaticCluster>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the managed collection into a new local reference that is returned to Java.
            return global::Android.Runtime.JavaCollection.ToLocalJniHandle(__this.Items);
        }
        
        // Cached delegate for Java calls to getPosition.
        static Delegate? cb_getPosition;
        static Delegate GetGetPositionHandler()
        {
            if (cb_getPosition == null)
                cb_getPosition = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPosition);
            return cb_getPosition;
        }
        
        static IntPtr n_GetPosition(IntPtr jnienv, IntPtr native__this) {
            var __this = global::Java.Lang.Object.GetObject<StaticCluster>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle gives the Java caller a fresh local reference to the LatLng.
            return JNIEnv.ToLocalJniHandle(__this.Position);
        }

        // Cached delegate for Java calls to getSize.
        static Delegate? cb_getSize;
        static Delegate GetGetSizeHandler()
        {
            if (cb_getSize == null)
                cb_getSize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetSize);
            return cb_getSize;
        }

        static int n_GetSize(IntPtr jnienv, IntPtr native__this) {
            var __this = global::Java.Lang.Object.GetObject<StaticCluster>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The size goes back to Java as a plain int.
            return __this.Size;
        }

        // Cached delegate for Java calls to remove, built like the add delegate.
        static Delegate? cb_remove_Lcom_google_maps_android_clustering_ClusterItem_;
        static Delegate GetRemove_Lcom_google_maps_android_clustering_ClusterItem_Handler()
        {
            if (cb_remove_Lcom_google_maps_android_clustering_ClusterItem_ is null)
                cb_remove_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_Remove_Lcom_google_maps_android_clustering_ClusterItem_);
            return cb_remove_Lcom_google_maps_android_clustering_ClusterItem_;
        }

        static bool n_Remove_Lcom_google_maps_android_clustering_ClusterItem_(IntPtr jnienv, IntPtr native__this, IntPtr native_t)
        {
            // Same borrowed-reference handling as n_Add, forwarding to the virtual Remove.
            var __this = global::Java.Lang.Object.GetObject<StaticCluster>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var t = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_t, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.Remove(t);
            return __ret;
        }

        // Built once during type initialization from the Java class name and the managed type.
        // Every property and call in this class reads from it.
        static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/clustering/algo/StaticCluster", typeof(StaticCluster));
    }
}
