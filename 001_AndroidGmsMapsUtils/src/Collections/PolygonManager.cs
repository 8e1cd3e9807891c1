/*
 * Exposes a Java polygon manager and its nested Collection type to managed code, and lets the Java
 * side call back into managed overrides. Each bound method comes in a pair. The public virtual
 * method packs its arguments into JniArgumentValue slots and invokes the Java method by its
 * "name.signature" id through the shared _members table. The static n_ method is the entry point
 * from Java: it finds the managed peer for the raw handle and calls that virtual method.
 * Get...Handler methods create and cache the delegate for each n_ method, and the Register
 * attribute names that delegate. A Collection is constructed from a PolygonManager, which is
 * passed to Java as the enclosing instance.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Android.Gms.Maps.Utils.Collections
{
    [Register("com/google/maps/android/collections/PolygonManager", DoNotGenerateAcw = true)]
    public partial class PolygonManager : global::Java.Lang.Object, global::Android.Gms.Maps.GoogleMap.IOnPolygonClickListener
    {
        /// <summary>
        /// Returns the JNI class handle that _members resolved for the Java class; ThresholdClass
        /// below reads the same value.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Hands the base Java.Lang.Object the member table for this class, so its lookups
            // resolve against this Java class rather than a parent's.
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // The base class uses this class handle and ThresholdType to tell an instance of
            // exactly this type from a managed subclass.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // ManagedPeerType is the typeof(PolygonManager) that was passed when _members was
            // built.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference without creating a new object; transfer says whether
        /// this peer takes over ownership of javaReference.
        /// </summary>
        protected PolygonManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// One member table for the whole class, keyed by the JNI class name. It caches method IDs
        /// looked up by the "name.signature" strings used in the methods below.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/google/maps/android/collections/PolygonManager", typeof (PolygonManager));
        [Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;)V", "")]
        public unsafe PolygonManager (global::Android.Gms.Maps.GoogleMap map) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means this peer is already bound to a Java object, so the
            // constructor returns without creating a second Java instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // One stack slot for the single constructor argument. A null map is sent as
                // IntPtr.Zero, which Java sees as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
                // Passes the runtime type so that a managed subclass gets an instance of its own
                // Java counterpart, not of the base class.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;)V", GetType (), __args);
                // The peer takes ownership of the local reference returned by StartCreateInstance.
                // The handle must be set before FinishCreateInstance, which operates on this.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same signature and arguments on the instance
                // that was just bound.
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;)V", this, __args);
            } finally {
                // Keeps map reachable until the JNI calls finish, so its Handle stays valid while
                // Java reads it.
                global::System.GC.KeepAlive (map);
            }
        }

        /// <summary>
        /// Cached delegate for n_NewCollection. It stays null until GetNewCollectionHandler first
        /// runs.
        /// </summary>
        static Delegate? cb_newCollection;
        static Delegate GetNewCollectionHandler ()
        {
            // The delegate is created on the first request only, and later calls return the same
            // instance.
            if (cb_newCollection == null)
                cb_newCollection = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_NewCollection);
            return cb_newCollection;
        }

        /// <summary>
        /// Java calls this when newCollection is invoked on an object whose managed type registered
        /// this handler. It resolves the peer, calls the virtual NewCollection, and returns a new
        /// local reference, or null if the result is null.
        /// </summary>
        static IntPtr n_NewCollection (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this is owned by the Java caller. The ! asserts the
            // peer exists.
            var __this = global::Java.Lang.Object.GetObject<PolygonManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The returned local reference belongs to the Java caller.
            return JNIEnv.ToLocalJniHandle (__this.NewCollection ());
        }

        [Register ("newCollection", "()Lcom/google/maps/android/collections/PolygonManager$Collection;", "GetNewCollectionHandler")]
        public virtual unsafe global::Android.Gms.Maps.Utils.Collections.PolygonManager.Collection? NewCollection ()
        {
            const string __id = "newCollection.()Lcom/google/maps/android/collections/PolygonManager$Collection;";
            try {
                // newCollection takes no arguments, so null is passed instead of an argument
                // array.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The wrapper takes over the returned local reference. A null Java result yields
                // null.
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.PolygonManager.Collection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate? cb_onPolygonClick_Lcom_google_android_gms_maps_model_Polygon_;
        static Delegate GetOnPolygonClick_Lcom_google_android_gms_maps_model_Polygon_Handler ()
        {
            if (cb_onPolygonClick_Lcom_google_android_gms_maps_model_Polygon_ == null)
                cb_onPolygonClick_Lcom_google_android_gms_maps_model_Polygon_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPolygonClick_Lcom_google_android_gms_maps_model_Polygon_);
            return cb_onPolygonClick_Lcom_google_android_gms_maps_model_Polygon_;
        }

        /// <summary>
        /// Java's entry for onPolygonClick. The ! only silences nullable warnings, so a null Java
        /// polygon reaches OnPolygonClick as null.
        /// </summary>
        static void n_OnPolygonClick_Lcom_google_android_gms_maps_model_Polygon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_polygon)
        {
            var __this = global::Java.Lang.Object.GetObject<PolygonManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The polygon is wrapped without taking ownership, because the reference belongs to
            // the Java caller.
            var polygon = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Polygon> (native_polygon, JniHandleOwnership.DoNotTransfer);
            __this.OnPolygonClick (polygon!);
        }

        [Register ("onPolygonClick", "(Lcom/google/android/gms/maps/model/Polygon;)V", "GetOnPolygonClick_Lcom_google_android_gms_maps_model_Polygon_Handler")]
        public virtual unsafe void OnPolygonClick (global::Android.Gms.Maps.Model.Polygon polygon)
        {
            const string __id = "onPolygonClick.(Lcom/google/android/gms/maps/model/Polygon;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null polygon becomes a JNI null. Otherwise the wrapper's existing handle is
                // passed without copying.
                __args [0] = new JniArgumentValue ((polygon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polygon).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the polygon wrapper alive until Java has returned, so its handle cannot be
                // released mid-call.
                global::System.GC.KeepAlive (polygon);
            }
        }

        static Delegate? cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Polygon_;
        static Delegate GetRemoveObjectFromMap_Lcom_google_android_gms_maps_model_Polygon_Handler ()
        {
            if (cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Polygon_ == null)
                cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Polygon_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveObjectFromMap_Lcom_google_android_gms_maps_model_Polygon_);
            return cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Polygon_;
        }

        /// <summary>
        /// Java's entry for removeObjectFromMap. It resolves the peer and polygon from borrowed
        /// references, then calls the protected virtual.
        /// </summary>
        static void n_RemoveObjectFromMap_Lcom_google_android_gms_maps_model_Polygon_ (IntPtr jnienv, IntPtr native__this, IntPtr native__object)
        {
            var __this = global::Java.Lang.Object.GetObject<PolygonManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var @object = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Polygon> (native__object, JniHandleOwnership.DoNotTransfer);
            __this.RemoveObjectFromMap (@object!);
        }

        [Register ("removeObjectFromMap", "(Lcom/google/android/gms/maps/model/Polygon;)V", "GetRemoveObjectFromMap_Lcom_google_android_gms_maps_model_Polygon_Handler")]
        protected virtual unsafe void RemoveObjectFromMap (global::Android.Gms.Maps.Model.Polygon @object)
        {
            const string __id = "removeObjectFromMap.(Lcom/google/android/gms/maps/model/Polygon;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((@object == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
                // Dispatches virtually on the Java side, so a Java or managed override of
                // removeObjectFromMap is the one that runs.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (@object);
            }
        }

        [Register ("com/google/maps/android/collections/PolygonManager$Collection", DoNotGenerateAcw=true)]
        public partial class Collection : global::Java.Lang.Object
        {
            /// <summary>
            /// new hides the class_ref inherited from Java.Lang.Object, so Collection.class_ref
            /// resolves to the nested Java class ($Collection) rather than java.lang.Object.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Returns the nested class's own _members, separate from the outer PolygonManager
                // table.
                get {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Collection reference; transfer decides ownership of
            /// javaReference.
            /// </summary>
            protected Collection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// A member table for the nested Java class, whose JNI name uses $ to separate it from
            /// its enclosing class.
            /// </summary>
            static readonly JniPeerMembers _members =  new XAPeerMembers ("com/google/maps/android/collections/PolygonManager$Collection", typeof (PolygonManager.Collection));
            [Register (".ctor", "(Lcom/google/maps/android/collections/PolygonManager;)V", "")]
            public unsafe Collection (global::Android.Gms.Maps.Utils.Collections.PolygonManager __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Builds the constructor signature at run time from the enclosing type's JNI name.
                // For DeclaringType PolygonManager, GetJniName gives
                // "com/google/maps/android/collections/PolygonManager", so __id becomes
                // "(Lcom/google/maps/android/collections/PolygonManager;)V", which matches the
                // Register attribute.
                string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A Java inner-class constructor takes its enclosing instance as a parameter,
                    // so the owning manager is the only argument. A null __self is sent as a JNI
                    // null.
                    __args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // As in the outer constructor, the handle is set first and then the Java
                    // constructor runs on this.
                    _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                } finally {
                    // Keeps the owning manager's wrapper alive until construction has finished in
                    // Java.
                    global::System.GC.KeepAlive (__self);
                }
            }

            static Delegate? cb_getPolygons;
            static Delegate GetGetPolygonsHandler ()
            {
                if (cb_getPolygons == null)
                    cb_getPolygons = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPolygons);
                return cb_getPolygons;
            }

            /// <summary>
            /// Java's entry for getPolygons. It reads the managed Polygons property and turns that
            /// collection into a Java collection handle for the caller.
            /// </summary>
            static IntPtr n_GetPolygons (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<PolygonManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.Polygon>.ToLocalJniHandle (__this.Polygons);
            }

            /// <summary>
            /// Each read calls Java getPolygons again and wraps the returned java.util.Collection
            /// as an ICollection&lt;Polygon&gt;, so the view is backed by the Java collection
            /// rather than being a cached managed list. A null Java result gives null.
            /// </summary>
            public virtual unsafe global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.Polygon>? Polygons {
                [Register ("getPolygons", "()Ljava/util/Collection;", "GetGetPolygonsHandler")]
                get {
                    const string __id = "getPolygons.()Ljava/util/Collection;";
                    try {
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                        // The JavaCollection wrapper takes ownership of the returned local
                        // reference.
                        return global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.Polygon>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }

            static Delegate? cb_addAll_Ljava_util_Collection_;
            static Delegate GetAddAll_Ljava_util_Collection_Handler ()
            {
                if (cb_addAll_Ljava_util_Collection_ == null)
                    cb_addAll_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddAll_Ljava_util_Collection_);
                return cb_addAll_Ljava_util_Collection_;
            }

            /// <summary>
            /// Java's entry for addAll(Collection). The incoming collection is wrapped as a
            /// borrowed reference and passed to the managed overload.
            /// </summary>
            static void n_AddAll_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_opts)
            {
                var __this = global::Java.Lang.Object.GetObject<PolygonManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.PolygonOptions>.FromJniHandle (native_opts, JniHandleOwnership.DoNotTransfer)!;
                __this.AddAll (opts);
            }

            [Register ("addAll", "(Ljava/util/Collection;)V", "GetAddAll_Ljava_util_Collection_Handler")]
            public virtual unsafe void AddAll (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.PolygonOptions> opts)
            {
                // The conversion runs before the try block, so if it throws there is no handle for
                // the finally block to delete.
                IntPtr native_opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.PolygonOptions>.ToLocalJniHandle (opts);

                const string __id = "addAll.(Ljava/util/Collection;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_opts);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the local reference made above. Without this, repeated calls on one
                    // thread that does not return to Java would keep filling the JNI local
                    // reference table.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_opts);
                    global::System.GC.KeepAlive (opts);
                }
            }

            static Delegate? cb_addAll_Ljava_util_Collection_Z;
            static Delegate GetAddAll_Ljava_util_Collection_ZHandler ()
            {
                if (cb_addAll_Ljava_util_Collection_Z == null)
                    cb_addAll_Ljava_util_Collection_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_AddAll_Ljava_util_Collection_Z);
                return cb_addAll_Ljava_util_Collection_Z;
            }

            /// <summary>
            /// Java's entry for addAll(Collection, boolean). defaultVisible arrives already
            /// converted to a managed bool.
            /// </summary>
            static void n_AddAll_Ljava_util_Collection_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_opts, bool defaultVisible)
            {
                var __this = global::Java.Lang.Object.GetObject<PolygonManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.PolygonOptions>.FromJniHandle (native_opts, JniHandleOwnership.DoNotTransfer)!;
                __this.AddAll (opts, defaultVisible);
            }

            [Register ("addAll", "(Ljava/util/Collection;Z)V", "GetAddAll_Ljava_util_Collection_ZHandler")]
            public virtual unsafe void AddAll (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.PolygonOptions> opts, bool defaultVisible)
            {
                IntPtr native_opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.PolygonOptions>.ToLocalJniHandle (opts);

                const string __id = "addAll.(Ljava/util/Collection;Z)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (native_opts);
                    // The second slot carries the flag as a JNI boolean, matching the Z in the
                    // signature.
                    __args [1] = new JniArgumentValue (defaultVisible);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_opts);
                    global::System.GC.KeepAlive (opts);
                }
            }

            static Delegate? cb_addPolygon_Lcom_google_android_gms_maps_model_PolygonOptions_;
            static Delegate GetAddPolygon_Lcom_google_android_gms_maps_model_PolygonOptions_Handler ()
            {
                if (cb_addPolygon_Lcom_google_android_gms_maps_model_PolygonOptions_ == null)
                    cb_addPolygon_Lcom_google_android_gms_maps_model_PolygonOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddPolygon_Lcom_google_android_gms_maps_model_PolygonOptions_);
                return cb_addPolygon_Lcom_google_android_gms_maps_model_PolygonOptions_;
            }

            /// <summary>
            /// Java's entry for addPolygon. It calls the managed AddPolygon and returns the
            /// resulting polygon as a new local reference, or null if there is none.
            /// </summary>
            static IntPtr n_AddPolygon_Lcom_google_android_gms_maps_model_PolygonOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_opts)
            {
                var __this = global::Java.Lang.Object.GetObject<PolygonManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var opts = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.PolygonOptions> (native_opts, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddPolygon (opts!));
                return __ret;
            }

            [Register ("addPolygon", "(Lcom/google/android/gms/maps/model/PolygonOptions;)Lcom/google/android/gms/maps/model/Polygon;", "GetAddPolygon_Lcom_google_android_gms_maps_model_PolygonOptions_Handler")]
            public virtual unsafe global::Android.Gms.Maps.Model.Polygon? AddPolygon (global::Android.Gms.Maps.Model.PolygonOptions opts)
            {
                const string __id = "addPolygon.(Lcom/google/android/gms/maps/model/PolygonOptions;)Lcom/google/android/gms/maps/model/Polygon;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null opts is sent as a JNI null. The Java side decides how it handles
                    // that.
                    __args [0] = new JniArgumentValue ((opts == null) ? IntPtr.Zero : ((global::Java.Lang.Object) opts).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Polygon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    global::System.GC.KeepAlive (opts);
                }
            }

            static Delegate? cb_hideAll;
            static Delegate GetHideAllHandler ()
            {
                if (cb_hideAll == null)
                    cb_hideAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideAll);
                return cb_hideAll;
            }

            /// <summary>
            /// Java's entry for hideAll, which has no arguments.
            /// </summary>
            static void n_HideAll (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<PolygonManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.HideAll ();
            }

            [Register ("hideAll", "()V", "GetHideAllHandler")]
            public virtual unsafe void HideAll ()
            {
                const string __id = "hideAll.()V";
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
                } finally {
                }
            }

            static Delegate? cb_remove_Lcom_google_android_gms_maps_model_Polygon_;
            static Delegate GetRemove_Lcom_google_android_gms_maps_model_Polygon_Handler ()
            {
                if (cb_remove_Lcom_google_android_gms_maps_model_Polygon_ == null)
                    cb_remove_Lcom_google_android_gms_maps_model_Polygon_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Remove_Lcom_google_android_gms_maps_model_Polygon_);
                return cb_remove_Lcom_google_android_gms_maps_model_Polygon_;
            }

            /// <summary>
            /// Java's entry for remove. The boolean from the managed Remove goes straight back to
            /// Java.
            /// </summary>
            static bool n_Remove_Lcom_google_android_gms_maps_model_Polygon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_polygon)
            {
                var __this = global::Java.Lang.Object.GetObject<PolygonManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var polygon = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Polygon> (native_polygon, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.Remove (polygon!);
                return __ret;
            }

            [Register ("remove", "(Lcom/google/android/gms/maps/model/Polygon;)Z", "GetRemove_Lcom_google_android_gms_maps_model_Polygon_Handler")]
            public virtual unsafe bool Remove (global::Android.Gms.Maps.Model.Polygon polygon)
            {
                const string __id = "remove.(Lcom/google/android/gms/maps/model/Polygon;)Z";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null polygon is sent as a JNI null. Otherwise the wrapper's handle is
                    // passed.
                    __args [0] = new JniArgumentValue ((polygon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polygon).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                    return __rm;
                } finally {
                    global::System.GC.KeepAlive (polygon);
                }
            }

            static Delegate? cb_setOnPolygonClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolygonClickListener_;
            static Delegate GetSetOnPolygonClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolygonClickListener_Handler ()
            {
                if (cb_setOnPolygonClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolygonClickListener_ == null)
                    cb_setOnPolygonClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolygonClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPolygonClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolygonClickListener_);
                return cb_setOnPolygonClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolygonClickListener_;
            }

            /// <summary>
            /// Java's entry for setOnPolygonClickListener. The listener reference is wrapped as the
            /// managed interface without taking ownership.
            /// </summary>
            static void n_SetOnPolygonClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolygonClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_polygonClickListener)
            {
                var __this = global::Java.Lang.Object.GetObject<PolygonManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var polygonClickListener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IOnPolygonClickListener> (native_polygonClickListener, JniHandleOwnership.DoNotTransfer);
                __this.SetOnPolygonClickListener (polygonClickListener!);
            }

            [Register ("setOnPolygonClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnPolygonClickListener;)V", "GetSetOnPolygonClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolygonClickListener_Handler")]
            public virtual unsafe void SetOnPolygonClickListener (global::Android.Gms.Maps.GoogleMap.IOnPolygonClickListener polygonClickListener)
            {
                const string __id = "setOnPolygonClickListener.(Lcom/google/android/gms/maps/GoogleMap$OnPolygonClickListener;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((polygonClickListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polygonClickListener).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the listener wrapper alive only for the duration of the call.
                    global::System.GC.KeepAlive (polygonClickListener);
                }
            }

            static Delegate? cb_showAll;
            static Delegate GetShowAllHandler ()
            {
                if (cb_showAll == null)
                    cb_showAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowAll);
                return cb_showAll;
            }

            /// <summary>
            /// Java's entry for showAll, the counterpart of n_HideAll.
            /// </summary>
            static void n_ShowAll (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<PolygonManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ShowAll ();
            }

            [Register ("showAll", "()V", "GetShowAllHandler")]
            public virtual unsafe void ShowAll ()
            {
                const string __id = "showAll.()V";
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
                } finally {
                }
            }

            static Delegate? cb_clear;
            static Delegate GetClearHandler ()
            {
                if (cb_clear == null)
                    cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
                return cb_clear;
            }

            /// <summary>
            /// Java's entry for clear. It resolves the peer from the borrowed handle and calls the
            /// managed Clear.
            /// </summary>
            static void n_Clear (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<PolygonManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.Clear ();
            }

            [Register ("clear", "()V", "GetClearHandler")]
            public virtual unsafe void Clear ()
            {
                const string __id = "clear.()V";
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
                } finally {
                }
            }
        }
    }
}
