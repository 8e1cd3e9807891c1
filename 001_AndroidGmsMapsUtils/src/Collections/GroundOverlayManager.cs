/*
 * Exposes the Java GroundOverlayManager and its nested Collection class to managed code by
 * marshalling each call across JNI. Each bound member packs its arguments into JniArgumentValue
 * slots, invokes the Java method through the type's static _members table using a
 * name-and-signature id, and wraps any returned Java reference in a managed peer. For each
 * overridable member, a cached delegate points at a static n_ callback. The runtime can register
 * that callback so Java calls on a managed subclass reach the managed override. A Collection is
 * built from the manager passed to its constructor, and NewCollection returns one from the Java
 * side. The manager also implements the map's ground overlay click listener interface and forwards
 * OnGroundOverlayClick to Java.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Collections;

// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager']"
[global::Android.Runtime.Register("com/google/maps/android/collections/GroundOverlayManager", DoNotGenerateAcw = true)]
public class GroundOverlayManager : global::Java.Lang.Object, global::Android.Gms.Maps.GoogleMap.IOnGroundOverlayClickListener
{	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager.Collection']"
	[global::Android.Runtime.Register("com/google/maps/android/collections/GroundOverlayManager$Collection", DoNotGenerateAcw = true)]
	public class Collection : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI handle of the Java class for GroundOverlayManager$Collection, read from this type's
		/// own _members table; it hides the inherited class_ref so code in this class gets the
		/// nested class, not the base one.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared _members table to the Java.Lang.Object base, which uses it to resolve
		/// class and method ids for this wrapper type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type this wrapper
		/// binds, so the base object can tell a plain wrapper apart from a managed subclass of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as a Collection returned from Java. The
		/// transfer argument decides whether this wrapper takes over the JNI reference or leaves it
		/// with the caller.
		/// </summary>
		protected Collection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per bound class, keyed by the JNI class name. Method lookups use the __id
		/// strings below, so each string must match the Java method's name and signature exactly,
		/// or the lookup fails at runtime.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/google/maps/android/collections/GroundOverlayManager$Collection", typeof (GroundOverlayManager.Collection));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager.Collection']/constructor[@name='GroundOverlayManager.Collection' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.collections.GroundOverlayManager']]"
		[Register (".ctor", "(Lcom/google/maps/android/collections/GroundOverlayManager;)V", "")]
		public unsafe Collection (global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager __self)
			: base (((global::System.IntPtr) 0), global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Collection is a Java inner class, so its constructor takes the outer manager as its
			// argument. For Collection itself the declaring type is GroundOverlayManager, which
			// yields the same signature as the Register attribute above.
			string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (((object) this).GetType ().DeclaringType) + ";)V";

			// A non-zero handle means a Java peer already exists for this object, so no second
			// Java instance is created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				// One slot for the single Java parameter; a null manager is sent as IntPtr.Zero,
				// which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((__self == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
				// StartCreateInstance allocates the Java object and SetHandle makes this wrapper
				// own the returned local reference. FinishCreateInstance then runs the Java
				// constructor on that handle, so SetHandle must come before it.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the manager wrapper alive, and so its Java reference valid, until the JNI
				// calls above have used its raw handle.
				global::System.GC.KeepAlive (__self);
			}
		}

		/// <summary>
		/// Holds the delegate for the getGroundOverlays connector named in the Register attribute;
		/// it stays null until the handler is first requested.
		/// </summary>
		static Delegate cb_getGroundOverlays;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the same instance afterwards. The
		/// runtime uses it to route Java calls to getGroundOverlays into n_GetGroundOverlays.
		/// </summary>
		static Delegate GetGetGroundOverlaysHandler ()
		{
			if (cb_getGroundOverlays == null)
				cb_getGroundOverlays = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroundOverlays);
			return cb_getGroundOverlays;
		}

		/// <summary>
		/// Java entry point for getGroundOverlays. It finds the managed peer for native__this
		/// without taking the caller's reference, then reads the GroundOverlays property, which may
		/// be overridden.
		/// </summary>
		static IntPtr n_GetGroundOverlays (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed collection into a new local JNI reference, which becomes the
			// return value of the Java call.
			return global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.GroundOverlay>.ToLocalJniHandle (__this.GroundOverlays);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read calls Java again. The result is wrapped as an ICollection over the returned
		/// Java collection, and the wrapper takes ownership of the local reference.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.GroundOverlay> GroundOverlays {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager.Collection']/method[@name='getGroundOverlays' and count(parameter)=0]"
			[Register ("getGroundOverlays", "()Ljava/util/Collection;", "GetGetGroundOverlaysHandler")]
			get {
				// The id joins the Java method name and its JNI signature with a dot; _members
				// resolves and caches the method id under this key.
				const string __id = "getGroundOverlays.()Ljava/util/Collection;";
				try {
					// A null argument pointer is fine here because the Java method takes no
					// parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.GroundOverlay>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_addAll_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetAddAll_Ljava_util_Collection_Handler ()
		{
			if (cb_addAll_Ljava_util_Collection_ == null)
				cb_addAll_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddAll_Ljava_util_Collection_);
			return cb_addAll_Ljava_util_Collection_;
		}

		/// <summary>
		/// Java entry point for one-argument addAll. It views the incoming Java collection as an
		/// ICollection of GroundOverlayOptions without taking its reference, then calls AddAll so
		/// an override sees managed items.
		/// </summary>
		static void n_AddAll_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_opts)
		{
			global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.GroundOverlayOptions>? opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.GroundOverlayOptions>.FromJniHandle (native_opts, JniHandleOwnership.DoNotTransfer);
			__this.AddAll (opts!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager.Collection']/method[@name='addAll' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[Register ("addAll", "(Ljava/util/Collection;)V", "GetAddAll_Ljava_util_Collection_Handler")]
		public virtual unsafe void AddAll (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.GroundOverlayOptions> opts)
		{
			const string __id = "addAll.(Ljava/util/Collection;)V";
			// Produces a local JNI reference to a Java collection holding the options. The finally
			// block deletes it even if the Java call throws, so repeated calls do not pile up
			// local references.
			var native_opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.GroundOverlayOptions>.ToLocalJniHandle (opts);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_opts);
				// Virtual dispatch applies only when the runtime type is this class. For a managed
				// subclass the Java method is called non-virtually, so a base call from an
				// override does not loop back through n_AddAll.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_opts);
				// Keeps the managed options collection alive until the native handle made from it
				// has been used.
				global::System.GC.KeepAlive (opts);
			}
		}

		static Delegate cb_addAll_Ljava_util_Collection_Z;
#pragma warning disable 0169
		static Delegate GetAddAll_Ljava_util_Collection_ZHandler ()
		{
			if (cb_addAll_Ljava_util_Collection_Z == null)
				cb_addAll_Ljava_util_Collection_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_AddAll_Ljava_util_Collection_Z);
			return cb_addAll_Ljava_util_Collection_Z;
		}

		/// <summary>
		/// Same as the one-argument callback, plus the defaultVisible flag, which is passed through
		/// unchanged.
		/// </summary>
		static void n_AddAll_Ljava_util_Collection_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_opts, bool defaultVisible)
		{
			global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.GroundOverlayOptions>? opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.GroundOverlayOptions>.FromJniHandle (native_opts, JniHandleOwnership.DoNotTransfer);
			__this.AddAll (opts!, defaultVisible);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager.Collection']/method[@name='addAll' and count(parameter)=2 and parameter[1][@type='java.util.Collection'] and parameter[2][@type='boolean']]"
		[Register ("addAll", "(Ljava/util/Collection;Z)V", "GetAddAll_Ljava_util_Collection_ZHandler")]
		public virtual unsafe void AddAll (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.GroundOverlayOptions> opts, bool defaultVisible)
		{
			const string __id = "addAll.(Ljava/util/Collection;Z)V";
			// Like the one-argument AddAll, this makes a local reference that the finally block
			// deletes.
			var native_opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.GroundOverlayOptions>.ToLocalJniHandle (opts);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_opts);
				// The second slot carries the flag as a JNI boolean. This is the only difference
				// from the one-argument AddAll; Java decides what the flag does.
				__args [1] = new JniArgumentValue (defaultVisible);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_opts);
				global::System.GC.KeepAlive (opts);
			}
		}

		static Delegate cb_addGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_;
#pragma warning disable 0169
		static Delegate GetAddGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_Handler ()
		{
			if (cb_addGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_ == null)
				cb_addGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_);
			return cb_addGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_;
		}

		/// <summary>
		/// Java entry point for addGroundOverlay. It passes the options peer, which may be null, to
		/// the managed method and returns a fresh local reference to the resulting overlay as the
		/// Java result.
		/// </summary>
		static IntPtr n_AddGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_opts)
		{
			global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Maps.Model.GroundOverlayOptions? opts = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.GroundOverlayOptions> (native_opts, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddGroundOverlay (opts!));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager.Collection']/method[@name='addGroundOverlay' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.GroundOverlayOptions']]"
		[Register ("addGroundOverlay", "(Lcom/google/android/gms/maps/model/GroundOverlayOptions;)Lcom/google/android/gms/maps/model/GroundOverlay;", "GetAddGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_Handler")]
		public virtual unsafe global::Android.Gms.Maps.Model.GroundOverlay AddGroundOverlay (global::Android.Gms.Maps.Model.GroundOverlayOptions opts)
		{
			const string __id = "addGroundOverlay.(Lcom/google/android/gms/maps/model/GroundOverlayOptions;)Lcom/google/android/gms/maps/model/GroundOverlay;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null options object is sent as IntPtr.Zero; Java decides how to handle it.
				__args [0] = new JniArgumentValue ((opts == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) opts).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned overlay and takes ownership of the local reference. GetObject
				// returns an existing managed peer for the same Java object when one is
				// registered.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.GroundOverlay> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the options wrapper alive until Java has read its handle.
				global::System.GC.KeepAlive (opts);
			}
		}

		static Delegate cb_hideAll;
#pragma warning disable 0169
		/// <summary>
		/// Built once and cached, like the other handlers. It routes Java calls to hideAll into
		/// n_HideAll.
		/// </summary>
		static Delegate GetHideAllHandler ()
		{
			if (cb_hideAll == null)
				cb_hideAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_HideAll);
			return cb_hideAll;
		}

		/// <summary>
		/// Java entry point for hideAll; it finds the managed peer and calls HideAll so an override
		/// runs.
		/// </summary>
		static void n_HideAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.HideAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager.Collection']/method[@name='hideAll' and count(parameter)=0]"
		[Register ("hideAll", "()V", "GetHideAllHandler")]
		public virtual unsafe void HideAll ()
		{
			const string __id = "hideAll.()V";
			try {
				// No parameters, so no argument buffer is passed; all the hiding work is done by
				// the Java method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_remove_Lcom_google_android_gms_maps_model_GroundOverlay_;
#pragma warning disable 0169
		static Delegate GetRemove_Lcom_google_android_gms_maps_model_GroundOverlay_Handler ()
		{
			if (cb_remove_Lcom_google_android_gms_maps_model_GroundOverlay_ == null)
				cb_remove_Lcom_google_android_gms_maps_model_GroundOverlay_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Remove_Lcom_google_android_gms_maps_model_GroundOverlay_);
			return cb_remove_Lcom_google_android_gms_maps_model_GroundOverlay_;
		}

		/// <summary>
		/// Java entry point for remove. It maps the overlay handle to its managed peer and returns
		/// the managed Remove result to Java as a JNI boolean.
		/// </summary>
		static bool n_Remove_Lcom_google_android_gms_maps_model_GroundOverlay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_groundOverlay)
		{
			global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Maps.Model.GroundOverlay? groundOverlay = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.GroundOverlay> (native_groundOverlay, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Remove (groundOverlay!);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager.Collection']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.GroundOverlay']]"
		[Register ("remove", "(Lcom/google/android/gms/maps/model/GroundOverlay;)Z", "GetRemove_Lcom_google_android_gms_maps_model_GroundOverlay_Handler")]
		public virtual unsafe bool Remove (global::Android.Gms.Maps.Model.GroundOverlay groundOverlay)
		{
			const string __id = "remove.(Lcom/google/android/gms/maps/model/GroundOverlay;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null overlay is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((groundOverlay == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) groundOverlay).Handle);
				// Java's boolean result is returned unchanged.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (groundOverlay);
			}
		}

		static Delegate cb_setOnGroundOverlayClickListener_Lcom_google_android_gms_maps_GoogleMap_OnGroundOverlayClickListener_;
#pragma warning disable 0169
		static Delegate GetSetOnGroundOverlayClickListener_Lcom_google_android_gms_maps_GoogleMap_OnGroundOverlayClickListener_Handler ()
		{
			if (cb_setOnGroundOverlayClickListener_Lcom_google_android_gms_maps_GoogleMap_OnGroundOverlayClickListener_ == null)
				cb_setOnGroundOverlayClickListener_Lcom_google_android_gms_maps_GoogleMap_OnGroundOverlayClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnGroundOverlayClickListener_Lcom_google_android_gms_maps_GoogleMap_OnGroundOverlayClickListener_);
			return cb_setOnGroundOverlayClickListener_Lcom_google_android_gms_maps_GoogleMap_OnGroundOverlayClickListener_;
		}

		/// <summary>
		/// Java entry point for setOnGroundOverlayClickListener. It maps the listener handle to its
		/// managed interface peer before calling the setter.
		/// </summary>
		static void n_SetOnGroundOverlayClickListener_Lcom_google_android_gms_maps_GoogleMap_OnGroundOverlayClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_groundOverlayClickListener)
		{
			global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Maps.GoogleMap.IOnGroundOverlayClickListener? groundOverlayClickListener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IOnGroundOverlayClickListener> (native_groundOverlayClickListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnGroundOverlayClickListener (groundOverlayClickListener!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager.Collection']/method[@name='setOnGroundOverlayClickListener' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.GoogleMap.OnGroundOverlayClickListener']]"
		[Register ("setOnGroundOverlayClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnGroundOverlayClickListener;)V", "GetSetOnGroundOverlayClickListener_Lcom_google_android_gms_maps_GoogleMap_OnGroundOverlayClickListener_Handler")]
		public virtual unsafe void SetOnGroundOverlayClickListener (global::Android.Gms.Maps.GoogleMap.IOnGroundOverlayClickListener groundOverlayClickListener)
		{
			const string __id = "setOnGroundOverlayClickListener.(Lcom/google/android/gms/maps/GoogleMap$OnGroundOverlayClickListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener's handle is passed as the argument, or IntPtr.Zero when the
				// listener is null, which Java receives as null.
				__args [0] = new JniArgumentValue ((groundOverlayClickListener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) groundOverlayClickListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed listener alive until Java has received its handle; Java holds
				// its own reference after that.
				global::System.GC.KeepAlive (groundOverlayClickListener);
			}
		}

		static Delegate cb_showAll;
#pragma warning disable 0169
		static Delegate GetShowAllHandler ()
		{
			if (cb_showAll == null)
				cb_showAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowAll);
			return cb_showAll;
		}

		/// <summary>
		/// Java entry point for showAll; it calls the managed ShowAll so an override runs.
		/// </summary>
		static void n_ShowAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager.Collection']/method[@name='showAll' and count(parameter)=0]"
		[Register ("showAll", "()V", "GetShowAllHandler")]
		public virtual unsafe void ShowAll ()
		{
			const string __id = "showAll.()V";
			try {
				// Like HideAll, this passes no arguments; the visibility change happens in Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Java entry point for clear; it calls the managed Clear so an override runs.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Clear ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager.Collection']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			const string __id = "clear.()V";
			try {
				// Forwards to Java's clear with no arguments; this wrapper keeps no managed list
				// of its own to reset.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
	/// <summary>
	/// JNI handle of the Java GroundOverlayManager class, read from the outer type's own _members
	/// table rather than the nested one.
	/// </summary>
	internal new static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java manager object; transfer decides whether this wrapper owns that
	/// reference.
	/// </summary>
	protected GroundOverlayManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Method table for the outer Java class; the __id strings of the manager's methods are
	/// resolved against it.
	/// </summary>
	static readonly JniPeerMembers _members =
		new XAPeerMembers ("com/google/maps/android/collections/GroundOverlayManager", typeof (GroundOverlayManager));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager']/constructor[@name='GroundOverlayManager' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.GoogleMap']]"
	[Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;)V", "")]
	public unsafe GroundOverlayManager (global::Android.Gms.Maps.GoogleMap map)
		: base (((global::System.IntPtr) 0), global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// Unlike Collection, this is a top-level Java class, so its constructor signature is a
		// fixed string.
		const string __id = "(Lcom/google/android/gms/maps/GoogleMap;)V";

		// Skips creation when a Java peer already backs this object.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The map's handle is the constructor's only argument; a null map is sent as a Java
			// null.
			__args [0] = new JniArgumentValue ((map == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
			// The steps run in the same order as in Collection: allocate, take ownership of the
			// handle, then run the Java constructor on it.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			// Keeps the map wrapper alive until the Java constructor has used its handle.
			global::System.GC.KeepAlive (map);
		}
	}

	static Delegate cb_newCollection;
#pragma warning disable 0169
	/// <summary>
	/// Caches the delegate that routes Java calls to newCollection into n_NewCollection.
	/// </summary>
	static Delegate GetNewCollectionHandler ()
	{
		if (cb_newCollection == null)
			cb_newCollection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_NewCollection);
		return cb_newCollection;
	}

	/// <summary>
	/// Java entry point for newCollection. It returns a local reference to whatever Collection the
	/// managed NewCollection yields, so a managed subclass can supply its own collection to Java.
	/// </summary>
	static IntPtr n_NewCollection (IntPtr jnienv, IntPtr native__this)
	{
		global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.NewCollection ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager']/method[@name='newCollection' and count(parameter)=0]"
	[Register ("newCollection", "()Lcom/google/maps/android/collections/GroundOverlayManager$Collection;", "GetNewCollectionHandler")]
	public virtual unsafe global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection NewCollection ()
	{
		const string __id = "newCollection.()Lcom/google/maps/android/collections/GroundOverlayManager$Collection;";
		try {
			// The Java method creates the collection. The next line wraps it and takes the local
			// reference, reusing an existing managed peer if one is registered for that Java
			// object.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager.Collection> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
		}
	}

	static Delegate cb_onGroundOverlayClick_Lcom_google_android_gms_maps_model_GroundOverlay_;
#pragma warning disable 0169
	/// <summary>
	/// Caches the delegate that routes Java click callbacks into n_OnGroundOverlayClick.
	/// </summary>
	static Delegate GetOnGroundOverlayClick_Lcom_google_android_gms_maps_model_GroundOverlay_Handler ()
	{
		if (cb_onGroundOverlayClick_Lcom_google_android_gms_maps_model_GroundOverlay_ == null)
			cb_onGroundOverlayClick_Lcom_google_android_gms_maps_model_GroundOverlay_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnGroundOverlayClick_Lcom_google_android_gms_maps_model_GroundOverlay_);
		return cb_onGroundOverlayClick_Lcom_google_android_gms_maps_model_GroundOverlay_;
	}

	/// <summary>
	/// Java entry point for onGroundOverlayClick. It maps the clicked overlay's handle to a managed
	/// peer without taking the reference, then calls the virtual OnGroundOverlayClick.
	/// </summary>
	static void n_OnGroundOverlayClick_Lcom_google_android_gms_maps_model_GroundOverlay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_groundOverlay)
	{
		global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Android.Gms.Maps.Model.GroundOverlay? groundOverlay = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.GroundOverlay> (native_groundOverlay, JniHandleOwnership.DoNotTransfer);
		__this.OnGroundOverlayClick (groundOverlay!);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager']/method[@name='onGroundOverlayClick' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.GroundOverlay']]"
	[Register ("onGroundOverlayClick", "(Lcom/google/android/gms/maps/model/GroundOverlay;)V", "GetOnGroundOverlayClick_Lcom_google_android_gms_maps_model_GroundOverlay_Handler")]
	public virtual unsafe void OnGroundOverlayClick (global::Android.Gms.Maps.Model.GroundOverlay groundOverlay)
	{
		const string __id = "onGroundOverlayClick.(Lcom/google/android/gms/maps/model/GroundOverlay;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The clicked overlay is passed to Java's onGroundOverlayClick; a null overlay is sent
			// as a Java null.
			__args [0] = new JniArgumentValue ((groundOverlay == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) groundOverlay).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the overlay wrapper alive through the JNI call.
			global::System.GC.KeepAlive (groundOverlay);
		}
	}

	static Delegate cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_GroundOverlay_;
#pragma warning disable 0169
	/// <summary>
	/// Caches the delegate that lets Java reach a managed override of the protected
	/// RemoveObjectFromMap.
	/// </summary>
	static Delegate GetRemoveObjectFromMap_Lcom_google_android_gms_maps_model_GroundOverlay_Handler ()
	{
		if (cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_GroundOverlay_ == null)
			cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_GroundOverlay_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveObjectFromMap_Lcom_google_android_gms_maps_model_GroundOverlay_);
		return cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_GroundOverlay_;
	}

	/// <summary>
	/// Java entry point for removeObjectFromMap; it maps the overlay handle to its managed peer and
	/// calls the protected virtual method.
	/// </summary>
	static void n_RemoveObjectFromMap_Lcom_google_android_gms_maps_model_GroundOverlay_ (IntPtr jnienv, IntPtr native__this, IntPtr native__object)
	{
		global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Android.Gms.Maps.Model.GroundOverlay? @object = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.GroundOverlay> (native__object, JniHandleOwnership.DoNotTransfer);
		__this.RemoveObjectFromMap (@object!);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='GroundOverlayManager']/method[@name='removeObjectFromMap' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.GroundOverlay']]"
	[Register ("removeObjectFromMap", "(Lcom/google/android/gms/maps/model/GroundOverlay;)V", "GetRemoveObjectFromMap_Lcom_google_android_gms_maps_model_GroundOverlay_Handler")]
	protected virtual unsafe void RemoveObjectFromMap (global::Android.Gms.Maps.Model.GroundOverlay @object)
	{
		const string __id = "removeObjectFromMap.(Lcom/google/android/gms/maps/model/GroundOverlay;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The overlay handle is the only argument; a null overlay is sent as IntPtr.Zero.
			__args [0] = new JniArgumentValue ((@object == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the overlay wrapper alive until Java has used its handle.
			global::System.GC.KeepAlive (@object);
		}
	}
}
