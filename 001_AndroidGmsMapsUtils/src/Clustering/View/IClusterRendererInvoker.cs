/*
 * Wraps a Java ClusterRenderer (for example the one ClusterManager.Renderer returns) so managed code
 * can use it as IClusterRenderer, and carries the handlers that IClusterRenderer's [Register]
 * connectors name. Same pattern as IAlgorithmInvoker.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Clustering.View
{
    /// <summary>
    /// Register maps this invoker to the Java ClusterRenderer interface. DoNotGenerateAcw: no Java
    /// callable wrapper is generated, because the type only wraps renderers that already exist in
    /// Java, such as the one ClusterManager.Renderer returns.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/clustering/view/ClusterRenderer", DoNotGenerateAcw=true)]
    internal class IClusterRendererInvoker : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer {

        /// <summary>
        /// Interface class handle from _members, used only by Validate to test incoming handles.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Global reference to the wrapped renderer's concrete class. Each setter and callback ID
        /// in this class is resolved against it on first use. Dispose frees it and sets it to
        /// IntPtr.Zero.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns the managed IClusterRenderer for a JNI handle. transfer decides whether the
        /// result owns the caller's reference.
        /// </summary>
        public static global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Rejects any handle whose class doesn't implement ClusterRenderer with
            // InvalidCastException, before the base constructor takes the handle.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.clustering.view.ClusterRenderer"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Frees the class reference once, then zeroes it so a repeated Dispose does nothing
            // here. The object handle itself is left to base.Dispose.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IClusterRendererInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The local class reference from GetObjectClass would die with the current JNI frame.
            // It is promoted to a global reference and the local one deleted right away.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Delegate for n_OnAdd. It is built on the first handler request and then shared by every
        /// instance of this type.
        /// </summary>
        static Delegate? cb_onAdd;
#pragma warning disable 0169
        /// <summary>
        /// Handler that IClusterRenderer's connector names for onAdd. It returns the same cached
        /// delegate each time.
        /// </summary>
        static Delegate GetOnAddHandler ()
        {
            if (cb_onAdd == null)
                cb_onAdd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAdd);
            return cb_onAdd;
        }

        /// <summary>
        /// Java calls this on a managed renderer. The this-reference is only borrowed
        /// (DoNotTransfer), and the call goes to the managed OnAdd.
        /// </summary>
        static void n_OnAdd (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnAdd ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for onAdd on this renderer's class. It is zero until the first OnAdd call.
        /// </summary>
        IntPtr id_onAdd;
        public void OnAdd ()
        {
            if (id_onAdd == IntPtr.Zero)
                id_onAdd = JNIEnv.GetMethodID (class_ref, "onAdd", "()V");
            // The "()V" signature takes no arguments, so no JValue array is built.
            JNIEnv.CallVoidMethod (Handle, id_onAdd);
        }

        static Delegate? cb_onClustersChanged_Ljava_util_Set_;
#pragma warning disable 0169
        /// <summary>
        /// Cached-delegate handler for onClustersChanged. The delegate type takes one object
        /// argument and returns void (_JniMarshal_PPL_V).
        /// </summary>
        static Delegate GetOnClustersChanged_Ljava_util_Set_Handler ()
        {
            if (cb_onClustersChanged_Ljava_util_Set_ == null)
                cb_onClustersChanged_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClustersChanged_Ljava_util_Set_);
            return cb_onClustersChanged_Ljava_util_Set_;
        }

        /// <summary>
        /// Java passes the set of clusters as a reference it still owns. JavaSet.FromJniHandle
        /// wraps it with DoNotTransfer, so the set reference isn't freed here.
        /// </summary>
        static void n_OnClustersChanged_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clusters)
        {
            global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.ICollection? clusters = JavaSet.FromJniHandle (native_clusters, JniHandleOwnership.DoNotTransfer);
            __this.OnClustersChanged (clusters);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for onClustersChanged(Set). The "(Ljava/util/Set;)V" signature must match the
        /// Java method exactly, or GetMethodID finds nothing.
        /// </summary>
        IntPtr id_onClustersChanged_Ljava_util_Set_;
        public unsafe void OnClustersChanged (global::System.Collections.ICollection? clusters)
        {
            if (id_onClustersChanged_Ljava_util_Set_ == IntPtr.Zero)
                id_onClustersChanged_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "onClustersChanged", "(Ljava/util/Set;)V");
            // Converts the managed collection into a Java Set and gets a local reference that this
            // method owns.
            IntPtr native_clusters = JavaSet.ToLocalJniHandle (clusters);
            // One argument, so a one-element JValue array is allocated on the stack. It lives only
            // for this call.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_clusters);
            JNIEnv.CallVoidMethod (Handle, id_onClustersChanged_Ljava_util_Set_, __args);
            // The set's local reference is freed only after the call returns. Freeing it earlier
            // would hand Java a dead reference; not freeing it would leave a local reference in
            // the current frame on every call.
            JNIEnv.DeleteLocalRef (native_clusters);
        }

        /// <summary>
        /// Delegate for n_OnRemove, created once and reused.
        /// </summary>
        static Delegate? cb_onRemove;
#pragma warning disable 0169
        static Delegate GetOnRemoveHandler ()
        {
            if (cb_onRemove == null)
                cb_onRemove = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRemove);
            return cb_onRemove;
        }

        /// <summary>
        /// Entry point for Java calling onRemove on a managed renderer. It borrows the
        /// this-reference and calls the managed OnRemove.
        /// </summary>
        static void n_OnRemove (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnRemove ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for onRemove. Like every ID here, it is per instance, because each instance
        /// may wrap a different concrete class.
        /// </summary>
        IntPtr id_onRemove;
        public void OnRemove ()
        {
            if (id_onRemove == IntPtr.Zero)
                id_onRemove = JNIEnv.GetMethodID (class_ref, "onRemove", "()V");
            // onRemove takes no arguments and returns nothing, so this is a bare void call.
            JNIEnv.CallVoidMethod (Handle, id_onRemove);
        }

        /// <summary>
        /// Delegate for n_SetAnimation_Z. The _Z suffix matches the Java boolean parameter in the
        /// signature.
        /// </summary>
        static Delegate? cb_setAnimation_Z;
#pragma warning disable 0169
        static Delegate GetSetAnimation_ZHandler ()
        {
            if (cb_setAnimation_Z == null)
                cb_setAnimation_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAnimation_Z);
            return cb_setAnimation_Z;
        }

        /// <summary>
        /// Java calls this with a boolean that arrives as a C# bool. It is passed straight to the
        /// managed SetAnimation.
        /// </summary>
        static void n_SetAnimation_Z (IntPtr jnienv, IntPtr native__this, bool animate)
        {
            global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetAnimation (animate);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setAnimation(boolean), looked up with the "(Z)V" signature on first use.
        /// </summary>
        IntPtr id_setAnimation_Z;
        public unsafe void SetAnimation (bool animate)
        {
            if (id_setAnimation_Z == IntPtr.Zero)
                id_setAnimation_Z = JNIEnv.GetMethodID (class_ref, "setAnimation", "(Z)V");
            JValue* __args = stackalloc JValue [1];
            // The flag goes in as a single JValue. No reference is created, so nothing needs
            // freeing after the call.
            __args [0] = new JValue (animate);
            JNIEnv.CallVoidMethod (Handle, id_setAnimation_Z, __args);
        }

        /// <summary>
        /// Delegate for n_SetAnimationDuration_J. J is the JNI code for a Java long.
        /// </summary>
        static Delegate? cb_setAnimationDuration_J;
#pragma warning disable 0169
        static Delegate GetSetAnimationDuration_JHandler ()
        {
            if (cb_setAnimationDuration_J == null)
                cb_setAnimationDuration_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetAnimationDuration_J);
            return cb_setAnimationDuration_J;
        }

        /// <summary>
        /// The duration comes from Java as a long and is passed unchanged to the managed
        /// SetAnimationDuration.
        /// </summary>
        static void n_SetAnimationDuration_J (IntPtr jnienv, IntPtr native__this, long animationDurationMs)
        {
            global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetAnimationDuration (animationDurationMs);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setAnimationDuration(long), resolved against this renderer's class on
        /// first use.
        /// </summary>
        IntPtr id_setAnimationDuration_J;
        public unsafe void SetAnimationDuration (long animationDurationMs)
        {
            if (id_setAnimationDuration_J == IntPtr.Zero)
                id_setAnimationDuration_J = JNIEnv.GetMethodID (class_ref, "setAnimationDuration", "(J)V");
            JValue* __args = stackalloc JValue [1];
            // The long value goes into the JValue array as is; for example, 300 reaches Java as
            // the long 300.
            __args [0] = new JValue (animationDurationMs);
            JNIEnv.CallVoidMethod (Handle, id_setAnimationDuration_J, __args);
        }

        /// <summary>
        /// Delegate for the cluster-click setter handler. It is created lazily, like the other
        /// callback fields.
        /// </summary>
        static Delegate? cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
#pragma warning disable 0169
        /// <summary>
        /// Handler that the connector for setOnClusterClickListener names. It hands back the cached
        /// delegate for n_SetOnClusterClickListener.
        /// </summary>
        static Delegate GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler ()
        {
            if (cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ == null)
                cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_);
            return cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
        }

        /// <summary>
        /// Java passes a ClusterManager.OnClusterClickListener. Both this and the listener
        /// reference stay with the caller, so both lookups use DoNotTransfer.
        /// </summary>
        static void n_SetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterClickListener (listener);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setOnClusterClickListener. The "$" in the signature is how JNI names
        /// OnClusterClickListener, the interface nested in ClusterManager.
        /// </summary>
        IntPtr id_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
        public unsafe void SetOnClusterClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener listener)
        {
            if (id_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ == IntPtr.Zero)
                id_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V");
            JValue* __args = stackalloc JValue [1];
            // The JValue carries the listener's existing handle. No new local reference is made,
            // so nothing is deleted after the call.
            __args [0] = new JValue (listener);
            JNIEnv.CallVoidMethod (Handle, id_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the cluster info-window click setter.
        /// </summary>
        static Delegate? cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
#pragma warning disable 0169
        static Delegate GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler ()
        {
            if (cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ == null)
                cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_);
            return cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
        }

        /// <summary>
        /// Java sets an info-window click listener on a managed renderer. The listener handle is
        /// turned into its managed IOnClusterInfoWindowClickListener before the managed setter is
        /// called.
        /// </summary>
        static void n_SetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterInfoWindowClickListener (listener);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setOnClusterInfoWindowClickListener, resolved on first use against
        /// class_ref.
        /// </summary>
        IntPtr id_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
        public unsafe void SetOnClusterInfoWindowClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener listener)
        {
            if (id_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ == IntPtr.Zero)
                id_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener;)V");
            JValue* __args = stackalloc JValue [1];
            // Passes the listener by its current handle, then makes the void call through the
            // cached ID.
            __args [0] = new JValue (listener);
            JNIEnv.CallVoidMethod (Handle, id_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the cluster info-window long-click setter.
        /// </summary>
        static Delegate? cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_;
#pragma warning disable 0169
        static Delegate GetSetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_Handler ()
        {
            if (cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_ == null)
                cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_);
            return cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_;
        }

        /// <summary>
        /// Same path as the other listener callbacks: borrow both references, look up the managed
        /// objects, then forward the call.
        /// </summary>
        static void n_SetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterInfoWindowLongClickListener (listener);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setOnClusterInfoWindowLongClickListener. Its signature names the nested
        /// ClusterManager$OnClusterInfoWindowLongClickListener.
        /// </summary>
        IntPtr id_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_;
        public unsafe void SetOnClusterInfoWindowLongClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener listener)
        {
            if (id_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_ == IntPtr.Zero)
                id_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterInfoWindowLongClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowLongClickListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (listener);
            // One-argument void call; the listener handle is neither duplicated nor freed here.
            JNIEnv.CallVoidMethod (Handle, id_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_, __args);
        }

        /// <summary>
        /// Delegate for the item-click setter callback. Java reaches it when it sets an item-click
        /// listener on a managed renderer.
        /// </summary>
        static Delegate? cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
#pragma warning disable 0169
        static Delegate GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler ()
        {
            if (cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ == null)
                cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_);
            return cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
        }

        /// <summary>
        /// Converts the OnClusterItemClickListener handle from Java to its managed form without
        /// taking ownership, then forwards the call to the managed renderer.
        /// </summary>
        static void n_SetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterItemClickListener (listener);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setOnClusterItemClickListener, zero until the first call on this instance.
        /// </summary>
        IntPtr id_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
        public unsafe void SetOnClusterItemClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener listener)
        {
            if (id_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ == IntPtr.Zero)
                id_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterItemClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (listener);
            // Calls the Java setter with the listener's handle as its only argument.
            JNIEnv.CallVoidMethod (Handle, id_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the item info-window click setter.
        /// </summary>
        static Delegate? cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
#pragma warning disable 0169
        static Delegate GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler ()
        {
            if (cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ == null)
                cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_);
            return cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
        }

        /// <summary>
        /// Borrows the renderer and listener references from Java, then calls the managed
        /// SetOnClusterItemInfoWindowClickListener.
        /// </summary>
        static void n_SetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterItemInfoWindowClickListener (listener);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setOnClusterItemInfoWindowClickListener. The signature uses the nested
        /// ClusterManager$OnClusterItemInfoWindowClickListener name.
        /// </summary>
        IntPtr id_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
        public unsafe void SetOnClusterItemInfoWindowClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener listener)
        {
            if (id_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ == IntPtr.Zero)
                id_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterItemInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (listener);
            // Void call passing only the listener handle through the stack-allocated argument.
            JNIEnv.CallVoidMethod (Handle, id_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the item info-window long-click setter, the last of the listener
        /// callbacks.
        /// </summary>
        static Delegate? cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_;
#pragma warning disable 0169
        static Delegate GetSetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_Handler ()
        {
            if (cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_ == null)
                cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_);
            return cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_;
        }

        /// <summary>
        /// Borrows both references, obtains the managed IOnClusterItemInfoWindowLongClickListener,
        /// and forwards it to the managed renderer.
        /// </summary>
        static void n_SetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterItemInfoWindowLongClickListener (listener);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setOnClusterItemInfoWindowLongClickListener, resolved against this
        /// renderer's concrete class.
        /// </summary>
        IntPtr id_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_;
        public unsafe void SetOnClusterItemInfoWindowLongClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener listener)
        {
            if (id_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_ == IntPtr.Zero)
                id_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnClusterItemInfoWindowLongClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowLongClickListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (listener);
            // Passes the listener handle and calls the Java setter. The renderer keeps whatever
            // reference it needs on the Java side.
            JNIEnv.CallVoidMethod (Handle, id_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_, __args);
        }

        /// <summary>
        /// Static peer members binding the ClusterRenderer JNI name to this invoker.
        /// java_class_ref, JniPeerMembers and ThresholdType read from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/clustering/view/ClusterRenderer", typeof (IClusterRendererInvoker));

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Returns this instance's concrete class reference, not the ClusterRenderer interface
            // class.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // The managed type recorded in _members, which is IClusterRendererInvoker.
            get { return _members.ManagedPeerType; }
        }
    }
}
