/*
 * Wraps a Java object that implements the native clustering Algorithm interface so managed code
 * can use it as IAlgorithm, and carries the static callbacks that let native code reach a managed
 * IAlgorithm. On the managed-to-native path, each member looks up its Java method ID against
 * class_ref on first use, caches it in a per-instance field, and calls through JNIEnv with a
 * stack-allocated argument array. On the native-to-managed path, each static n_ method resolves
 * the managed peer from the incoming handle and forwards the call. Each n_ method is paired with a
 * lazily built delegate. The constructor must succeed first, because it checks the handle and
 * creates the class_ref global reference that every lookup uses; Dispose releases that reference.
 * Collections cross the boundary as local JNI handles built by JavaCollection or JavaSet.
 */
using System;
using System.Collections;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Android.Gms.Maps.Utils.Clustering.Algorithm
{
    /// <summary>
    /// Binds this type to the Java interface name; DoNotGenerateAcw stops a Java callable wrapper
    /// from being produced for it.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/clustering/algo/Algorithm", DoNotGenerateAcw=true)]
    internal class IAlgorithmInvoker : global::Java.Lang.Object, IAlgorithm {
    
        /// <summary>
        /// Class handle of the Java interface itself, taken from _members; Validate uses it only
        /// for the instance check, unlike class_ref, which holds the concrete runtime class.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Global reference to the runtime class of the wrapped object; created in the constructor
        /// and released in Dispose. Every GetMethodID call in this class resolves against it, so
        /// method IDs come from the concrete class rather than from the interface.
        /// </summary>
        IntPtr class_ref;
    
        /// <summary>
        /// Returns the managed peer for the handle, reusing an existing one where the runtime
        /// already has it; transfer states whether ownership of the reference passes to the peer.
        /// </summary>
        public unsafe new static IAlgorithm GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IAlgorithm> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the constructor's base call, so a handle whose object does not implement the
        /// interface throws InvalidCastException before any peer is set up; the message names the
        /// object's actual Java class.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.clustering.algo.Algorithm"));
            return handle;
        }
    
        /// <summary>
        /// The global reference is deleted at most once: the field is zeroed afterwards, so a
        /// second Dispose skips the deletion. The base class is disposed last, after the class
        /// reference is gone.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// By the time the body runs, the base constructor has stored the validated handle in
        /// Handle. GetObjectClass returns a local reference, which is only valid in the current
        /// native frame. It is therefore copied into a global reference that outlives the call, and
        /// the local one is deleted at once so it does not occupy the local reference table.
        /// </summary>
        public IAlgorithmInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Delegate cache for the getItems callback; it stays null until GetGetItemsHandler is
        /// first called and is then reused. Each cb_ field below follows this pattern for its own
        /// method.
        /// </summary>
        static Delegate cb_getItems;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate around n_GetItems on first request and returns the same instance on
        /// every later call.
        /// </summary>
        static Delegate GetGetItemsHandler ()
        {
            if (cb_getItems == null)
                cb_getItems = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetItems);
            return cb_getItems;
        }

        /// <summary>
        /// Native caller asks a managed implementation for its items. The incoming handle is
        /// borrowed, hence DoNotTransfer, and the managed collection is converted into a new local
        /// Java collection handle that goes back to the caller as the return value.
        /// </summary>
        static IntPtr n_GetItems (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaCollection.ToLocalJniHandle (__this.Items);
        }
#pragma warning restore 0169

        /// <summary>
        /// Zero means getItems has not been looked up yet; the first read of Items fills it. The ID
        /// is per instance because it is resolved against the per-instance class_ref.
        /// </summary>
        IntPtr id_getItems;
        public global::System.Collections.ICollection Items {
            get {
                if (id_getItems == IntPtr.Zero)
                    id_getItems = JNIEnv.GetMethodID (class_ref, "getItems", "()Ljava/util/Collection;");
                // TransferLocalRef hands the local reference returned by CallObjectMethod to the
                // wrapping collection, which then owns it; the caller gets an ICollection view of
                // the Java collection.
                return JavaCollection.FromJniHandle(JNIEnv.CallObjectMethod (Handle, id_getItems), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getMaxDistanceBetweenClusteredItems;
#pragma warning disable 0169
        static Delegate GetGetMaxDistanceBetweenClusteredItemsHandler ()
        {
            if (cb_getMaxDistanceBetweenClusteredItems == null)
                cb_getMaxDistanceBetweenClusteredItems = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxDistanceBetweenClusteredItems);
            return cb_getMaxDistanceBetweenClusteredItems;
        }

        /// <summary>
        /// Returns the managed implementation's distance unchanged as a Java int.
        /// </summary>
        static int n_GetMaxDistanceBetweenClusteredItems (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MaxDistanceBetweenClusteredItems;
        }

        static Delegate cb_setMaxDistanceBetweenClusteredItems_I;
        static Delegate GetSetMaxDistanceBetweenClusteredItems_IHandler ()
        {
            if (cb_setMaxDistanceBetweenClusteredItems_I == null)
                cb_setMaxDistanceBetweenClusteredItems_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxDistanceBetweenClusteredItems_I);
            return cb_setMaxDistanceBetweenClusteredItems_I;
        }

        /// <summary>
        /// Passes the int from native code straight to the managed setter; no range check is done
        /// at this layer, so zero or negative values reach the implementation as given.
        /// </summary>
        static void n_SetMaxDistanceBetweenClusteredItems_I (IntPtr jnienv, IntPtr native__this, int maxDistance)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MaxDistanceBetweenClusteredItems = maxDistance;
        }

#pragma warning restore 0169

        IntPtr id_getMaxDistanceBetweenClusteredItems;
        IntPtr id_setMaxDistanceBetweenClusteredItems_I;
        /// <summary>
        /// Getter and setter use separate cached IDs because they are different Java methods, with
        /// signatures "()I" and "(I)V".
        /// </summary>
        public unsafe int MaxDistanceBetweenClusteredItems {
            get {
                if (id_getMaxDistanceBetweenClusteredItems == IntPtr.Zero)
                    id_getMaxDistanceBetweenClusteredItems = JNIEnv.GetMethodID (class_ref, "getMaxDistanceBetweenClusteredItems", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getMaxDistanceBetweenClusteredItems);
            }
            set {
                if (id_setMaxDistanceBetweenClusteredItems_I == IntPtr.Zero)
                    id_setMaxDistanceBetweenClusteredItems_I = JNIEnv.GetMethodID (class_ref, "setMaxDistanceBetweenClusteredItems", "(I)V");
                // The one-element argument array lives on the stack only for the call, so setting
                // the property makes no heap allocation for arguments.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod (Handle, id_setMaxDistanceBetweenClusteredItems_I, __args);
            }
        }

        static Delegate cb_addItem_Ljava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetAddItem_Ljava_lang_Object_Handler ()
        {
            if (cb_addItem_Ljava_lang_Object_ == null)
                cb_addItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddItem_Ljava_lang_Object_);
            return cb_addItem_Ljava_lang_Object_;
        }

        /// <summary>
        /// Both the target and the item are borrowed references from the native caller, so neither
        /// is taken over; the boolean result of the managed AddItem is returned to native code as
        /// is.
        /// </summary>
        static bool n_AddItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.AddItem (item);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_addItem_Ljava_lang_Object_;
        /// <summary>
        /// A null item is sent as a zero handle, which Java receives as null; the boolean comes
        /// directly from the Java addItem method.
        /// </summary>
        public unsafe bool AddItem (global::Java.Lang.Object item)
        {
            if (id_addItem_Ljava_lang_Object_ == IntPtr.Zero)
                id_addItem_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "addItem", "(Ljava/lang/Object;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
            var __rm = JNIEnv.CallBooleanMethod (Handle, id_addItem_Ljava_lang_Object_, __args);
            return __rm;
        }

        static Delegate cb_addItems_Ljava_util_Collection_;
#pragma warning disable 0169
        static Delegate GetAddItems_Ljava_util_Collection_Handler ()
        {
            if (cb_addItems_Ljava_util_Collection_ == null)
                cb_addItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddItems_Ljava_util_Collection_);
            return cb_addItems_Ljava_util_Collection_;
        }

        static bool n_AddItems_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_items)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves ownership of the incoming collection reference with the native
            // caller, so the wrapper must not delete it.
            global::System.Collections.ICollection items = JavaCollection.FromJniHandle(native_items, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.AddItems (items);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_addItems_Ljava_util_Collection_;
        /// <summary>
        /// Converts the managed collection into one new local Java collection handle, makes a
        /// single addItems call and then deletes that handle. For example, adding three markers
        /// creates one Java collection holding three elements, not three separate calls.
        /// </summary>
        public unsafe bool AddItems (global::System.Collections.ICollection items)
        {
            if (id_addItems_Ljava_util_Collection_ == IntPtr.Zero)
                id_addItems_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "addItems", "(Ljava/util/Collection;)Z");
            IntPtr native_items = JavaCollection.ToLocalJniHandle(items);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_items);
            var __rm = JNIEnv.CallBooleanMethod (Handle, id_addItems_Ljava_util_Collection_, __args);
            // Only this local reference is released; if the Java side keeps the collection, it
            // holds its own reference, so deleting this one frees the slot without affecting the
            // call's result.
            JNIEnv.DeleteLocalRef (native_items);
            return __rm;
        }

        static Delegate cb_clearItems;
#pragma warning disable 0169
        static Delegate GetClearItemsHandler ()
        {
            if (cb_clearItems == null)
                cb_clearItems = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearItems);
            return cb_clearItems;
        }

        /// <summary>
        /// Forwards a native clear request to the managed implementation; there are no arguments to
        /// convert.
        /// </summary>
        static void n_ClearItems (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearItems ();
        }
#pragma warning restore 0169

        IntPtr id_clearItems;
        /// <summary>
        /// Takes no arguments, so no JValue array is needed, and the call returns nothing.
        /// </summary>
        public void ClearItems ()
        {
            if (id_clearItems == IntPtr.Zero)
                id_clearItems = JNIEnv.GetMethodID (class_ref, "clearItems", "()V");
            JNIEnv.CallVoidMethod (Handle, id_clearItems);
        }

        static Delegate cb_getClusters_F;
#pragma warning disable 0169
        static Delegate GetGetClusters_FHandler ()
        {
            if (cb_getClusters_F == null)
                cb_getClusters_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_GetClusters_F);
            return cb_getClusters_F;
        }

        /// <summary>
        /// The float zoom is passed through unchanged. The managed result is converted with
        /// JavaSet, not JavaCollection, because the Java signature returns a Set.
        /// </summary>
        static IntPtr n_GetClusters_F (IntPtr jnienv, IntPtr native__this, float zoom)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaSet.ToLocalJniHandle (__this.GetClusters (zoom));
        }
#pragma warning restore 0169

        IntPtr id_getClusters_F;
        /// <summary>
        /// The zoom is packed as a float JValue. For example, 10.5f is sent as is and the returned
        /// Java Set is wrapped as an ICollection that owns the returned local reference.
        /// </summary>
        public unsafe global::System.Collections.ICollection GetClusters (float zoom)
        {
            if (id_getClusters_F == IntPtr.Zero)
                id_getClusters_F = JNIEnv.GetMethodID (class_ref, "getClusters", "(F)Ljava/util/Set;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (zoom);
            return JavaSet.FromJniHandle(JNIEnv.CallObjectMethod (Handle, id_getClusters_F, __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_lock;
#pragma warning disable 0169
        static Delegate GetLockHandler ()
        {
            if (cb_lock == null)
                cb_lock = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Lock);
            return cb_lock;
        }

        /// <summary>
        /// Forwards the native lock call to the managed implementation.
        /// </summary>
        static void n_Lock (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Lock ();
        }
#pragma warning restore 0169

        IntPtr id_lock;
        /// <summary>
        /// Only forwards to Java; the invoker keeps no lock state of its own, so pairing Lock with
        /// Unlock is left to the caller and the Java implementation.
        /// </summary>
        public void Lock ()
        {
            if (id_lock == IntPtr.Zero)
                id_lock = JNIEnv.GetMethodID (class_ref, "lock", "()V");
            JNIEnv.CallVoidMethod (Handle, id_lock);
        }

        static Delegate cb_removeItem_Ljava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetRemoveItem_Ljava_lang_Object_Handler ()
        {
            if (cb_removeItem_Ljava_lang_Object_ == null)
                cb_removeItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveItem_Ljava_lang_Object_);
            return cb_removeItem_Ljava_lang_Object_;
        }

        /// <summary>
        /// Same borrowing rules as n_AddItem_Ljava_lang_Object_: both references stay owned by the
        /// native caller.
        /// </summary>
        static bool n_RemoveItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.RemoveItem (item);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_removeItem_Ljava_lang_Object_;
        /// <summary>
        /// Marshals the item as AddItem does, with null sent as a zero handle; the result is
        /// whatever the Java removeItem returns.
        /// </summary>
        public unsafe bool RemoveItem (global::Java.Lang.Object item)
        {
            if (id_removeItem_Ljava_lang_Object_ == IntPtr.Zero)
                id_removeItem_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "removeItem", "(Ljava/lang/Object;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
            var __rm = JNIEnv.CallBooleanMethod (Handle, id_removeItem_Ljava_lang_Object_, __args);
            return __rm;
        }

        static Delegate cb_removeItems_Ljava_util_Collection_;
#pragma warning disable 0169
        static Delegate GetRemoveItems_Ljava_util_Collection_Handler ()
        {
            if (cb_removeItems_Ljava_util_Collection_ == null)
                cb_removeItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveItems_Ljava_util_Collection_);
            return cb_removeItems_Ljava_util_Collection_;
        }

        /// <summary>
        /// The borrowed collection handle is wrapped without taking ownership before it is passed
        /// to the managed RemoveItems.
        /// </summary>
        static bool n_RemoveItems_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_items)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.ICollection items = JavaCollection.FromJniHandle(native_items, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.RemoveItems (items);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_removeItems_Ljava_util_Collection_;
        /// <summary>
        /// Same lifetime pattern as AddItems: one local collection handle is created, passed once
        /// and deleted after the call returns.
        /// </summary>
        public unsafe bool RemoveItems (global::System.Collections.ICollection items)
        {
            if (id_removeItems_Ljava_util_Collection_ == IntPtr.Zero)
                id_removeItems_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "removeItems", "(Ljava/util/Collection;)Z");
            IntPtr native_items = JavaCollection.ToLocalJniHandle(items);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_items);
            var __rm = JNIEnv.CallBooleanMethod (Handle, id_removeItems_Ljava_util_Collection_, __args);
            JNIEnv.DeleteLocalRef (native_items);
            return __rm;
        }

        static Delegate cb_unlock;
#pragma warning disable 0169
        static Delegate GetUnlockHandler ()
        {
            if (cb_unlock == null)
                cb_unlock = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Unlock);
            return cb_unlock;
        }

        /// <summary>
        /// Forwards the native unlock call to the managed implementation.
        /// </summary>
        static void n_Unlock (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Unlock ();
        }
#pragma warning restore 0169

        IntPtr id_unlock;
        /// <summary>
        /// Like Lock, only forwards to Java and tracks nothing on the managed side.
        /// </summary>
        public void Unlock ()
        {
            if (id_unlock == IntPtr.Zero)
                id_unlock = JNIEnv.GetMethodID (class_ref, "unlock", "()V");
            JNIEnv.CallVoidMethod (Handle, id_unlock);
        }

        static Delegate cb_updateItem_Ljava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetUpdateItem_Ljava_lang_Object_Handler ()
        {
            if (cb_updateItem_Ljava_lang_Object_ == null)
                cb_updateItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_UpdateItem_Ljava_lang_Object_);
            return cb_updateItem_Ljava_lang_Object_;
        }

        /// <summary>
        /// Same borrowing rules as the other single-item callbacks; the managed UpdateItem result
        /// is returned unchanged.
        /// </summary>
        static bool n_UpdateItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.UpdateItem (item);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_updateItem_Ljava_lang_Object_;
        /// <summary>
        /// Marshals the item as AddItem does; the boolean comes straight from the Java updateItem
        /// method.
        /// </summary>
        public unsafe bool UpdateItem (global::Java.Lang.Object item)
        {
            if (id_updateItem_Ljava_lang_Object_ == IntPtr.Zero)
                id_updateItem_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "updateItem", "(Ljava/lang/Object;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
            var __rm = JNIEnv.CallBooleanMethod (Handle, id_updateItem_Ljava_lang_Object_, __args);
            return __rm;
        }

        /// <summary>
        /// Shared member table that maps the Java interface name to this type; java_class_ref,
        /// JniPeerMembers and ThresholdType are all derived from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/clustering/algo/Algorithm", typeof (IAlgorithmInvoker));

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }
}
