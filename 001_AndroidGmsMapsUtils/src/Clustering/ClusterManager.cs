using System;
using Android.Content;
using Java.Lang;
using Android.Runtime;
using Java.Interop;
using Android.Gms.Maps.Utils.Collections;
using Android.Gms.Maps.Utils.Clustering.Algorithm;
using Android.Gms.Maps.Model;
using Android.Gms.Maps;
using Android.Gms.Maps.Utils.Clustering.View;
using static Android.Gms.Maps.GoogleMap;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Android.Gms.Maps.Utils.Clustering
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']"
    [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[]{"T extends com.google.maps.android.clustering.ClusterItem"})]
    public class ClusterManager : global::Java.Lang.Object, global::Android.Gms.Maps.GoogleMap.IOnCameraIdleListener, global::Android.Gms.Maps.GoogleMap.IOnInfoWindowClickListener, global::Android.Gms.Maps.GoogleMap.IOnMarkerClickListener
    {
        // Returns the JNI handle of the Java ClusterManager class held by _members. The new
        // modifier hides an inherited member of the same name, so code in this type that reads
        // class_ref gets this class and not the base one.
        internal static new global::System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        // Points the runtime at this type's member table, so method and constructor lookups by
        // "name.signature" key resolve against the Java ClusterManager class. The two attributes
        // only hide the member from debugger views and editor completion.
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        // Java class the runtime uses as the target when it must call this binding's Java code
        // nonvirtually. Here it is the same class handle as class_ref, shared by all instances.
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        // Managed type recorded in _members, which is ClusterManager itself. An instance whose
        // runtime type differs from it is a managed subclass, and calls from such an instance are
        // routed so that base members reach the Java code instead of re-entering an override.
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        // Wraps a Java ClusterManager that already exists, for the case where a Java reference
        // crosses into managed code with no peer yet. transfer tells the base class whether to
        // take over the JNI reference it is given or leave it with the caller.
        protected ClusterManager(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Per-type table keyed by the Java class name. It resolves the class and caches the method
        // and constructor IDs requested through the string keys used below, so every instance
        // shares those lookups instead of repeating them.
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/clustering/ClusterManager", typeof(ClusterManager));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/constructor[@name='ClusterManager' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.google.android.gms.maps.GoogleMap']"
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;)V", "")]
        public unsafe ClusterManager(global::Android.Content.Context context, global::Android.Gms.Maps.GoogleMap map) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle here means the runtime is activating this object for a Java
            // instance that already exists, as when Java itself creates a managed subclass.
            // Returning early keeps one Java object per managed peer. In the usual managed-side
            // case the base call leaves Handle at zero and creation goes ahead.
            if (Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                // Two JNI argument slots on the stack, one per Java constructor parameter in
                // signature order, so the call needs no heap allocation.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // A null context is sent as a zero handle, which Java receives as null. Otherwise
                // the wrapper's existing JNI handle is passed as is, without a new reference.
                __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // The map argument follows the same rule: zero for null, and the wrapper's own
                // handle otherwise.
                __args[1] = new global::Java.Interop.JniArgumentValue((map == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)map).Handle);
                // StartCreateInstance and FinishCreateInstance together create the Java object and
                // run the constructor named by this signature. Passing this.GetType() lets
                // creation pick the Java wrapper class of a managed subclass when this is not
                // exactly ClusterManager, so Java calls on the new object can reach the overrides.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;)V", this.GetType(), __args);
                // Attaches the created Java object to this peer, taking over the returned
                // reference. It runs before FinishCreateInstance because that call is given this
                // peer, not a raw handle.
                SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // Completes creation for the same constructor signature, again with __args, so the
                // argument handles must still be valid at this point.
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;)V", this, __args);
            }
            finally
            {
                // The KeepAlive calls keep the context and map wrappers reachable until both
                // creation steps have returned, so finalization cannot release their handles while
                // __args still refers to them.
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(map);
            }
        }
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/constructor[@name='ClusterManager' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.google.android.gms.maps.GoogleMap'] and parameter[3][@type='com.google.maps.android.collections.MarkerManager']"
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;Lcom/google/maps/android/coll" +
                "ections/MarkerManager;)V", "")]
        public unsafe ClusterManager(global::Android.Content.Context context, global::Android.Gms.Maps.GoogleMap map, global::Android.Gms.Maps.Utils.Collections.MarkerManager markerManager) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as the two-argument constructor. A handle that is already set means the
            // object is being activated from Java, and creating another Java instance would leave
            // two Java objects for one managed peer.
            if (Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                // Three JNI argument slots in the order of the Java signature: context, map,
                // marker manager.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue((map == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)map).Handle);
                // A null markerManager is passed as Java null. What the Java constructor does with
                // a null manager is decided on the Java side, not here.
                __args[2] = new global::Java.Interop.JniArgumentValue((markerManager == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)markerManager).Handle);
                // The descriptor is split across two literals only to keep the line short. Joined,
                // it names Context, GoogleMap and MarkerManager as parameters and a void return,
                // and it must match the Register attribute above exactly.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;Lcom/google/maps/and" +
                        "roid/collections/MarkerManager;)V", this.GetType(), __args);
                // As in the two-argument form, this peer takes over the new object's reference
                // before creation is finished.
                SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;Lcom/google/maps/and" +
                        "roid/collections/MarkerManager;)V", this, __args);
            }
            finally
            {
                // All three wrappers stay reachable until after FinishCreateInstance, which covers
                // the whole span in which their handles sit in __args.
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(map);
                global::System.GC.KeepAlive(markerManager);
            }
        }

        // Cached delegate for the Java-to-managed getAlgorithm callback. It stays null until a
        // managed subclass that overrides Algorithm is registered with JNI, and then one delegate
        // serves every instance.
        static global::System.Delegate? cb_getAlgorithm;
#pragma warning disable 0169
        // Named as the connector in the Register attribute on the Algorithm getter. The runtime
        // calls it while registering a managed subclass and binds the delegate as the native body
        // of getAlgorithm. The null check builds the delegate on first use and returns the cached
        // one afterwards.
        static global::System.Delegate GetGetAlgorithmHandler()
        {
            // The cast picks a delegate shape with two pointer parameters (JNI environment and
            // this) and a reference result, matching n_GetAlgorithm. CreateDelegate wraps that
            // method with the runtime's handling for native entry points.
            if (cb_getAlgorithm == null)
                cb_getAlgorithm = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetAlgorithm);
            return cb_getAlgorithm;
        }

        // Entry point Java uses when a managed subclass overrides Algorithm. It finds the managed
        // peer for native__this without taking ownership of the caller's reference, reads the
        // virtual property so the override runs, and returns the result to Java.
        static global::System.IntPtr n_GetAlgorithm(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle makes a fresh local reference, or zero when the property yields
            // null, and JNI hands that back to the Java caller as the return value.
            return JNIEnv.ToLocalJniHandle(__this.Algorithm);
        }
#pragma warning restore 0169

        // Delegate cache for the setAlgorithm(Algorithm) callback. It is kept apart from the
        // ScreenBasedAlgorithm overload's cache because the two Java methods have different
        // signatures and different connectors.
        static global::System.Delegate? cb_setAlgorithm_Lcom_google_maps_android_clustering_algo_Algorithm_;
#pragma warning disable 0169
        // Builds the delegate once and reuses it. The shape here is environment, this, one
        // reference argument and no result.
        static global::System.Delegate GetSetAlgorithm_Lcom_google_maps_android_clustering_algo_Algorithm_Handler()
        {
            if (cb_setAlgorithm_Lcom_google_maps_android_clustering_algo_Algorithm_ == null)
                cb_setAlgorithm_Lcom_google_maps_android_clustering_algo_Algorithm_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetAlgorithm_Lcom_google_maps_android_clustering_algo_Algorithm_);
            return cb_setAlgorithm_Lcom_google_maps_android_clustering_algo_Algorithm_;
        }

        // Java calls this with an algorithm reference it still owns, so both lookups use
        // DoNotTransfer. The value then goes through the virtual setter, so an override in the
        // subclass sees it.
        static void n_SetAlgorithm_Lcom_google_maps_android_clustering_algo_Algorithm_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_algorithm)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Yields the managed wrapper for the Java algorithm, reusing an existing peer if there
            // is one. The null-forgiving mark does not stop a null argument, which reaches the
            // setter as null.
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm? value = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm>(native_algorithm, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.Algorithm = value;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='getAlgorithm' and count(parameter)=0]"
        public virtual unsafe global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm Algorithm
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='getAlgorithm' and count(parameter)=0]"
            [global::Android.Runtime.Register("getAlgorithm", "()Lcom/google/maps/android/clustering/algo/Algorithm;", "GetGetAlgorithmHandler")]
            get
            {
                try
                {
                    // Calls getAlgorithm on this peer. When this is a managed subclass, the call
                    // is made nonvirtually against the Java ClusterManager class, so
                    // base.Algorithm inside an override reaches Java's getter instead of recursing
                    // into the override.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getAlgorithm.()Lcom/google/maps/android/clustering/algo/Algorithm;", this, null);
                    // TransferLocalRef lets GetObject take the returned local reference and
                    // release it once a wrapper holds the object. A Java null comes back as null
                    // despite the null-forgiving mark.
                    return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='setAlgorithm' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.algo.Algorithm']]"
            [global::Android.Runtime.Register("setAlgorithm", "(Lcom/google/maps/android/clustering/algo/Algorithm;)V", "GetSetAlgorithm_Lcom_google_maps_android_clustering_algo_Algorithm_Handler")]
            set
            {
                try
                {
                    // One stack slot for the single algorithm argument.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    // A null value is sent as Java null. Any other value is read through the
                    // Java.Lang.Object cast, so the IAlgorithm must be backed by such a wrapper
                    // for its handle to be passed.
                    __args[0] = new global::Java.Interop.JniArgumentValue(value == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    // Targets the Java setAlgorithm overload whose parameter is Algorithm.
                    // SetAlgorithm further down targets the ScreenBasedAlgorithm overload, and JNI
                    // tells the two apart only by these descriptor strings.
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setAlgorithm.(Lcom/google/maps/android/clustering/algo/Algorithm;)V", this, __args);
                }
                finally
                {
                    // Keeps the algorithm wrapper alive until Java has returned from setAlgorithm.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        // Delegate cache for the getClusterMarkerCollection callback. Like the other cb_ fields it
        // is static, so it is filled at most once per process and shared by all instances.
        static global::System.Delegate? cb_getClusterMarkerCollection;
#pragma warning disable 0169
        // Fills the cache on first registration and returns the same delegate on every later call.
        static global::System.Delegate GetGetClusterMarkerCollectionHandler()
        {
            if (cb_getClusterMarkerCollection == null)
                cb_getClusterMarkerCollection = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetClusterMarkerCollection);
            return cb_getClusterMarkerCollection;
        }

        // Called from Java when a managed subclass overrides ClusterMarkerCollection. The
        // property's value is returned as a new local reference, or zero for null.
        static global::System.IntPtr n_GetClusterMarkerCollection(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.ClusterMarkerCollection);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='getClusterMarkerCollection' and count(parameter)=0]"
        public virtual unsafe global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection ClusterMarkerCollection
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='getClusterMarkerCollection' and count(parameter)=0]"
            [global::Android.Runtime.Register("getClusterMarkerCollection", "()Lcom/google/maps/android/collections/MarkerManager$Collection;", "GetGetClusterMarkerCollectionHandler")]
            get
            {
                try
                {
                    // The descriptor writes the nested Java type with a '$', as JNI does for inner
                    // classes. The split into two literals only shortens the line.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getClusterMarkerCollection.()Lcom/google/maps/android/collections/MarkerManager$Collection" +
                            ";", this, null);
                    // Wraps the returned Java MarkerManager.Collection in its managed type.
                    // TransferLocalRef means the local reference is released here once the wrapper
                    // holds the object.
                    return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
        }

        // Cache for the getMarkerCollection callback delegate, separate from the cluster-marker
        // one so each property can be overridden on its own.
        static global::System.Delegate? cb_getMarkerCollection;
#pragma warning disable 0169
        static global::System.Delegate GetGetMarkerCollectionHandler()
        {
            if (cb_getMarkerCollection == null)
                cb_getMarkerCollection = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetMarkerCollection);
            return cb_getMarkerCollection;
        }

        // Same shape as n_GetClusterMarkerCollection, but it reads MarkerCollection, so Java's
        // getMarkerCollection reaches that override and not the other.
        static global::System.IntPtr n_GetMarkerCollection(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.MarkerCollection);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='getMarkerCollection' and count(parameter)=0]"
        public virtual unsafe global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection MarkerCollection
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='getMarkerCollection' and count(parameter)=0]"
            [global::Android.Runtime.Register("getMarkerCollection", "()Lcom/google/maps/android/collections/MarkerManager$Collection;", "GetGetMarkerCollectionHandler")]
            get
            {
                try
                {
                    // Looks up getMarkerCollection through _members. The trailing empty literal
                    // adds nothing to the descriptor.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getMarkerCollection.()Lcom/google/maps/android/collections/MarkerManager$Collection;" +
                            "", this, null);
                    // Ownership of the returned local reference passes to GetObject, which wraps
                    // it and releases the local reference.
                    return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
        }

        // Cache for the getMarkerManager callback, used only when a managed subclass overrides
        // MarkerManager.
        static global::System.Delegate? cb_getMarkerManager;
#pragma warning disable 0169
        static global::System.Delegate GetGetMarkerManagerHandler()
        {
            if (cb_getMarkerManager == null)
                cb_getMarkerManager = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetMarkerManager);
            return cb_getMarkerManager;
        }

        // Returns the managed subclass's MarkerManager to Java as a new local reference, or zero
        // when the property yields null.
        static global::System.IntPtr n_GetMarkerManager(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.MarkerManager);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='getMarkerManager' and count(parameter)=0]"
        public virtual unsafe global::Android.Gms.Maps.Utils.Collections.MarkerManager MarkerManager
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='getMarkerManager' and count(parameter)=0]"
            [global::Android.Runtime.Register("getMarkerManager", "()Lcom/google/maps/android/collections/MarkerManager;", "GetGetMarkerManagerHandler")]
            get
            {
                try
                {
                    // Reads the MarkerManager held by the Java object. With the two-argument
                    // constructor none is passed in from managed code, so whatever comes back here
                    // is set on the Java side.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getMarkerManager.()Lcom/google/maps/android/collections/MarkerManager;", this, null);
                    // Wraps the result and releases the local reference that came with it.
                    return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
        }

        // Cache for the getRenderer callback delegate.
        static global::System.Delegate? cb_getRenderer;
#pragma warning disable 0169
        static global::System.Delegate GetGetRendererHandler()
        {
            if (cb_getRenderer == null)
                cb_getRenderer = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetRenderer);
            return cb_getRenderer;
        }

        // Hands a managed override's renderer back to Java as a local reference, or zero for a
        // null renderer.
        static global::System.IntPtr n_GetRenderer(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.Renderer);
        }
#pragma warning restore 0169

        // Cache for the setRenderer callback. The connector named in the setter's Register
        // attribute is the method that fills it.
        static global::System.Delegate? cb_setRenderer_Lcom_google_maps_android_clustering_view_ClusterRenderer_;
#pragma warning disable 0169
        static global::System.Delegate GetSetRenderer_Lcom_google_maps_android_clustering_view_ClusterRenderer_Handler()
        {
            if (cb_setRenderer_Lcom_google_maps_android_clustering_view_ClusterRenderer_ == null)
                cb_setRenderer_Lcom_google_maps_android_clustering_view_ClusterRenderer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetRenderer_Lcom_google_maps_android_clustering_view_ClusterRenderer_);
            return cb_setRenderer_Lcom_google_maps_android_clustering_view_ClusterRenderer_;
        }

        // Java calls this with the renderer it was given. The managed wrapper found for it, or
        // null, goes through the virtual Renderer setter, so an override receives it.
        static void n_SetRenderer_Lcom_google_maps_android_clustering_view_ClusterRenderer_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_renderer)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer? value = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer>(native_renderer, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.Renderer = value;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='getRenderer' and count(parameter)=0]"
        public virtual unsafe global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer Renderer
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='getRenderer' and count(parameter)=0]"
            [global::Android.Runtime.Register("getRenderer", "()Lcom/google/maps/android/clustering/view/ClusterRenderer;", "GetGetRendererHandler")]
            get
            {
                try
                {
                    // Returns the renderer typed as IClusterRenderer. The wrapper type for a Java
                    // object with no managed peer comes from that interface's registration, not
                    // from this class.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getRenderer.()Lcom/google/maps/android/clustering/view/ClusterRenderer;", this, null);
                    return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='setRenderer' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.view.ClusterRenderer<T>']"
            [global::Android.Runtime.Register("setRenderer", "(Lcom/google/maps/android/clustering/view/ClusterRenderer;)V", "GetSetRenderer_Lcom_google_maps_android_clustering_view_ClusterRenderer_Handler")]
            set
            {
                try
                {
                    // One slot for the renderer handle.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    // Java's parameter type is ClusterRenderer<T>, whose erasure is the
                    // ClusterRenderer named in the descriptor. A null value becomes Java null, and
                    // any other value must be backed by a Java.Lang.Object for its handle to be
                    // read.
                    __args[0] = new global::Java.Interop.JniArgumentValue(value == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    // Invokes Java's setRenderer with that handle, nonvirtually when this is a
                    // managed subclass.
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setRenderer.(Lcom/google/maps/android/clustering/view/ClusterRenderer;)V", this, __args);
                }
                finally
                {
                    // Keeps the renderer wrapper alive across the JNI call.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        // Cache for the addItem callback delegate. Its shape is environment, this, one reference
        // argument and a boolean result, matching n_AddItem below.
        static global::System.Delegate? cb_addItem_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
        static global::System.Delegate GetAddItem_Lcom_google_maps_android_clustering_ClusterItem_Handler()
        {
            if (cb_addItem_Lcom_google_maps_android_clustering_ClusterItem_ == null)
                cb_addItem_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_AddItem_Lcom_google_maps_android_clustering_ClusterItem_);
            return cb_addItem_Lcom_google_maps_android_clustering_ClusterItem_;
        }

        // Bridges Java's addItem into a managed override. The item is looked up as a plain
        // Java.Lang.Object, so a Java null stays null, and the override's bool is returned to Java
        // unchanged.
        static bool n_AddItem_Lcom_google_maps_android_clustering_ClusterItem_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_myItem)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The lookup keeps its nullable type, so a null item from Java reaches AddItem as null
            // instead of being treated as a missing peer.
            global::Java.Lang.Object? myItem = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_myItem, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.AddItem(myItem);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='addItem' and count(parameter)=1 and parameter[1][@type='T']]"
        [global::Android.Runtime.Register("addItem", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetAddItem_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
        public virtual unsafe bool AddItem(global::Java.Lang.Object? myItem)
        {
            // Creates a local reference for the item, or zero for null, that this method owns and
            // must delete. It is made before the try so the finally block always has the value to
            // release.
            global::System.IntPtr native_myItem = global::Android.Runtime.JNIEnv.ToLocalJniHandle(myItem);
            try
            {
                // Stack storage for the single argument.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_myItem);
                // The descriptor's parameter is ClusterItem, the erasure of Java's T, while the
                // managed parameter is Java.Lang.Object. Callers must therefore pass an object
                // whose Java side implements ClusterItem. The bool is whatever Java's addItem
                // returns.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("addItem.(Lcom/google/maps/android/clustering/ClusterItem;)Z", this, __args);
                return __rm;
            }
            finally
            {
                // Deletes the item's local reference whether the call returned or threw, so
                // repeated calls do not fill the JNI local reference table.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_myItem);
                // Keeps the item wrapper alive until its reference has been deleted.
                global::System.GC.KeepAlive(myItem);
            }
        }

        // Cache for the addItems callback delegate, with the same boolean-returning shape as
        // addItem.
        static global::System.Delegate? cb_addItems_Ljava_util_Collection_;
#pragma warning disable 0169
        static global::System.Delegate GetAddItems_Ljava_util_Collection_Handler()
        {
            if (cb_addItems_Ljava_util_Collection_ == null)
                cb_addItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_AddItems_Ljava_util_Collection_);
            return cb_addItems_Ljava_util_Collection_;
        }

        // JavaCollection.FromJniHandle presents the Java collection as a non-generic ICollection
        // without taking over its reference. The override's bool goes back to Java.
        static bool n_AddItems_Ljava_util_Collection_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_items)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.ICollection? items = global::Android.Runtime.JavaCollection.FromJniHandle(native_items, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.AddItems(items);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='addItems' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;T>']"
        [global::Android.Runtime.Register("addItems", "(Ljava/util/Collection;)Z", "GetAddItems_Ljava_util_Collection_Handler")]
        public virtual unsafe bool AddItems(global::System.Collections.ICollection? items)
        {
            // Gives a local reference to a java.util.Collection for items, or zero for null. This
            // method owns that reference and deletes it in the finally block.
            global::System.IntPtr native_items = global::Android.Runtime.JavaCollection.ToLocalJniHandle(items);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_items);
                // Java's addItems gets the whole collection in one JNI call, and its bool is
                // returned as is.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("addItems.(Ljava/util/Collection;)Z", this, __args);
                return __rm;
            }
            finally
            {
                // Releases the collection's local reference even when the Java call throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_items);
                global::System.GC.KeepAlive(items);
            }
        }

        // Cache for the clearItems callback delegate, whose shape takes only the environment and
        // this pointers.
        static global::System.Delegate? cb_clearItems;
#pragma warning disable 0169
        static global::System.Delegate GetClearItemsHandler()
        {
            if (cb_clearItems == null)
                cb_clearItems = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ClearItems);
            return cb_clearItems;
        }

        // Java reaches this when a managed subclass overrides ClearItems. There are no arguments
        // or result to convert.
        static void n_ClearItems(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ClearItems();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='clearItems' and count(parameter)=0]"
        [global::Android.Runtime.Register("clearItems", "()V", "GetClearItemsHandler")]
        public virtual unsafe void ClearItems()
        {
            try
            {
                // No arguments, so the argument pointer is null. This wrapper holds no managed
                // copy of the items, so nothing on the managed side needs clearing alongside the
                // Java call.
                _members.InstanceMethods.InvokeVirtualVoidMethod("clearItems.()V", this, null);
            }
            finally
            {
            }
        }

        // Cache for the cluster callback delegate.
        static global::System.Delegate? cb_cluster;
#pragma warning disable 0169
        static global::System.Delegate GetClusterHandler()
        {
            if (cb_cluster == null)
                cb_cluster = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Cluster);
            return cb_cluster;
        }

        // Lets Java's cluster() run a managed override of Cluster.
        static void n_Cluster(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.Cluster();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='cluster' and count(parameter)=0]"
        [global::Android.Runtime.Register("cluster", "()V", "GetClusterHandler")]
        public virtual unsafe void Cluster()
        {
            try
            {
                // Invokes Java's cluster() with no arguments. The wrapper keeps no state of its
                // own, so each call simply repeats the Java call.
                _members.InstanceMethods.InvokeVirtualVoidMethod("cluster.()V", this, null);
            }
            finally
            {
            }
        }

        // Cache for the onCameraIdle callback delegate.
        static global::System.Delegate? cb_onCameraIdle;
#pragma warning disable 0169
        static global::System.Delegate GetOnCameraIdleHandler()
        {
            if (cb_onCameraIdle == null)
                cb_onCameraIdle = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_OnCameraIdle);
            return cb_onCameraIdle;
        }

        // Reached when Java's onCameraIdle is called on a managed subclass that overrides
        // OnCameraIdle.
        static void n_OnCameraIdle(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnCameraIdle();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='onCameraIdle' and count(parameter)=0]"
        [global::Android.Runtime.Register("onCameraIdle", "()V", "GetOnCameraIdleHandler")]
        public virtual unsafe void OnCameraIdle()
        {
            try
            {
                // Forwards the camera-idle notification to Java's onCameraIdle. This member
                // satisfies GoogleMap.IOnCameraIdleListener, so registering this object as the
                // map's idle listener routes those notifications through here.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onCameraIdle.()V", this, null);
            }
            finally
            {
            }
        }

        // Cache for the onInfoWindowClick callback delegate.
        static global::System.Delegate? cb_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static global::System.Delegate GetOnInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_ == null)
                cb_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_);
            return cb_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_;
        }

        // Converts the marker reference into its managed Marker wrapper and calls the virtual
        // method, so a subclass override sees info-window clicks.
        static void n_OnInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_marker)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Model.Marker? marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnInfoWindowClick(marker);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='onInfoWindowClick' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']"
        [global::Android.Runtime.Register("onInfoWindowClick", "(Lcom/google/android/gms/maps/model/Marker;)V", "GetOnInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_Handler")]
        public virtual unsafe void OnInfoWindowClick(global::Android.Gms.Maps.Model.Marker? marker)
        {
            try
            {
                // One argument slot for the marker.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // The marker's existing handle is passed without a new local reference. A null
                // marker becomes Java null.
                __args[0] = new global::Java.Interop.JniArgumentValue((marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                // Hands the click to Java's onInfoWindowClick. This is how the manager satisfies
                // GoogleMap.IOnInfoWindowClickListener.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onInfoWindowClick.(Lcom/google/android/gms/maps/model/Marker;)V", this, __args);
            }
            finally
            {
                // Keeps the Marker wrapper alive until Java has returned.
                global::System.GC.KeepAlive(marker);
            }
        }

        // Cache for the onMarkerClick callback delegate, which returns a boolean.
        static global::System.Delegate? cb_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static global::System.Delegate GetOnMarkerClick_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_ == null)
                cb_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_OnMarkerClick_Lcom_google_android_gms_maps_model_Marker_);
            return cb_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_;
        }

        // The managed override's bool is returned to Java as the listener result.
        static bool n_OnMarkerClick_Lcom_google_android_gms_maps_model_Marker_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_marker)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Model.Marker? marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.OnMarkerClick(marker);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='onMarkerClick' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']"
        [global::Android.Runtime.Register("onMarkerClick", "(Lcom/google/android/gms/maps/model/Marker;)Z", "GetOnMarkerClick_Lcom_google_android_gms_maps_model_Marker_Handler")]
        public virtual unsafe bool OnMarkerClick(global::Android.Gms.Maps.Model.Marker? marker)
        {
            try
            {
                // One argument slot for the marker.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // Passes the marker's handle directly, or zero for null.
                __args[0] = new global::Java.Interop.JniArgumentValue((marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                // Returns Java's onMarkerClick result unchanged. As a map marker-click listener
                // result, true tells the map that the click was consumed.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onMarkerClick.(Lcom/google/android/gms/maps/model/Marker;)Z", this, __args);
                return __rm;
            }
            finally
            {
                // Keeps the Marker wrapper alive across the call.
                global::System.GC.KeepAlive(marker);
            }
        }

        // Cache for the removeItem callback delegate.
        static global::System.Delegate? cb_removeItem_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
        static global::System.Delegate GetRemoveItem_Lcom_google_maps_android_clustering_ClusterItem_Handler()
        {
            if (cb_removeItem_Lcom_google_maps_android_clustering_ClusterItem_ == null)
                cb_removeItem_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_RemoveItem_Lcom_google_maps_android_clustering_ClusterItem_);
            return cb_removeItem_Lcom_google_maps_android_clustering_ClusterItem_;
        }

        // Forwards Java's removeItem to a managed override. The item may arrive as null and is
        // passed on as such, and the override's bool goes back to Java.
        static bool n_RemoveItem_Lcom_google_maps_android_clustering_ClusterItem_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_item)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Object? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_item, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.RemoveItem(item);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='removeItem' and count(parameter)=1 and parameter[1][@type='T']]"
        [global::Android.Runtime.Register("removeItem", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetRemoveItem_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
        public virtual unsafe bool RemoveItem(global::Java.Lang.Object? item)
        {
            // A local reference owned by this method, or zero for a null item. It is released in
            // the finally block.
            global::System.IntPtr native_item = global::Android.Runtime.JNIEnv.ToLocalJniHandle(item);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_item);
                // Java's removeItem supplies the bool. The wrapper neither checks membership nor
                // tracks items itself.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("removeItem.(Lcom/google/maps/android/clustering/ClusterItem;)Z", this, __args);
                return __rm;
            }
            finally
            {
                // Deletes the item's local reference on both the normal and the exception path.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_item);
                global::System.GC.KeepAlive(item);
            }
        }

        // Cache for the removeItems callback delegate.
        static global::System.Delegate? cb_removeItems_Ljava_util_Collection_;
#pragma warning disable 0169
        static global::System.Delegate GetRemoveItems_Ljava_util_Collection_Handler()
        {
            if (cb_removeItems_Ljava_util_Collection_ == null)
                cb_removeItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_RemoveItems_Ljava_util_Collection_);
            return cb_removeItems_Ljava_util_Collection_;
        }

        // Wraps the Java collection as an ICollection without taking over its reference, then
        // returns the override's result.
        static bool n_RemoveItems_Ljava_util_Collection_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_items)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.ICollection? items = global::Android.Runtime.JavaCollection.FromJniHandle(native_items, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.RemoveItems(items);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='removeItems' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;T>']"
        [global::Android.Runtime.Register("removeItems", "(Ljava/util/Collection;)Z", "GetRemoveItems_Ljava_util_Collection_Handler")]
        public virtual unsafe bool RemoveItems(global::System.Collections.ICollection? items)
        {
            // Produces a java.util.Collection reference for items, or zero for null. This local
            // reference is deleted after the call.
            global::System.IntPtr native_items = global::Android.Runtime.JavaCollection.ToLocalJniHandle(items);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_items);
                // A single JNI call removes the whole batch on the Java side, and its bool is the
                // result.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("removeItems.(Ljava/util/Collection;)Z", this, __args);
                return __rm;
            }
            finally
            {
                // Frees the collection reference whatever the outcome of the call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_items);
                global::System.GC.KeepAlive(items);
            }
        }

        // Delegate cache for the setAlgorithm(ScreenBasedAlgorithm) overload. Its connector name
        // differs from the Algorithm setter's, so each Java overload maps to its own managed
        // member.
        static global::System.Delegate? cb_setAlgorithm_Lcom_google_maps_android_clustering_algo_ScreenBasedAlgorithm_;
#pragma warning disable 0169
        static global::System.Delegate GetSetAlgorithm_Lcom_google_maps_android_clustering_algo_ScreenBasedAlgorithm_Handler()
        {
            if (cb_setAlgorithm_Lcom_google_maps_android_clustering_algo_ScreenBasedAlgorithm_ == null)
                cb_setAlgorithm_Lcom_google_maps_android_clustering_algo_ScreenBasedAlgorithm_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetAlgorithm_Lcom_google_maps_android_clustering_algo_ScreenBasedAlgorithm_);
            return cb_setAlgorithm_Lcom_google_maps_android_clustering_algo_ScreenBasedAlgorithm_;
        }

        // Java reaches this only through the ScreenBasedAlgorithm overload. The argument is
        // wrapped as IScreenBasedAlgorithm and passed to the virtual SetAlgorithm, not to the
        // Algorithm property.
        static void n_SetAlgorithm_Lcom_google_maps_android_clustering_algo_ScreenBasedAlgorithm_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_algorithm)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm? algorithm = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm>(native_algorithm, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.SetAlgorithm(algorithm);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='setAlgorithm' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.algo.ScreenBasedAlgorithm&lt;T>']"
        [global::Android.Runtime.Register("setAlgorithm", "(Lcom/google/maps/android/clustering/algo/ScreenBasedAlgorithm;)V", "GetSetAlgorithm_Lcom_google_maps_android_clustering_algo_ScreenBasedAlgorithm_Handler")]
        public virtual unsafe void SetAlgorithm(global::Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm? algorithm)
        {
            try
            {
                // One argument slot for the algorithm.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null algorithm is sent as Java null. Otherwise the wrapper's handle is read
                // through the Java.Lang.Object cast.
                __args[0] = new global::Java.Interop.JniArgumentValue((algorithm == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)algorithm).Handle);
                // The ScreenBasedAlgorithm descriptor selects this Java overload, while the
                // Algorithm property setter uses the Algorithm descriptor. Which Java method runs
                // therefore depends on which managed member is called, not on the runtime type of
                // the argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setAlgorithm.(Lcom/google/maps/android/clustering/algo/ScreenBasedAlgorithm;)V", this, __args);
            }
            finally
            {
                // Holds the algorithm wrapper until the Java call completes.
                global::System.GC.KeepAlive(algorithm);
            }
        }

        // Cache for the setAnimation delegate. The shape is environment, this, one JNI boolean and
        // no result.
        static global::System.Delegate? cb_setAnimation_Z;
#pragma warning disable 0169
        static global::System.Delegate GetSetAnimation_ZHandler()
        {
            if (cb_setAnimation_Z == null)
                cb_setAnimation_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetAnimation_Z);
            return cb_setAnimation_Z;
        }

        // The boolean arrives already converted to a managed bool and is passed to the virtual
        // SetAnimation.
        static void n_SetAnimation_Z(global::System.IntPtr jnienv, global::System.IntPtr native__this, bool animate)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.SetAnimation(animate);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='setAnimation' and count(parameter)=1 and parameter[1][@type='boolean']"
        [global::Android.Runtime.Register("setAnimation", "(Z)V", "GetSetAnimation_ZHandler")]
        public virtual unsafe void SetAnimation(bool animate)
        {
            try
            {
                // One stack slot for the flag.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // The bool goes into the slot as a Java boolean. Being a value, it needs no
                // reference handling or KeepAlive.
                __args[0] = new global::Java.Interop.JniArgumentValue(animate);
                // Calls Java's setAnimation with that flag.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setAnimation.(Z)V", this, __args);
            }
            finally
            {
            }
        }

        // Cache for the setOnClusterClickListener callback delegate. It is bound only when a
        // managed subclass overrides SetOnClusterClickListener.
        static global::System.Delegate? cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
#pragma warning disable 0169
        static global::System.Delegate GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler()
        {
            if (cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ == null)
                cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_);
            return cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
        }

        // Wraps the Java listener as IOnClusterClickListener. When it has no managed peer this
        // gives the invoker class defined below. The result is handed to the virtual setter.
        static void n_SetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_listener)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener? listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener>(native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterClickListener(listener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='setOnClusterClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterClickListener']"
        [global::Android.Runtime.Register("setOnClusterClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;" +
                ")V", "GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler")]
        public virtual unsafe void SetOnClusterClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener? listener)
        {
            try
            {
                // One argument slot for the listener.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // Null is sent as Java null. The ClusterClick event's remove accessor uses this to
                // clear the Java listener through SetOnClusterClickListener(default).
                __args[0] = new global::Java.Interop.JniArgumentValue(listener == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                // The descriptor names the nested Java interface with '$'. The ClusterClick event
                // registers its implementor through this same method, so direct calls and the
                // event both go through one Java setter.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnClusterClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnCl" +
                        "usterClickListener;)V", this, __args);
            }
            finally
            {
                // Keeps the listener wrapper alive until Java has stored or rejected it.
                global::System.GC.KeepAlive(listener);
            }
        }

        // Cache for the setOnClusterInfoWindowClickListener callback delegate.
        static global::System.Delegate? cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
#pragma warning disable 0169
        static global::System.Delegate GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler()
        {
            if (cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ == null)
                cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_);
            return cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
        }

        // Passes a Java info-window listener to a managed override, wrapping it as
        // IOnClusterInfoWindowClickListener first.
        static void n_SetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_listener)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener? listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener>(native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterInfoWindowClickListener(listener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='setOnClusterInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterInfoWindowClickListener']"
        [global::Android.Runtime.Register("setOnClusterInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWin" +
                "dowClickListener;)V", "GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler")]
        public virtual unsafe void SetOnClusterInfoWindowClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener? listener)
        {
            try
            {
                // Single slot for the listener handle.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // Zero for a null listener. This is the value the ClusterInfoWindowClick event
                // sends when its last handler is removed.
                __args[0] = new global::Java.Interop.JniArgumentValue(listener == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                // Registers the listener through Java's setter. The ClusterInfoWindowClick event
                // calls this same member, so a direct call and the event share one Java
                // registration point.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnClusterInfoWindowClickListener.(Lcom/google/maps/android/clustering/Cluster" +
                        "Manager$OnClusterInfoWindowClickListener;)V", this, __args);
            }
            finally
            {
                // Holds the listener wrapper across the JNI call.
                global::System.GC.KeepAlive(listener);
            }
        }

        // Cache for the setOnClusterInfoWindowLongClickListener callback delegate.
        static global::System.Delegate? cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_;
#pragma warning disable 0169
        static global::System.Delegate GetSetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_Handler()
        {
            if (cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_ == null)
                cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_);
            return cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_;
        }

        // Wraps the Java long-click listener and forwards it to a managed override of the setter.
        static void n_SetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_listener)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener? listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener>(native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterInfoWindowLongClickListener(listener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='setOnClusterInfoWindowLongClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterInfoWindowLongClickListener']"
        [global::Android.Runtime.Register("setOnClusterInfoWindowLongClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWin" +
                "dowLongClickListener;)V", "GetSetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_Handler")]
        public virtual unsafe void SetOnClusterInfoWindowLongClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener? listener)
        {
            try
            {
                // Single slot for the long-click listener handle.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // Null becomes Java null, which the ClusterInfoWindowLongClick event relies on to
                // clear the Java listener when its last handler goes.
                __args[0] = new global::Java.Interop.JniArgumentValue(listener == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                // Calls Java's setter for the cluster info-window long-click listener. The
                // ClusterInfoWindowLongClick event goes through this member too.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnClusterInfoWindowLongClickListener.(Lcom/google/maps/android/clustering/Cl" +
                        "usterManager$OnClusterInfoWindowLongClickListener;)V", this, __args);
            }
            finally
            {
                // Keeps the listener wrapper alive until the call returns.
                global::System.GC.KeepAlive(listener);
            }
        }

        // Cache for the setOnClusterItemClickListener callback delegate.
        static global::System.Delegate? cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
#pragma warning disable 0169
        static global::System.Delegate GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler()
        {
            if (cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ == null)
                cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_);
            return cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
        }

        // Wraps the Java item-click listener as IOnClusterItemClickListener and hands it to a
        // managed override of the setter.
        static void n_SetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_listener)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener? listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener>(native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterItemClickListener(listener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='setOnClusterItemClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterItemClickListener']"
        [global::Android.Runtime.Register("setOnClusterItemClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickLi" +
                "stener;)V", "GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler")]
        public virtual unsafe void SetOnClusterItemClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener? listener)
        {
            try
            {
                // Single slot for the item-click listener handle.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null listener is passed as Java null. The ClusterItemClick event does this
                // when its last handler is removed.
                __args[0] = new global::Java.Interop.JniArgumentValue(listener == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                // Registers the item-click listener on the Java side. The ClusterItemClick event's
                // implementor arrives through this same call.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnClusterItemClickListener.(Lcom/google/maps/android/clustering/ClusterManager" +
                        "$OnClusterItemClickListener;)V", this, __args);
            }
            finally
            {
                // Holds the listener wrapper across the JNI call.
                global::System.GC.KeepAlive(listener);
            }
        }

        // Cache for the setOnClusterItemInfoWindowClickListener callback delegate.
        static global::System.Delegate? cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
#pragma warning disable 0169
        static global::System.Delegate GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler()
        {
            if (cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ == null)
                cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_);
            return cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
        }

        // Wraps the Java item info-window listener and forwards it to a managed override of the
        // setter.
        static void n_SetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_listener)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener? listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener>(native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterItemInfoWindowClickListener(listener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='setOnClusterItemInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterItemInfoWindowClickListener']"
        [global::Android.Runtime.Register("setOnClusterItemInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterIte" +
                "mInfoWindowClickListener;)V", "GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler")]
        public virtual unsafe void SetOnClusterItemInfoWindowClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener? listener)
        {
            try
            {
                // Single slot for the listener handle.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // Zero for null. The ClusterItemInfoWindowClick event sends this through the same
                // setter when no handlers remain.
                __args[0] = new global::Java.Interop.JniArgumentValue(listener == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                // Calls Java's setter for item info-window clicks. This is also where the
                // ClusterItemInfoWindowClick event's implementor is registered.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnClusterItemInfoWindowClickListener.(Lcom/google/maps/android/clustering/Clu" +
                        "sterManager$OnClusterItemInfoWindowClickListener;)V", this, __args);
            }
            finally
            {
                // Keeps the listener wrapper alive until Java returns.
                global::System.GC.KeepAlive(listener);
            }
        }

        // Cache for the setOnClusterItemInfoWindowLongClickListener callback delegate.
        static global::System.Delegate? cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_;
#pragma warning disable 0169
        static global::System.Delegate GetSetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_Handler()
        {
            if (cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_ == null)
                cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_);
            return cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_;
        }

        // Wraps the Java item info-window long-click listener and passes it to a managed override
        // of the setter.
        static void n_SetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_listener)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener? listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener>(native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterItemInfoWindowLongClickListener(listener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='setOnClusterItemInfoWindowLongClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterItemInfoWindowLongClickListener']"
        [global::Android.Runtime.Register("setOnClusterItemInfoWindowLongClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClust" +
                "erItemInfoWindowLongClickListener;)V", "GetSetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_Handler")]
        public virtual unsafe void SetOnClusterItemInfoWindowLongClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener? listener)
        {
            try
            {
                // Single slot for the listener handle.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null listener becomes Java null. The ClusterItemInfoWindowLongClick event uses
                // this when its last handler is removed.
                __args[0] = new global::Java.Interop.JniArgumentValue(listener == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                // Registers the listener through Java's setter, the same path the
                // ClusterItemInfoWindowLongClick event uses for its implementor.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnClusterItemInfoWindowLongClickListener.(Lcom/google/maps/android/clusterin" +
                        "g/ClusterManager$OnClusterItemInfoWindowLongClickListener;)V", this, __args);
            }
            finally
            {
                // Holds the listener wrapper until the call completes.
                global::System.GC.KeepAlive(listener);
            }
        }

        // Cache for the updateItem callback delegate.
        static global::System.Delegate? cb_updateItem_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
        static global::System.Delegate GetUpdateItem_Lcom_google_maps_android_clustering_ClusterItem_Handler()
        {
            if (cb_updateItem_Lcom_google_maps_android_clustering_ClusterItem_ == null)
                cb_updateItem_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_UpdateItem_Lcom_google_maps_android_clustering_ClusterItem_);
            return cb_updateItem_Lcom_google_maps_android_clustering_ClusterItem_;
        }

        // Forwards Java's updateItem to a managed override, with the item as a Java.Lang.Object
        // that may be null, and returns the override's bool.
        static bool n_UpdateItem_Lcom_google_maps_android_clustering_ClusterItem_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_item)
        {
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Object? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_item, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.UpdateItem(item);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/method[@name='updateItem' and count(parameter)=1 and parameter[1][@type='T']]"
        [global::Android.Runtime.Register("updateItem", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetUpdateItem_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
        public virtual unsafe bool UpdateItem(global::Java.Lang.Object? item)
        {
            // Local reference for the item, zero when item is null. It is owned here and deleted
            // in the finally block.
            global::System.IntPtr native_item = global::Android.Runtime.JNIEnv.ToLocalJniHandle(item);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_item);
                // Java's updateItem supplies the bool. As with addItem, the descriptor uses
                // ClusterItem as the erasure of T, so the item's Java side must implement it.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("updateItem.(Lcom/google/maps/android/clustering/ClusterItem;)Z", this, __args);
                return __rm;
            }
            finally
            {
                // Releases the item's local reference even if Java throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_item);
                global::System.GC.KeepAlive(item);
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterClickListener']"
        [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager$OnClusterClickListener", "", "Android.Gms.Maps.Utils.Clustering.ClusterManager/IOnClusterClickListenerInvoker")]
        [global::Java.Interop.JavaTypeParameters(new global::System.String[]{"T extends com.google.maps.android.clustering.ClusterItem"})]
        public interface IOnClusterClickListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterClickListener']/method[@name='onClusterClick' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T>']"
            [global::Android.Runtime.Register("onClusterClick", "(Lcom/google/maps/android/clustering/Cluster;)Z", "GetOnClusterClick_Lcom_google_maps_android_clustering_Cluster_Handler:Android.Gms.Maps.Utils.Clustering.ClusterManager/IOnClusterClickListenerInvoker, Maui.GoogleMaps.Utils.Android")]
            bool OnClusterClick(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterInfoWindowClickListener']"
        [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener", "", "Android.Gms.Maps.Utils.Clustering.ClusterManager/IOnClusterInfoWindowClickListenerInvoker")]
        [global::Java.Interop.JavaTypeParameters(new global::System.String[]{"T extends com.google.maps.android.clustering.ClusterItem"})]
        public interface IOnClusterInfoWindowClickListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterInfoWindowClickListener']/method[@name='onClusterInfoWindowClick' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T>']"
            [global::Android.Runtime.Register("onClusterInfoWindowClick", "(Lcom/google/maps/android/clustering/Cluster;)V", "GetOnClusterInfoWindowClick_Lcom_google_maps_android_clustering_Cluster_Handler:Android.Gms.Maps.Utils.Clustering.ClusterManager/IOnClusterInfoWindowClickListenerInvoker, Maui.GoogleMaps.Utils.Android")]
            void OnClusterInfoWindowClick(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterInfoWindowLongClickListener']"
        [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowLongClickListener", "", "Android.Gms.Maps.Utils.Clustering.ClusterManager/IOnClusterInfoWindowLongClickListenerInvoker")]
        [global::Java.Interop.JavaTypeParameters(new global::System.String[]{"T extends com.google.maps.android.clustering.ClusterItem"})]
        public interface IOnClusterInfoWindowLongClickListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterInfoWindowLongClickListener']/method[@name='onClusterInfoWindowLongClick' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T>']"
            [global::Android.Runtime.Register("onClusterInfoWindowLongClick", "(Lcom/google/maps/android/clustering/Cluster;)V", "GetOnClusterInfoWindowLongClick_Lcom_google_maps_android_clustering_Cluster_Handler:Android.Gms.Maps.Utils.Clustering.ClusterManager/IOnClusterInfoWindowLongClickListenerInvoker, Maui.GoogleMaps.Utils.Android")]
            void OnClusterInfoWindowLongClick(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterItemClickListener']"
        [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener", "", "Android.Gms.Maps.Utils.Clustering.ClusterManager/IOnClusterItemClickListenerInvoker")]
        [global::Java.Interop.JavaTypeParameters(new global::System.String[]{"T extends com.google.maps.android.clustering.ClusterItem"})]
        public interface IOnClusterItemClickListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterItemClickListener']/method[@name='onClusterItemClick' and count(parameter)=1 and parameter[1][@type='T']]"
            [global::Android.Runtime.Register("onClusterItemClick", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetOnClusterItemClick_Lcom_google_maps_android_clustering_ClusterItem_Handler:Android.Gms.Maps.Utils.Clustering.ClusterManager/IOnClusterItemClickListenerInvoker, Maui.GoogleMaps.Utils.Android")]
            bool OnClusterItemClick(global::Java.Lang.Object? item);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterItemInfoWindowClickListener']"
        [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener", "", "Android.Gms.Maps.Utils.Clustering.ClusterManager/IOnClusterItemInfoWindowClickListenerInvoker")]
        [global::Java.Interop.JavaTypeParameters(new global::System.String[]{"T extends com.google.maps.android.clustering.ClusterItem"})]
        public interface IOnClusterItemInfoWindowClickListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterItemInfoWindowClickListener']/method[@name='onClusterItemInfoWindowClick' and count(parameter)=1 and parameter[1][@type='T']]"
            [global::Android.Runtime.Register("onClusterItemInfoWindowClick", "(Lcom/google/maps/android/clustering/ClusterItem;)V", "GetOnClusterItemInfoWindowClick_Lcom_google_maps_android_clustering_ClusterItem_Handler:Android.Gms.Maps.Utils.Clustering.ClusterManager/IOnClusterItemInfoWindowClickListenerInvoker, Maui.GoogleMaps.Utils.Android")]
            void OnClusterItemInfoWindowClick(global::Java.Lang.Object? item);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterItemInfoWindowLongClickListener']"
        [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowLongClickListener", "", "Android.Gms.Maps.Utils.Clustering.ClusterManager/IOnClusterItemInfoWindowLongClickListenerInvoker")]
        [global::Java.Interop.JavaTypeParameters(new global::System.String[]{"T extends com.google.maps.android.clustering.ClusterItem"})]
        public interface IOnClusterItemInfoWindowLongClickListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterItemInfoWindowLongClickListener']/method[@name='onClusterItemInfoWindowLongClick' and count(parameter)=1 and parameter[1][@type='T']]"
            [global::Android.Runtime.Register("onClusterItemInfoWindowLongClick", "(Lcom/google/maps/android/clustering/ClusterItem;)V", "GetOnClusterItemInfoWindowLongClick_Lcom_google_maps_android_clustering_ClusterItem_Handler:Android.Gms.Maps.Utils.Clustering.ClusterManager/IOnClusterItemInfoWindowLongClickListenerInvoker, Maui.GoogleMaps.Utils.Android")]
            void OnClusterItemInfoWindowLongClick(global::Java.Lang.Object? item);
        }

        // Weak reference to the implementor currently registered for ClusterClick. EventHelper
        // reuses it while it is alive and builds a new one when none is alive, so all ClusterClick
        // handlers share one Java listener object.
        global::System.WeakReference? weak_implementor_SetOnClusterClickListener;

        // Managed event over the Java cluster-click listener. Adding the first handler creates an
        // implementor and registers it with SetOnClusterClickListener. Later handlers join its
        // Handler delegate, and removing the last one clears the Java listener.
        public event global::System.EventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.ClusterClickEventArgs>? ClusterClick
        {
            add
            {
                // AddEventHandler reads the weak reference. When no implementor is alive, it
                // creates one through the factory, stores it, and registers it through
                // SetOnClusterClickListener. It then runs the lambda that adds value to Handler.
                global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener, global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListenerImplementor>(
                        ref weak_implementor_SetOnClusterClickListener,
                        __CreateIOnClusterClickListenerImplementor,
                        SetOnClusterClickListener,
                        __h => __h.Handler += value);
            }
            remove
            {
                // RemoveEventHandler does nothing when no implementor is alive. Otherwise it
                // subtracts value and asks __IsEmpty. Example: with handlers A and B, removing A
                // leaves B and the Java listener stays set. Removing B empties Handler, so
                // SetOnClusterClickListener(null) runs and the stored reference is cleared.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener, global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListenerImplementor>(
                        ref weak_implementor_SetOnClusterClickListener,
                        global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListenerImplementor.__IsEmpty,
                        __v => SetOnClusterClickListener(default),
                        __h => __h.Handler -= value);
            }
        }

        // Factory handed to AddEventHandler. It passes this manager as the implementor's sender,
        // so handlers receive the ClusterManager as their first argument.
        private global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListenerImplementor __CreateIOnClusterClickListenerImplementor()
        {
            return new global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListenerImplementor(this);
        }

        // Weak reference to the implementor behind ClusterInfoWindowClick. It lets the handlers
        // share one Java listener without this field itself keeping the implementor alive.
        global::System.WeakReference? weak_implementor_SetOnClusterInfoWindowClickListener;

        // Managed event over the Java cluster info-window click listener. Its handlers get only
        // the clicked cluster and return nothing to Java.
        public event global::System.EventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.ClusterInfoWindowClickEventArgs>? ClusterInfoWindowClick
        {
            add
            {
                // Creates and registers an implementor through SetOnClusterInfoWindowClickListener
                // when none is alive, then adds value to that implementor's Handler.
                global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener, global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListenerImplementor>(
                        ref weak_implementor_SetOnClusterInfoWindowClickListener,
                        __CreateIOnClusterInfoWindowClickListenerImplementor,
                        SetOnClusterInfoWindowClickListener,
                        __h => __h.Handler += value);
            }
            remove
            {
                // Subtracts value. Once __IsEmpty reports no handlers left, it sends a null
                // listener to Java through SetOnClusterInfoWindowClickListener(default).
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener, global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListenerImplementor>(
                        ref weak_implementor_SetOnClusterInfoWindowClickListener,
                        global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListenerImplementor.__IsEmpty,
                        __v => SetOnClusterInfoWindowClickListener(default),
                        __h => __h.Handler -= value);
            }
        }

        // Builds the implementor with this manager as its sender.
        private global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListenerImplementor __CreateIOnClusterInfoWindowClickListenerImplementor()
        {
            return new global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListenerImplementor(this);
        }

        // Weak reference to the implementor shared by all ClusterInfoWindowLongClick handlers.
        global::System.WeakReference? weak_implementor_SetOnClusterInfoWindowLongClickListener;

        // Managed event over the Java cluster info-window long-click listener, registered on first
        // add and cleared on last remove.
        public event global::System.EventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.ClusterInfoWindowLongClickEventArgs>? ClusterInfoWindowLongClick
        {
            add
            {
                // Reuses a live implementor. Otherwise it creates one and registers it through
                // SetOnClusterInfoWindowLongClickListener before adding value.
                global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener, global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListenerImplementor>(
                        ref weak_implementor_SetOnClusterInfoWindowLongClickListener,
                        __CreateIOnClusterInfoWindowLongClickListenerImplementor,
                        SetOnClusterInfoWindowLongClickListener,
                        __h => __h.Handler += value);
            }
            remove
            {
                // Removes value. An implementor left with no handlers is unregistered by setting a
                // null Java listener.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener, global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListenerImplementor>(
                        ref weak_implementor_SetOnClusterInfoWindowLongClickListener,
                        global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListenerImplementor.__IsEmpty,
                        __v => SetOnClusterInfoWindowLongClickListener(default),
                        __h => __h.Handler -= value);
            }
        }

        // Builds the long-click implementor with this manager as its sender.
        private global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListenerImplementor __CreateIOnClusterInfoWindowLongClickListenerImplementor()
        {
            return new global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListenerImplementor(this);
        }

        // Weak reference to the implementor that backs ClusterItemClick.
        global::System.WeakReference? weak_implementor_SetOnClusterItemClickListener;

        // Managed event over the Java item-click listener. Its args carry a Handled flag whose
        // final value is returned to Java.
        public event global::System.EventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.ClusterItemClickEventArgs>? ClusterItemClick
        {
            add
            {
                // Creates and registers the item-click implementor on the first add, then adds
                // value to its Handler.
                global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener, global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListenerImplementor>(
                        ref weak_implementor_SetOnClusterItemClickListener,
                        __CreateIOnClusterItemClickListenerImplementor,
                        SetOnClusterItemClickListener,
                        __h => __h.Handler += value);
            }
            remove
            {
                // Subtracts value. Clears the Java item-click listener once no handler remains,
                // and does nothing if the implementor is already gone.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener, global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListenerImplementor>(
                        ref weak_implementor_SetOnClusterItemClickListener,
                        global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListenerImplementor.__IsEmpty,
                        __v => SetOnClusterItemClickListener(default),
                        __h => __h.Handler -= value);
            }
        }

        // Builds the item-click implementor, using this manager as the sender its handlers
        // receive.
        private global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListenerImplementor __CreateIOnClusterItemClickListenerImplementor()
        {
            return new global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListenerImplementor(this);
        }

        // Weak reference to the implementor behind ClusterItemInfoWindowClick.
        global::System.WeakReference? weak_implementor_SetOnClusterItemInfoWindowClickListener;

        // Managed event over the Java item info-window click listener. Its handlers receive the
        // item and return nothing to Java.
        public event global::System.EventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.ClusterItemInfoWindowClickEventArgs>? ClusterItemInfoWindowClick
        {
            add
            {
                // On the first add it creates an implementor and registers it through
                // SetOnClusterItemInfoWindowClickListener. Every add then joins value to the
                // Handler.
                global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener, global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListenerImplementor>(
                        ref weak_implementor_SetOnClusterItemInfoWindowClickListener,
                        __CreateIOnClusterItemInfoWindowClickListenerImplementor,
                        SetOnClusterItemInfoWindowClickListener,
                        __h => __h.Handler += value);
            }
            remove
            {
                // Removes value. Unregisters the Java listener when __IsEmpty finds Handler null.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener, global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListenerImplementor>(
                        ref weak_implementor_SetOnClusterItemInfoWindowClickListener,
                        global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListenerImplementor.__IsEmpty,
                        __v => SetOnClusterItemInfoWindowClickListener(default),
                        __h => __h.Handler -= value);
            }
        }

        // Builds the implementor with this manager as sender.
        private global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListenerImplementor __CreateIOnClusterItemInfoWindowClickListenerImplementor()
        {
            return new global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListenerImplementor(this);
        }

        // Weak reference to the implementor behind ClusterItemInfoWindowLongClick.
        global::System.WeakReference? weak_implementor_SetOnClusterItemInfoWindowLongClickListener;

        // Managed event over the Java item info-window long-click listener. It follows the same
        // register-on-first-add, clear-on-last-remove cycle as the other events.
        public event global::System.EventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.ClusterItemInfoWindowLongClickEventArgs>? ClusterItemInfoWindowLongClick
        {
            add
            {
                // Creates and registers an implementor through
                // SetOnClusterItemInfoWindowLongClickListener if none is alive, then adds value.
                global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener, global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListenerImplementor>(
                        ref weak_implementor_SetOnClusterItemInfoWindowLongClickListener,
                        __CreateIOnClusterItemInfoWindowLongClickListenerImplementor,
                        SetOnClusterItemInfoWindowLongClickListener,
                        __h => __h.Handler += value);
            }
            remove
            {
                // Subtracts value. A null Java listener is set once no handlers are left.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener, global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListenerImplementor>(
                        ref weak_implementor_SetOnClusterItemInfoWindowLongClickListener,
                        global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListenerImplementor.__IsEmpty,
                        __v => SetOnClusterItemInfoWindowLongClickListener(default),
                        __h => __h.Handler -= value);
            }
        }

        // Builds the long-click implementor with this manager as its sender.
        private global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListenerImplementor __CreateIOnClusterItemInfoWindowLongClickListenerImplementor()
        {
            return new global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListenerImplementor(this);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterClickListener']"
        [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager$OnClusterClickListener", DoNotGenerateAcw = true)]
        internal class IOnClusterClickListenerInvoker : global::Java.Lang.Object, IOnClusterClickListener
        {
            /// <summary>
            /// Global reference to the Java class of the wrapped object itself, not of the
            /// interface. It is per instance because different listeners can have different
            /// concrete classes, and method IDs are looked up on it.
            /// </summary>
            global::System.IntPtr class_ref;

            /// <summary>
            /// JNI handle of the OnClusterClickListener interface class. Validate uses it to check
            /// a handle before wrapping it.
            /// </summary>
            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the member table keyed by the interface name, shared by all invoker
            /// instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Unlike ClusterManager, whose threshold class is its own Java class, this returns the
            /// concrete class captured in the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            /// <summary>
            /// Managed type recorded in the interface's member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Returns the managed peer for a handle typed as the listener interface, with transfer
            /// passed through unchanged.
            /// </summary>
            public static IOnClusterClickListener? GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener>(handle, transfer);
            }

            /// <summary>
            /// Runs inside the base-constructor argument, so a handle whose object does not
            /// implement the Java interface is rejected with InvalidCastException before any
            /// wrapper is built. The message names the object's actual Java class.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.google.maps.android.clustering.ClusterManager.OnClusterClickListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference before base disposal and zeroes it, so a second
            /// Dispose skips the delete instead of freeing the same reference twice.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// The handle has already passed Validate by the time this body runs.
            /// </summary>
            public IOnClusterClickListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass returns a local reference. It is turned into a global one because
                // the class is used across later calls, and the local one is deleted at once.
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Cache for the delegate bound as the native onClusterClick of a managed class that
            /// implements this interface, as the interface's Register attribute names this
            /// invoker's handler.
            /// </summary>
            static Delegate? cb_onClusterClick_Lcom_google_maps_android_clustering_Cluster_;
#pragma warning disable 0169
            /// <summary>
            /// Builds that delegate on first registration and reuses it afterwards.
            /// </summary>
            static Delegate GetOnClusterClick_Lcom_google_maps_android_clustering_Cluster_Handler()
            {
                if (cb_onClusterClick_Lcom_google_maps_android_clustering_Cluster_ == null)
                    cb_onClusterClick_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_OnClusterClick_Lcom_google_maps_android_clustering_Cluster_);
                return cb_onClusterClick_Lcom_google_maps_android_clustering_Cluster_;
            }

            /// <summary>
            /// Native body of onClusterClick for managed implementations, including the implementor
            /// below. It resolves the managed listener behind native__this, wraps the cluster, and
            /// returns the listener's bool to Java.
            /// </summary>
            static bool n_OnClusterClick_Lcom_google_maps_android_clustering_Cluster_(IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
            {
                global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster>(native_cluster, JniHandleOwnership.DoNotTransfer)!;
                bool __ret = __this.OnClusterClick(cluster);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID of onClusterClick on this instance's class. Zero means it has not been
            /// looked up yet.
            /// </summary>
            IntPtr id_onClusterClick_Lcom_google_maps_android_clustering_Cluster_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterClickListener']/method[@name='onClusterClick' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T>']"
            public unsafe bool OnClusterClick(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
            {
                // Looked up once per invoker, against class_ref, so the ID belongs to the concrete
                // class of the wrapped object.
                if (id_onClusterClick_Lcom_google_maps_android_clustering_Cluster_ == IntPtr.Zero)
                    id_onClusterClick_Lcom_google_maps_android_clustering_Cluster_ = JNIEnv.GetMethodID(class_ref, "onClusterClick", "(Lcom/google/maps/android/clustering/Cluster;)Z");
                JValue* __args = stackalloc JValue[1];
                // The JValue takes the wrapper's existing handle, with null becoming zero, so no
                // local reference is created or released here.
                __args[0] = new JValue(cluster);
                // A virtual call on the wrapped Java object, so that object's own onClusterClick
                // produces the result.
                bool __ret = JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_onClusterClick_Lcom_google_maps_android_clustering_Cluster_, __args);
                return __ret;
            }

            /// <summary>
            /// Member table keyed by the interface name. java_class_ref and JniPeerMembers both
            /// read from it.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/clustering/ClusterManager$OnClusterClickListener", typeof(IOnClusterClickListenerInvoker));
        }

        // Carries the clicked cluster to ClusterClick handlers and lets them set Handled, which
        // the implementor returns to Java as the result of onClusterClick.
        public class ClusterClickEventArgs : global::System.EventArgs
        {
            global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster;
            bool handled;
            /// <summary>
            /// handled is set from the first argument. The implementor always passes true.
            /// </summary>
            public ClusterClickEventArgs(bool handled, global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
            {
                this.handled = handled;
                this.cluster = cluster;
            }
            /// <summary>
            /// Writable so handlers can change the answer. Every handler in the chain gets the same
            /// instance, so the value after the last handler runs is the one returned.
            /// </summary>
            public bool Handled
            {
                get
                {
                    return handled;
                }
                set
                {
                    handled = value;
                }
            }
            /// <summary>
            /// Read-only. Handlers cannot replace the cluster that Java passed in.
            /// </summary>
            public global::Android.Gms.Maps.Utils.Clustering.ICluster? Cluster
            {
                get
                {
                    return cluster;
                }
            }
        }

        // Registers a Java class name under the mono/ prefix for this implementor. Java gets a
        // concrete class that implements OnClusterClickListener, and its calls land in this
        // managed object.
        [global::Android.Runtime.Register("mono/com/google/maps/android/clustering/ClusterManager_OnClusterClickListenerImpleme" +
            "ntor")]
        internal sealed class IOnClusterClickListenerImplementor : global::Java.Lang.Object, ClusterManager.IOnClusterClickListener
        {
            /// <summary>
            /// Object passed as sender to every handler. The manager's factory sets it to the
            /// ClusterManager.
            /// </summary>
            object sender;

            /// <summary>
            /// Multicast delegate that the ClusterClick add and remove accessors combine and split.
            /// It becomes null once every handler is removed, which is what __IsEmpty tests.
            /// </summary>
            public global::System.EventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.ClusterClickEventArgs> Handler;
            /// <summary>
            /// Creates the Java peer through its no-argument constructor, unless the runtime is
            /// already activating this object from Java.
            /// </summary>
            public unsafe IOnClusterClickListenerImplementor(object sender) :
                base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A handle set before the body runs means Java created this object first, so no
                // new Java instance is made.
                if (Handle != IntPtr.Zero)
                    return;

                // GetType() is this sealed implementor, so creation uses the registered mono/
                // class rather than the interface.
                var __r = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);
                // sender is stored after the Java peer exists. An instance activated from Java
                // returns before this line and keeps a null sender.
                this.sender = sender;
            }

            /// <summary>
            /// Called from Java on a cluster click. Handler is copied to a local first, so a
            /// concurrent remove cannot set it to null between the check and the call.
            /// </summary>
            public bool OnClusterClick(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
            {
                var __h = this.Handler;
                // With no handlers the click is reported as not handled, since default(bool) is
                // false.
                if (__h == null)
                    return default;

                // Handled starts true, so handlers that ignore it report the click as handled.
                // Example: handler A sets Handled = false, then handler B sets it to true, and
                // Java receives true. A lone handler that only sets false makes Java receive
                // false.
                var __e = new ClusterManager.ClusterClickEventArgs(true, cluster);
                __h(this.sender, __e);

                // Returns the Handled value left by the last handler to write it.
                return __e.Handled;
            }

            /// <summary>
            /// Check used by RemoveEventHandler to decide when the Java listener should be cleared.
            /// </summary>
            internal static bool __IsEmpty(IOnClusterClickListenerImplementor value) =>
                value.Handler is null;
        }

        [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener", DoNotGenerateAcw = true)]
        internal class IOnClusterInfoWindowClickListenerInvoker : global::Java.Lang.Object, IOnClusterInfoWindowClickListener
        {
            /// <summary>
            /// Global reference to the wrapped listener's concrete Java class. It is filled in the
            /// constructor and released in Dispose.
            /// </summary>
            global::System.IntPtr class_ref;

            /// <summary>
            /// Handle of the OnClusterInfoWindowClickListener interface class, checked by Validate.
            /// </summary>
            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the interface's member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Returns the concrete class captured per instance, not the interface.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            /// <summary>
            /// Managed type from the interface's member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Finds or creates the managed peer for a handle typed as this listener interface.
            /// </summary>
            public static IOnClusterInfoWindowClickListener? GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener>(handle, transfer);
            }

            /// <summary>
            /// Called before the base constructor gets the handle. An object that is not an
            /// OnClusterInfoWindowClickListener raises InvalidCastException naming its real Java
            /// class.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.google.maps.android.clustering.ClusterManager.OnClusterInfoWindowClickListener"));
                return handle;
            }

            /// <summary>
            /// Releases the per-instance class reference once and zeroes the field, so repeated
            /// disposal skips the delete.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Runs after Validate has accepted the handle.
            /// </summary>
            public IOnClusterInfoWindowClickListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // The class comes back as a local reference. It is promoted to a global one for
                // later method lookups and the local copy is deleted immediately.
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Cache for the delegate that becomes the native onClusterInfoWindowClick of managed
            /// implementations.
            /// </summary>
            static Delegate? cb_onClusterInfoWindowClick_Lcom_google_maps_android_clustering_Cluster_;
#pragma warning disable 0169
            /// <summary>
            /// Creates the delegate once; its shape takes one reference argument and returns
            /// nothing.
            /// </summary>
            static Delegate GetOnClusterInfoWindowClick_Lcom_google_maps_android_clustering_Cluster_Handler()
            {
                if (cb_onClusterInfoWindowClick_Lcom_google_maps_android_clustering_Cluster_ == null)
                    cb_onClusterInfoWindowClick_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnClusterInfoWindowClick_Lcom_google_maps_android_clustering_Cluster_);
                return cb_onClusterInfoWindowClick_Lcom_google_maps_android_clustering_Cluster_;
            }

            /// <summary>
            /// Resolves the managed listener and the cluster wrapper, both without taking over
            /// Java's references, and calls the listener. Nothing is returned.
            /// </summary>
            static void n_OnClusterInfoWindowClick_Lcom_google_maps_android_clustering_Cluster_(IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
            {
                global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster>(native_cluster, JniHandleOwnership.DoNotTransfer)!;
                __this.OnClusterInfoWindowClick(cluster);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID of onClusterInfoWindowClick on this instance's class, zero until first
            /// use.
            /// </summary>
            IntPtr id_onClusterInfoWindowClick_Lcom_google_maps_android_clustering_Cluster_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterInfoWindowClickListener']/method[@name='onClusterInfoWindowClick' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T>']"
            public unsafe void OnClusterInfoWindowClick(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
            {
                // First call looks the ID up on class_ref, and later calls reuse it.
                if (id_onClusterInfoWindowClick_Lcom_google_maps_android_clustering_Cluster_ == IntPtr.Zero)
                    id_onClusterInfoWindowClick_Lcom_google_maps_android_clustering_Cluster_ = JNIEnv.GetMethodID(class_ref, "onClusterInfoWindowClick", "(Lcom/google/maps/android/clustering/Cluster;)V");
                JValue* __args = stackalloc JValue[1];
                // Passes the cluster's handle directly, or zero for null, without a new local
                // reference.
                __args[0] = new JValue(cluster);
                // Virtual void call on the wrapped Java listener.
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onClusterInfoWindowClick_Lcom_google_maps_android_clustering_Cluster_, __args);
            }

            /// <summary>
            /// Member table for the OnClusterInfoWindowClickListener interface.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener", typeof(IOnClusterInfoWindowClickListenerInvoker));
        }

        // Holds only the cluster. The info-window click returns nothing to Java, so unlike
        // ClusterClickEventArgs there is no Handled flag.
        public class ClusterInfoWindowClickEventArgs : global::System.EventArgs
        {
            global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster;
            /// <summary>
            /// Stores the cluster handed over by the implementor.
            /// </summary>
            public ClusterInfoWindowClickEventArgs(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
            {
                this.cluster = cluster;
            }
            /// <summary>
            /// Read-only access to the cluster whose info window was clicked.
            /// </summary>
            public global::Android.Gms.Maps.Utils.Clustering.ICluster? Cluster
            {
                get
                {
                    return cluster;
                }
            }
        }

        // Java class name registered for this implementor, so Java has a concrete
        // OnClusterInfoWindowClickListener whose calls reach managed code.
        [global::Android.Runtime.Register("mono/com/google/maps/android/clustering/ClusterManager_OnClusterInfoWindowClickList" +
            "enerImplementor")]
        internal sealed class IOnClusterInfoWindowClickListenerImplementor : global::Java.Lang.Object, ClusterManager.IOnClusterInfoWindowClickListener
        {
            /// <summary>
            /// Sender handed to each handler, set to the ClusterManager by its factory.
            /// </summary>
            object sender;

            /// <summary>
            /// Combined handlers of the ClusterInfoWindowClick event, or null when none remain.
            /// </summary>
            public global::System.EventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.ClusterInfoWindowClickEventArgs> Handler;
            /// <summary>
            /// Creates the Java peer through its no-argument constructor unless the object is being
            /// activated from Java.
            /// </summary>
            public unsafe IOnClusterInfoWindowClickListenerImplementor(object sender) :
                base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A nonzero handle means the Java side already exists, so creation is skipped.
                if (Handle != IntPtr.Zero)
                    return;

                // Creates the registered mono/ Java class for this implementor.
                var __r = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);
                // Stored last, so an instance activated from Java keeps a null sender.
                this.sender = sender;
            }

            /// <summary>
            /// Called by Java with the clicked cluster. The args object is built only when a
            /// handler exists, and with none the click is simply ignored.
            /// </summary>
            public void OnClusterInfoWindowClick(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
            {
                var __h = this.Handler;
                // Handler is read once into a local so a concurrent remove cannot null it
                // mid-check.
                if (__h != null)
                    __h(this.sender, new ClusterManager.ClusterInfoWindowClickEventArgs(cluster));
            }

            /// <summary>
            /// Lets RemoveEventHandler decide when to clear the Java listener.
            /// </summary>
            internal static bool __IsEmpty(IOnClusterInfoWindowClickListenerImplementor value) =>
                value.Handler is null;
        }

        // Binds this invoker to the Java OnClusterInfoWindowLongClickListener interface, with no
        // Java wrapper class created for the invoker itself.
        [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowLongClickList" +
            "ener", DoNotGenerateAcw = true)]
        internal class IOnClusterInfoWindowLongClickListenerInvoker : global::Java.Lang.Object, IOnClusterInfoWindowLongClickListener
        {
            /// <summary>
            /// Per-instance global reference to the wrapped object's concrete class.
            /// </summary>
            global::System.IntPtr class_ref;

            /// <summary>
            /// Handle of the OnClusterInfoWindowLongClickListener interface, used by Validate.
            /// </summary>
            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the interface's member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Concrete class of the wrapped object, used as this instance's threshold class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            /// <summary>
            /// Managed type from the interface's member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Returns the managed peer for a long-click listener handle.
            /// </summary>
            public static IOnClusterInfoWindowLongClickListener? GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener>(handle, transfer);
            }

            /// <summary>
            /// Throws InvalidCastException for a handle whose object does not implement the
            /// long-click interface, before any wrapper state exists.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.google.maps.android.clustering.ClusterManager.OnClusterInfoWindowLongClickListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference at most once, then continues the base disposal.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Called with a handle that Validate has already accepted.
            /// </summary>
            public IOnClusterInfoWindowLongClickListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // Turns the object's class into a global reference kept for method lookups, and
                // drops the temporary local reference at once.
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Cache for the native onClusterInfoWindowLongClick delegate of managed
            /// implementations.
            /// </summary>
            static Delegate? cb_onClusterInfoWindowLongClick_Lcom_google_maps_android_clustering_Cluster_;
#pragma warning disable 0169
            /// <summary>
            /// Creates the delegate once and reuses it for every registration.
            /// </summary>
            static Delegate GetOnClusterInfoWindowLongClick_Lcom_google_maps_android_clustering_Cluster_Handler()
            {
                if (cb_onClusterInfoWindowLongClick_Lcom_google_maps_android_clustering_Cluster_ == null)
                    cb_onClusterInfoWindowLongClick_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnClusterInfoWindowLongClick_Lcom_google_maps_android_clustering_Cluster_);
                return cb_onClusterInfoWindowLongClick_Lcom_google_maps_android_clustering_Cluster_;
            }

            /// <summary>
            /// Resolves the managed listener and wraps the cluster, both with DoNotTransfer because
            /// Java keeps those references, then calls the listener.
            /// </summary>
            static void n_OnClusterInfoWindowLongClick_Lcom_google_maps_android_clustering_Cluster_(IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
            {
                global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster>(native_cluster, JniHandleOwnership.DoNotTransfer)!;
                __this.OnClusterInfoWindowLongClick(cluster);
            }
#pragma warning restore 0169

            /// <summary>
            /// Lazily looked-up method ID for onClusterInfoWindowLongClick on the wrapped object's
            /// class.
            /// </summary>
            IntPtr id_onClusterInfoWindowLongClick_Lcom_google_maps_android_clustering_Cluster_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterInfoWindowLongClickListener']/method[@name='onClusterInfoWindowLongClick' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T>']"
            public unsafe void OnClusterInfoWindowLongClick(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
            {
                // Looks the ID up on first call against class_ref.
                if (id_onClusterInfoWindowLongClick_Lcom_google_maps_android_clustering_Cluster_ == IntPtr.Zero)
                    id_onClusterInfoWindowLongClick_Lcom_google_maps_android_clustering_Cluster_ = JNIEnv.GetMethodID(class_ref, "onClusterInfoWindowLongClick", "(Lcom/google/maps/android/clustering/Cluster;)V");
                JValue* __args = stackalloc JValue[1];
                // Passes the cluster's existing handle, or zero for null.
                __args[0] = new JValue(cluster);
                // Void call on the wrapped Java listener.
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onClusterInfoWindowLongClick_Lcom_google_maps_android_clustering_Cluster_, __args);
            }

            /// <summary>
            /// Member table keyed by the long-click interface name.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowLongClickListener", typeof(IOnClusterInfoWindowLongClickListenerInvoker));
        }

        // Carries the cluster to long-click handlers. The Java method returns void, so there is no
        // Handled flag.
        public class ClusterInfoWindowLongClickEventArgs : global::System.EventArgs
        {
            global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster;
            /// <summary>
            /// Stores the cluster given by the implementor.
            /// </summary>
            public ClusterInfoWindowLongClickEventArgs(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
            {
                this.cluster = cluster;
            }
            /// <summary>
            /// Read-only cluster for handlers.
            /// </summary>
            public global::Android.Gms.Maps.Utils.Clustering.ICluster? Cluster
            {
                get
                {
                    return cluster;
                }
            }
        }

        // Registered Java class name for the long-click implementor, giving Java a concrete
        // listener class that calls back into this object.
        [global::Android.Runtime.Register("mono/com/google/maps/android/clustering/ClusterManager_OnClusterInfoWindowLongClickLi" +
            "stenerImplementor")]
        internal sealed class IOnClusterInfoWindowLongClickListenerImplementor : global::Java.Lang.Object, ClusterManager.IOnClusterInfoWindowLongClickListener
        {
            /// <summary>
            /// Sender passed to handlers, set to the ClusterManager.
            /// </summary>
            object sender;

            /// <summary>
            /// Combined ClusterInfoWindowLongClick handlers, or null when there are none.
            /// </summary>
            public global::System.EventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.ClusterInfoWindowLongClickEventArgs> Handler;
            /// <summary>
            /// Creates the Java peer unless the object is being activated from Java.
            /// </summary>
            public unsafe IOnClusterInfoWindowLongClickListenerImplementor(object sender) :
                base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips creation when a handle already exists.
                if (Handle != IntPtr.Zero)
                    return;

                // Creates the Java object for this implementor's registered class with its
                // no-argument constructor.
                var __r = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);
                // Set only on the managed creation path. An instance activated from Java keeps a
                // null sender.
                this.sender = sender;
            }

            /// <summary>
            /// Raises ClusterInfoWindowLongClick with the cluster when at least one handler is
            /// attached, and does nothing otherwise.
            /// </summary>
            public void OnClusterInfoWindowLongClick(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
            {
                var __h = this.Handler;
                // Reads the delegate once so the check and the call use the same value.
                if (__h != null)
                    __h(this.sender, new ClusterManager.ClusterInfoWindowLongClickEventArgs(cluster));
            }

            /// <summary>
            /// True when no long-click handler is attached, which triggers clearing the Java
            /// listener.
            /// </summary>
            internal static bool __IsEmpty(IOnClusterInfoWindowLongClickListenerImplementor value) =>
                value.Handler is null;
        }

        // Binds this invoker to the Java OnClusterItemClickListener interface. It wraps Java
        // listeners that have no managed peer.
        [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener", DoNotGenerateAcw = true)]
        internal class IOnClusterItemClickListenerInvoker : global::Java.Lang.Object, IOnClusterItemClickListener
        {
            /// <summary>
            /// Per-instance global reference to the concrete class of the wrapped item-click
            /// listener.
            /// </summary>
            global::System.IntPtr class_ref;

            /// <summary>
            /// Handle of the OnClusterItemClickListener interface, checked in Validate.
            /// </summary>
            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the item-click interface's member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Concrete class captured in the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            /// <summary>
            /// Managed type recorded for the interface.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Returns the managed peer for an item-click listener handle.
            /// </summary>
            public static IOnClusterItemClickListener? GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener>(handle, transfer);
            }

            /// <summary>
            /// Rejects, with InvalidCastException, a handle whose object is not an
            /// OnClusterItemClickListener.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.google.maps.android.clustering.ClusterManager.OnClusterItemClickListener"));
                return handle;
            }

            /// <summary>
            /// Frees the class reference once and zeroes it before the base disposal runs.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// The handle reaching here has passed Validate.
            /// </summary>
            public IOnClusterItemClickListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // Promotes the object's class to a global reference and deletes the local one
                // right away.
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Cache for the native onClusterItemClick delegate of managed implementations. Its
            /// shape returns a boolean.
            /// </summary>
            static Delegate? cb_onClusterItemClick_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
            /// <summary>
            /// Builds the delegate on first registration.
            /// </summary>
            static Delegate GetOnClusterItemClick_Lcom_google_maps_android_clustering_ClusterItem_Handler()
            {
                if (cb_onClusterItemClick_Lcom_google_maps_android_clustering_ClusterItem_ == null)
                    cb_onClusterItemClick_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_OnClusterItemClick_Lcom_google_maps_android_clustering_ClusterItem_);
                return cb_onClusterItemClick_Lcom_google_maps_android_clustering_ClusterItem_;
            }

            /// <summary>
            /// Resolves the managed listener, looks the item up as a plain Java.Lang.Object (so
            /// null stays null), and returns the listener's bool to Java.
            /// </summary>
            static bool n_OnClusterItemClick_Lcom_google_maps_android_clustering_ClusterItem_(IntPtr jnienv, IntPtr native__this, IntPtr native_item)
            {
                global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Object? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_item, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.OnClusterItemClick(item);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID of onClusterItemClick, zero until first looked up.
            /// </summary>
            IntPtr id_onClusterItemClick_Lcom_google_maps_android_clustering_ClusterItem_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterItemClickListener']/method[@name='onClusterItemClick' and count(parameter)=1 and parameter[1][@type='T']]"
            public unsafe bool OnClusterItemClick(global::Java.Lang.Object? item)
            {
                // Looked up once on class_ref, the wrapped object's own class.
                if (id_onClusterItemClick_Lcom_google_maps_android_clustering_ClusterItem_ == IntPtr.Zero)
                    id_onClusterItemClick_Lcom_google_maps_android_clustering_ClusterItem_ = JNIEnv.GetMethodID(class_ref, "onClusterItemClick", "(Lcom/google/maps/android/clustering/ClusterItem;)Z");
                // Unlike the cluster listeners, the item becomes a new local reference, zero for
                // null, because it is typed as a plain Java.Lang.Object.
                IntPtr native_item = JNIEnv.ToLocalJniHandle(item);
                JValue* __args = stackalloc JValue[1];
                // JValue holds only the raw handle, so the reference made above must outlive the
                // call.
                __args[0] = new JValue(native_item);
                // Virtual boolean call on the wrapped Java listener, whose result is passed back
                // as is.
                bool __ret = JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_onClusterItemClick_Lcom_google_maps_android_clustering_ClusterItem_, __args);
                // Deletes the item's local reference once the call has returned.
                JNIEnv.DeleteLocalRef(native_item);
                return __ret;
            }

            /// <summary>
            /// Member table keyed by the OnClusterItemClickListener interface name.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener", typeof(IOnClusterItemClickListenerInvoker));
        }

        // Carries the clicked item and a Handled flag that the item-click implementor returns to
        // Java.
        public class ClusterItemClickEventArgs : global::System.EventArgs
        {
            bool handled;
            global::Java.Lang.Object? item;
            /// <summary>
            /// Stores both values. The implementor always passes true for handled.
            /// </summary>
            public ClusterItemClickEventArgs(bool handled, global::Java.Lang.Object? item)
            {
                this.handled = handled;
                this.item = item;
            }
            /// <summary>
            /// Shared by every handler in the chain, so the last value written is what Java
            /// receives.
            /// </summary>
            public bool Handled
            {
                get
                {
                    return handled;
                }
                set
                {
                    handled = value;
                }
            }
            /// <summary>
            /// Read-only item, typed as Java.Lang.Object because Java's T is erased.
            /// </summary>
            public global::Java.Lang.Object? Item
            {
                get
                {
                    return item;
                }
            }
        }

        // Registered Java class name for the item-click implementor, so Java can call this managed
        // object as an OnClusterItemClickListener.
        [global::Android.Runtime.Register("mono/com/google/maps/android/clustering/ClusterManager_OnClusterItemClickListenerImp" +
            "lementor")]
        internal sealed class IOnClusterItemClickListenerImplementor : global::Java.Lang.Object, ClusterManager.IOnClusterItemClickListener
        {
            /// <summary>
            /// Sender passed to handlers, the ClusterManager that created this implementor.
            /// </summary>
            object sender;

            /// <summary>
            /// Combined ClusterItemClick handlers. A null value marks the implementor as empty.
            /// </summary>
            public global::System.EventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.ClusterItemClickEventArgs> Handler;
            /// <summary>
            /// Creates the Java peer unless the object is already being activated from Java.
            /// </summary>
            public unsafe IOnClusterItemClickListenerImplementor(object sender) :
                base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // An existing handle means Java created this object, so creation is skipped.
                if (Handle != IntPtr.Zero)
                    return;

                // Creates the registered mono/ class through its no-argument constructor.
                var __r = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);
                // Assigned only on the managed creation path.
                this.sender = sender;
            }

            /// <summary>
            /// Called from Java with the clicked item. The local copy of Handler keeps the null
            /// check and the call consistent under a concurrent remove.
            /// </summary>
            public bool OnClusterItemClick(global::Java.Lang.Object? item)
            {
                var __h = this.Handler;
                // No handlers means Java gets false.
                if (__h == null)
                    return default;

                // Handled starts true. Example: one handler that leaves it alone returns true, and
                // one that sets it to false returns false.
                var __e = new ClusterManager.ClusterItemClickEventArgs(true, item);
                __h(this.sender, __e);

                // Returns whatever Handled holds after all handlers have run.
                return __e.Handled;
            }

            /// <summary>
            /// Used by RemoveEventHandler to clear the Java item-click listener when no handlers
            /// remain.
            /// </summary>
            internal static bool __IsEmpty(IOnClusterItemClickListenerImplementor value) =>
                value.Handler is null;
        }

        // Binds this invoker to the Java OnClusterItemInfoWindowClickListener interface.
        [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListe" +
            "ner", DoNotGenerateAcw = true)]
        internal class IOnClusterItemInfoWindowClickListenerInvoker : global::Java.Lang.Object, IOnClusterItemInfoWindowClickListener
        {
            /// <summary>
            /// Per-instance global reference to the wrapped listener's concrete class.
            /// </summary>
            global::System.IntPtr class_ref;

            /// <summary>
            /// Handle of the item info-window click interface, checked in Validate.
            /// </summary>
            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the interface's member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// The concrete class captured per instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            /// <summary>
            /// Managed type from the interface's member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Returns the managed peer for an item info-window listener handle.
            /// </summary>
            public static IOnClusterItemInfoWindowClickListener? GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener>(handle, transfer);
            }

            /// <summary>
            /// Throws InvalidCastException, naming both types, for a handle that does not implement
            /// this interface.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.google.maps.android.clustering.ClusterManager.OnClusterItemInfoWindowClickListener"));
                return handle;
            }

            /// <summary>
            /// Releases the class reference a single time, then runs the base disposal.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Called with a handle that has already been validated.
            /// </summary>
            public IOnClusterItemInfoWindowClickListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // Keeps the object's class as a global reference and releases the local one at
                // once.
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Cache for the native onClusterItemInfoWindowClick delegate of managed
            /// implementations.
            /// </summary>
            static Delegate? cb_onClusterItemInfoWindowClick_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
            /// <summary>
            /// Creates the delegate once; its shape has one reference argument and no result.
            /// </summary>
            static Delegate GetOnClusterItemInfoWindowClick_Lcom_google_maps_android_clustering_ClusterItem_Handler()
            {
                if (cb_onClusterItemInfoWindowClick_Lcom_google_maps_android_clustering_ClusterItem_ == null)
                    cb_onClusterItemInfoWindowClick_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnClusterItemInfoWindowClick_Lcom_google_maps_android_clustering_ClusterItem_);
                return cb_onClusterItemInfoWindowClick_Lcom_google_maps_android_clustering_ClusterItem_;
            }

            /// <summary>
            /// Resolves the managed listener and the item, without taking over Java's references,
            /// and calls the listener.
            /// </summary>
            static void n_OnClusterItemInfoWindowClick_Lcom_google_maps_android_clustering_ClusterItem_(IntPtr jnienv, IntPtr native__this, IntPtr native_item)
            {
                global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Object? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_item, JniHandleOwnership.DoNotTransfer);
                __this.OnClusterItemInfoWindowClick(item);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID of onClusterItemInfoWindowClick, looked up lazily.
            /// </summary>
            IntPtr id_onClusterItemInfoWindowClick_Lcom_google_maps_android_clustering_ClusterItem_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterItemInfoWindowClickListener']/method[@name='onClusterItemInfoWindowClick' and count(parameter)=1 and parameter[1][@type='T']]"
            public unsafe void OnClusterItemInfoWindowClick(global::Java.Lang.Object? item)
            {
                // First call fetches the ID from class_ref, and later calls reuse it.
                if (id_onClusterItemInfoWindowClick_Lcom_google_maps_android_clustering_ClusterItem_ == IntPtr.Zero)
                    id_onClusterItemInfoWindowClick_Lcom_google_maps_android_clustering_ClusterItem_ = JNIEnv.GetMethodID(class_ref, "onClusterItemInfoWindowClick", "(Lcom/google/maps/android/clustering/ClusterItem;)V");
                // Makes a local reference for the item, or zero for null.
                IntPtr native_item = JNIEnv.ToLocalJniHandle(item);
                JValue* __args = stackalloc JValue[1];
                // JValue carries the raw handle created above.
                __args[0] = new JValue(native_item);
                // Void call on the wrapped Java listener.
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onClusterItemInfoWindowClick_Lcom_google_maps_android_clustering_ClusterItem_, __args);
                // Frees the item's local reference after the call.
                JNIEnv.DeleteLocalRef(native_item);
            }

            /// <summary>
            /// Member table keyed by the item info-window click interface.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener", typeof(IOnClusterItemInfoWindowClickListenerInvoker));
        }

        // Carries the item to info-window click handlers. There is no Handled flag because the
        // Java method returns void.
        public class ClusterItemInfoWindowClickEventArgs : global::System.EventArgs
        {
            global::Java.Lang.Object? item;
            /// <summary>
            /// Stores the item handed over by the implementor.
            /// </summary>
            public ClusterItemInfoWindowClickEventArgs(global::Java.Lang.Object? item)
            {
                this.item = item;
            }
            /// <summary>
            /// Read-only item, typed as Java.Lang.Object.
            /// </summary>
            public global::Java.Lang.Object? Item
            {
                get
                {
                    return item;
                }
            }
        }

        // Registered Java class name for this implementor, giving Java a concrete item info-window
        // click listener.
        [global::Android.Runtime.Register("mono/com/google/maps/android/clustering/ClusterManager_OnClusterItemInfoWindowClickL" +
            "istenerImplementor")]
        internal sealed class IOnClusterItemInfoWindowClickListenerImplementor : global::Java.Lang.Object, ClusterManager.IOnClusterItemInfoWindowClickListener
        {
            /// <summary>
            /// Sender passed to handlers, set to the ClusterManager.
            /// </summary>
            object sender;

            /// <summary>
            /// Combined ClusterItemInfoWindowClick handlers, or null when empty.
            /// </summary>
            public global::System.EventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.ClusterItemInfoWindowClickEventArgs> Handler;
            /// <summary>
            /// Creates the Java peer unless Java has already created it.
            /// </summary>
            public unsafe IOnClusterItemInfoWindowClickListenerImplementor(object sender) :
                base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips creation when the runtime already attached a handle.
                if (Handle != IntPtr.Zero)
                    return;

                // Creates the Java object for the registered implementor class.
                var __r = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);
                // Stored after creation. An instance activated from Java leaves it null.
                this.sender = sender;
            }

            /// <summary>
            /// Raises ClusterItemInfoWindowClick with the item when handlers exist, and otherwise
            /// returns without doing anything.
            /// </summary>
            public void OnClusterItemInfoWindowClick(global::Java.Lang.Object? item)
            {
                var __h = this.Handler;
                // Handler is read once so the check and the call agree.
                if (__h != null)
                    __h(this.sender, new ClusterManager.ClusterItemInfoWindowClickEventArgs(item));
            }

            /// <summary>
            /// True when no handler remains, which leads to a null Java listener.
            /// </summary>
            internal static bool __IsEmpty(IOnClusterItemInfoWindowClickListenerImplementor value) =>
                value.Handler is null;
        }

        // Binds this invoker to the Java OnClusterItemInfoWindowLongClickListener interface.
        [global::Android.Runtime.Register("com/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowLongClickL" +
            "istener", DoNotGenerateAcw = true)]
        internal class IOnClusterItemInfoWindowLongClickListenerInvoker : global::Java.Lang.Object, IOnClusterItemInfoWindowLongClickListener
        {
            /// <summary>
            /// Per-instance global reference to the concrete class of the wrapped listener.
            /// </summary>
            global::System.IntPtr class_ref;

            /// <summary>
            /// Handle of the item info-window long-click interface, used by Validate.
            /// </summary>
            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the interface's member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Concrete class captured in the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            /// <summary>
            /// Managed type recorded for the interface.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Returns the managed peer for an item long-click listener handle.
            /// </summary>
            public static IOnClusterItemInfoWindowLongClickListener? GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener>(handle, transfer);
            }

            /// <summary>
            /// Refuses, with InvalidCastException, a handle whose object does not implement the
            /// long-click interface.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.google.maps.android.clustering.ClusterManager.OnClusterItemInfoWindowLongClickListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the class reference once and zeroes it, then runs the base disposal.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Receives a handle already accepted by Validate.
            /// </summary>
            public IOnClusterItemInfoWindowLongClickListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // Promotes the object's class to a global reference for method lookups and deletes
                // the temporary local one.
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Cache for the native onClusterItemInfoWindowLongClick delegate of managed
            /// implementations.
            /// </summary>
            static Delegate? cb_onClusterItemInfoWindowLongClick_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
            /// <summary>
            /// Builds the delegate on first registration and returns the cached one afterwards.
            /// </summary>
            static Delegate GetOnClusterItemInfoWindowLongClick_Lcom_google_maps_android_clustering_ClusterItem_Handler()
            {
                if (cb_onClusterItemInfoWindowLongClick_Lcom_google_maps_android_clustering_ClusterItem_ == null)
                    cb_onClusterItemInfoWindowLongClick_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnClusterItemInfoWindowLongClick_Lcom_google_maps_android_clustering_ClusterItem_);
                return cb_onClusterItemInfoWindowLongClick_Lcom_google_maps_android_clustering_ClusterItem_;
            }

            /// <summary>
            /// Resolves the managed listener and the item as a nullable Java.Lang.Object, then
            /// calls the listener. No value goes back to Java.
            /// </summary>
            static void n_OnClusterItemInfoWindowLongClick_Lcom_google_maps_android_clustering_ClusterItem_(IntPtr jnienv, IntPtr native__this, IntPtr native_item)
            {
                global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Object? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_item, JniHandleOwnership.DoNotTransfer);
                __this.OnClusterItemInfoWindowLongClick(item);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID of onClusterItemInfoWindowLongClick, zero until first use.
            /// </summary>
            IntPtr id_onClusterItemInfoWindowLongClick_Lcom_google_maps_android_clustering_ClusterItem_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering']/class[@name='ClusterManager']/interface[@name='ClusterManager.OnClusterItemInfoWindowLongClickListener']/method[@name='onClusterItemInfoWindowLongClick' and count(parameter)=1 and parameter[1][@type='T']]"
            public unsafe void OnClusterItemInfoWindowLongClick(global::Java.Lang.Object? item)
            {
                // Looked up on class_ref the first time and reused afterwards.
                if (id_onClusterItemInfoWindowLongClick_Lcom_google_maps_android_clustering_ClusterItem_ == IntPtr.Zero)
                    id_onClusterItemInfoWindowLongClick_Lcom_google_maps_android_clustering_ClusterItem_ = JNIEnv.GetMethodID(class_ref, "onClusterItemInfoWindowLongClick", "(Lcom/google/maps/android/clustering/ClusterItem;)V");
                // New local reference for the item, or zero for null, owned by this method.
                IntPtr native_item = JNIEnv.ToLocalJniHandle(item);
                JValue* __args = stackalloc JValue[1];
                // The JValue carries that raw handle into the call.
                __args[0] = new JValue(native_item);
                // Void call on the wrapped Java listener.
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onClusterItemInfoWindowLongClick_Lcom_google_maps_android_clustering_ClusterItem_, __args);
                // Deletes the item's local reference after Java returns.
                JNIEnv.DeleteLocalRef(native_item);
            }

            /// <summary>
            /// Member table keyed by the item info-window long-click interface name.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowLongClickListener", typeof(IOnClusterItemInfoWindowLongClickListenerInvoker));
        }

        // Carries the item to long-click handlers. With a void Java method there is nothing for
        // handlers to return.
        public class ClusterItemInfoWindowLongClickEventArgs : global::System.EventArgs
        {
            global::Java.Lang.Object? item;
            /// <summary>
            /// Stores the item from the implementor.
            /// </summary>
            public ClusterItemInfoWindowLongClickEventArgs(global::Java.Lang.Object? item)
            {
                this.item = item;
            }
            /// <summary>
            /// Read-only item, typed as Java.Lang.Object.
            /// </summary>
            public global::Java.Lang.Object? Item
            {
                get
                {
                    return item;
                }
            }
        }

        // Registered Java class name for the item long-click implementor, so Java can call this
        // object as its listener.
        [global::Android.Runtime.Register("mono/com/google/maps/android/clustering/ClusterManager_OnClusterItemInfoWindowLongCl" +
            "ickListenerImplementor")]
        internal sealed class IOnClusterItemInfoWindowLongClickListenerImplementor : global::Java.Lang.Object, ClusterManager.IOnClusterItemInfoWindowLongClickListener
        {
            /// <summary>
            /// Sender passed to handlers, the ClusterManager from the factory.
            /// </summary>
            object sender;

            /// <summary>
            /// Combined ClusterItemInfoWindowLongClick handlers, or null when none are attached.
            /// </summary>
            public global::System.EventHandler<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.ClusterItemInfoWindowLongClickEventArgs> Handler;
            /// <summary>
            /// Creates the Java peer unless the object is being activated from Java.
            /// </summary>
            public unsafe IOnClusterItemInfoWindowLongClickListenerImplementor(object sender) :
                base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // An existing handle means creation already happened on the Java side.
                if (Handle != IntPtr.Zero)
                    return;

                // Creates the Java object for this implementor's registered class.
                var __r = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);
                // Assigned only when the managed side created the object.
                this.sender = sender;
            }

            /// <summary>
            /// Raises ClusterItemInfoWindowLongClick with the item when at least one handler is
            /// attached.
            /// </summary>
            public void OnClusterItemInfoWindowLongClick(global::Java.Lang.Object? item)
            {
                var __h = this.Handler;
                // Handler is copied once so a concurrent remove cannot null it between the check
                // and the call.
                if (__h != null)
                    __h(this.sender, new ClusterManager.ClusterItemInfoWindowLongClickEventArgs(item));
            }

            /// <summary>
            /// True when no long-click handler remains. RemoveEventHandler then clears the Java
            /// listener.
            /// </summary>
            internal static bool __IsEmpty(IOnClusterItemInfoWindowLongClickListenerImplementor value) =>
                value.Handler is null;
        }
    }
}
