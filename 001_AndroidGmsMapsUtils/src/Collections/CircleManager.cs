/*
 * Lets managed code drive a Java circle-collection manager and its nested Collection over JNI, and
 * lets the Java side call back into managed overrides. Going out, each public member looks up a
 * Java method by a "name.signature" id in the shared _members table. It packs the arguments into a
 * stack array, invokes the method and wraps any returned reference as a managed peer. Coming in,
 * each static n_ method is reached from Java, recovers the managed instance from native__this and
 * calls the matching virtual member; its Get…Handler builds and caches that delegate. Collections
 * come from a CircleManager built around a GoogleMap, through NewCollection or the Collection
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Java.Interop;
using Java.Lang;


namespace Android.Gms.Maps.Utils.Collections
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager']"
	[global::Android.Runtime.Register ("com/google/maps/android/collections/CircleManager", DoNotGenerateAcw=true)]
	public class CircleManager : global::Java.Lang.Object, global::Android.Gms.Maps.GoogleMap.IOnCircleClickListener {
		/// <summary>
		/// Raw JNI class handle for this type; it hides the base member so code in this assembly
		/// gets the CircleManager Java class rather than the one for Java.Lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object machinery this class's member table, so calls made through
		/// the base resolve methods against the CircleManager Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are the Java class and managed type the base runtime
		/// compares an instance against when it is a managed subclass, to decide how a call into
		/// Java is dispatched.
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
		/// Wraps an existing Java object instead of creating one, as when a reference comes back
		/// from Java; transfer says whether this wrapper takes over the JNI reference it was given.
		/// </summary>
		protected CircleManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the newCollection callback, built once on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate? cb_newCollection;
#pragma warning disable 0169
		/// <summary>
		/// Named by string in the Register attribute on NewCollection, so it is found by name
		/// rather than called; it lets a Java call to newCollection on a managed subclass reach the
		/// C# override.
		/// </summary>
		static Delegate GetNewCollectionHandler ()
		{
			// Lazy creation: the wrapper delegate is made only the first time this handler is
			// asked for.
			if (cb_newCollection == null)
				cb_newCollection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_NewCollection);
			return cb_newCollection;
		}

		/// <summary>
		/// Entry point when Java calls newCollection; it must return a JNI handle, so the managed
		/// Collection result is turned back into a Java reference.
		/// </summary>
		static IntPtr n_NewCollection (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver reference belongs to the Java caller, so DoNotTransfer leaves it alone;
			// the null-forgiving operator relies on an instance call always having a receiver.
			global::Android.Gms.Maps.Utils.Collections.CircleManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives the Java caller a new local reference to the Java object
			// behind the returned Collection.
			return JNIEnv.ToLocalJniHandle (__this.NewCollection ());
		}
#pragma warning restore 0169

		static Delegate? cb_onCircleClick_Lcom_google_android_gms_maps_model_Circle_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute on OnCircleClick; same lazy caching as the one
		/// above.
		/// </summary>
		static Delegate GetOnCircleClick_Lcom_google_android_gms_maps_model_Circle_Handler ()
		{
			if (cb_onCircleClick_Lcom_google_android_gms_maps_model_Circle_ == null)
				cb_onCircleClick_Lcom_google_android_gms_maps_model_Circle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCircleClick_Lcom_google_android_gms_maps_model_Circle_);
			return cb_onCircleClick_Lcom_google_android_gms_maps_model_Circle_;
		}

		/// <summary>
		/// Called from Java when onCircleClick is invoked on a managed subclass; the circle is
		/// wrapped and passed to the virtual OnCircleClick, so a C# override sees the click.
		/// </summary>
		static void n_OnCircleClick_Lcom_google_android_gms_maps_model_Circle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_circle)
		{
			global::Android.Gms.Maps.Utils.Collections.CircleManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The circle reference stays owned by the Java frame, hence DoNotTransfer; the result
			// is nullable because Java may pass null.
			global::Android.Gms.Maps.Model.Circle? circle = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Circle> (native_circle, JniHandleOwnership.DoNotTransfer);
			__this.OnCircleClick (circle);
		}
#pragma warning restore 0169

		static Delegate? cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Circle_;
#pragma warning disable 0169
		static Delegate GetRemoveObjectFromMap_Lcom_google_android_gms_maps_model_Circle_Handler ()
		{
			if (cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Circle_ == null)
				cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Circle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveObjectFromMap_Lcom_google_android_gms_maps_model_Circle_);
			return cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Circle_;
		}

		/// <summary>
		/// Same inbound pattern for removeObjectFromMap, the one protected member, so only
		/// subclasses can override it.
		/// </summary>
		static void n_RemoveObjectFromMap_Lcom_google_android_gms_maps_model_Circle_ (IntPtr jnienv, IntPtr native__this, IntPtr native__object)
		{
			global::Android.Gms.Maps.Utils.Collections.CircleManager __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Maps.Model.Circle? _object = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Circle> (native__object, JniHandleOwnership.DoNotTransfer);
			__this.RemoveObjectFromMap (_object);
		}
#pragma warning restore 0169

		/// <summary>
		/// Member table for the CircleManager Java class, shared by all instances; it caches method
		/// IDs keyed by their "name.signature" strings, so each method is looked up through JNI
		/// once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/collections/CircleManager", typeof (CircleManager));
		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager.Collection']"
		[global::Android.Runtime.Register ("com/google/maps/android/collections/CircleManager$Collection", DoNotGenerateAcw=true)]
		public class Collection : global::Java.Lang.Object {
			/// <summary>
			/// Class handle for the nested Collection Java class, resolved from its own member
			/// table rather than the outer one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns the Collection table, not the outer CircleManager one, so Collection
				// methods resolve on the CircleManager$Collection Java class.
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
			/// Wraps an existing Java collection, as when NewCollection binds the reference Java
			/// returned.
			/// </summary>
			protected Collection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Collection is an inner Java class, so its Java constructor takes the owning
			/// CircleManager as its only argument; that ties each collection to one manager.
			/// </summary>
			[Register (".ctor", "(Lcom/google/maps/android/collections/CircleManager;)V", "")]
			public unsafe Collection (global::Android.Gms.Maps.Utils.Collections.CircleManager __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// For Collection itself, DeclaringType is CircleManager, so the signature becomes
				// "(Lcom/google/maps/android/collections/CircleManager;)V".
				string __signature = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

				// Handle can be nonzero here only when Java created the object first and is now
				// binding this managed peer; then no second Java object may be made.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// One argument slot on the stack, so construction allocates no managed
					// argument array.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null manager is sent to Java as a null reference rather than failing here.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					// StartCreateInstance creates the Java object and returns a local reference,
					// SetHandle makes this wrapper own it, and FinishCreateInstance completes
					// construction; the three calls must stay in this order.
					var __r = _members.InstanceMethods.StartCreateInstance (__signature, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__signature, this, __args);
				} finally {
					// Keeps the manager wrapper reachable until the JNI call has used its handle.
					GC.KeepAlive (__self);
				}
			}

			/// <summary>
			/// Cached delegate for getCircles, made on first use.
			/// </summary>
			static Delegate? cb_getCircles;
#pragma warning disable 0169
			static Delegate GetGetCirclesHandler ()
			{
				if (cb_getCircles == null)
					cb_getCircles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCircles);
				return cb_getCircles;
			}

			/// <summary>
			/// Called when Java reads getCircles on a managed subclass; whatever collection the
			/// managed Circles property yields is turned into a local reference for the Java
			/// caller.
			/// </summary>
			static IntPtr n_GetCircles (IntPtr jnienv, IntPtr native__this)
			{
				global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.Circle>.ToLocalJniHandle (__this.Circles);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager.Collection']/method[@name='getCircles' and count(parameter)=0]"
			public virtual unsafe global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.Circle> Circles {
				// getCircles takes no argument and returns java.util.Collection, which is why a
				// null argument pointer is passed below.
				[Register ("getCircles", "()Ljava/util/Collection;", "GetGetCirclesHandler")]
				get {
					const string __id = "getCircles.()Ljava/util/Collection;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// TransferLocalRef gives the returned local reference to the
						// JavaCollection wrapper, which presents its items as Circle peers.
						return global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.Circle>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate? cb_addAll_Ljava_util_Collection_;
#pragma warning disable 0169
			/// <summary>
			/// Handler for the one-argument addAll, named in its Register attribute.
			/// </summary>
			static Delegate GetAddAll_Ljava_util_Collection_Handler ()
			{
				if (cb_addAll_Ljava_util_Collection_ == null)
					cb_addAll_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddAll_Ljava_util_Collection_);
				return cb_addAll_Ljava_util_Collection_;
			}

			/// <summary>
			/// Inbound addAll: the options collection is a Java reference owned by the caller,
			/// wrapped as an ICollection without taking ownership and passed to the virtual AddAll.
			/// </summary>
			static void n_AddAll_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_opts)
			{
				global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.CircleOptions>? opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.CircleOptions>.FromJniHandle (native_opts, JniHandleOwnership.DoNotTransfer);
				__this.AddAll (opts);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager.Collection']/method[@name='addAll' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
			[Register ("addAll", "(Ljava/util/Collection;)V", "GetAddAll_Ljava_util_Collection_Handler")]
			public virtual unsafe void AddAll (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.CircleOptions> opts)
			{
				// The two AddAll overloads differ only by the trailing Z (boolean) in their
				// signatures; this one has none.
				const string __id = "addAll.(Ljava/util/Collection;)V";
				// Converts the managed options into a Java collection reference before the call;
				// that local reference is owned here and freed in the finally block.
				IntPtr native_opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.CircleOptions>.ToLocalJniHandle (opts);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_opts);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Freeing the local reference matters when AddAll runs in a loop from managed
					// code, since local references otherwise pile up until control returns to
					// Java.
					JNIEnv.DeleteLocalRef (native_opts);
					// Keeps opts alive until the Java call has finished with the converted
					// reference.
					GC.KeepAlive (opts);
				}
			}

			static Delegate? cb_addAll_Ljava_util_Collection_Z;
#pragma warning disable 0169
			static Delegate GetAddAll_Ljava_util_Collection_ZHandler ()
			{
				// The delegate type name encodes the callback shape: _JniMarshal_PPLZ_V is env
				// pointer, receiver pointer, one object reference and one boolean, returning void.
				if (cb_addAll_Ljava_util_Collection_Z == null)
					cb_addAll_Ljava_util_Collection_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_AddAll_Ljava_util_Collection_Z);
				return cb_addAll_Ljava_util_Collection_Z;
			}

			/// <summary>
			/// Inbound two-argument addAll; defaultVisible arrives already marshalled as a C# bool
			/// and is passed through unchanged.
			/// </summary>
			static void n_AddAll_Ljava_util_Collection_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_opts, bool defaultVisible)
			{
				global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.CircleOptions>? opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.CircleOptions>.FromJniHandle (native_opts, JniHandleOwnership.DoNotTransfer);
				__this.AddAll (opts, defaultVisible);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager.Collection']/method[@name='addAll' and count(parameter)=2 and parameter[1][@type='java.util.Collection'] and parameter[2][@type='boolean']]"
			[Register ("addAll", "(Ljava/util/Collection;Z)V", "GetAddAll_Ljava_util_Collection_ZHandler")]
			public virtual unsafe void AddAll (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.CircleOptions> opts, bool defaultVisible)
			{
				// "addAll.(Ljava/util/Collection;Z)V" selects the overload that also takes the
				// defaultVisible flag.
				const string __id = "addAll.(Ljava/util/Collection;Z)V";
				IntPtr native_opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.CircleOptions>.ToLocalJniHandle (opts);
				try {
					// Two slots in signature order: the converted collection first, then
					// defaultVisible.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_opts);
					__args [1] = new JniArgumentValue (defaultVisible);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Same cleanup as the one-argument overload: free the local reference even if
					// the Java call throws.
					JNIEnv.DeleteLocalRef (native_opts);
					GC.KeepAlive (opts);
				}
			}

			static Delegate? cb_addCircle_Lcom_google_android_gms_maps_model_CircleOptions_;
#pragma warning disable 0169
			static Delegate GetAddCircle_Lcom_google_android_gms_maps_model_CircleOptions_Handler ()
			{
				if (cb_addCircle_Lcom_google_android_gms_maps_model_CircleOptions_ == null)
					cb_addCircle_Lcom_google_android_gms_maps_model_CircleOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddCircle_Lcom_google_android_gms_maps_model_CircleOptions_);
				return cb_addCircle_Lcom_google_android_gms_maps_model_CircleOptions_;
			}

			/// <summary>
			/// Inbound addCircle; the Circle produced by the virtual AddCircle is returned to Java
			/// as a new local reference.
			/// </summary>
			static IntPtr n_AddCircle_Lcom_google_android_gms_maps_model_CircleOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_opts)
			{
				global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Gms.Maps.Model.CircleOptions? opts = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.CircleOptions> (native_opts, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddCircle (opts));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager.Collection']/method[@name='addCircle' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.CircleOptions']]"
			[Register ("addCircle", "(Lcom/google/android/gms/maps/model/CircleOptions;)Lcom/google/android/gms/maps/model/Circle;", "GetAddCircle_Lcom_google_android_gms_maps_model_CircleOptions_Handler")]
			public virtual unsafe global::Android.Gms.Maps.Model.Circle? AddCircle (global::Android.Gms.Maps.Model.CircleOptions? opts)
			{
				const string __id = "addCircle.(Lcom/google/android/gms/maps/model/CircleOptions;)Lcom/google/android/gms/maps/model/Circle;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null opts is passed to Java as a null reference; nothing is checked here.
					__args [0] = new JniArgumentValue (opts == null ? IntPtr.Zero : ((global::Java.Lang.Object) opts).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef gives the returned Circle reference to the new wrapper; the
					// result is nullable because Java may return null.
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Circle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the options wrapper alive until Java has read it.
					GC.KeepAlive (opts);
				}
			}

			static Delegate? cb_hideAll;
#pragma warning disable 0169
			static Delegate GetHideAllHandler ()
			{
				if (cb_hideAll == null)
					cb_hideAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_HideAll);
				return cb_hideAll;
			}

			/// <summary>
			/// Inbound hideAll: only the receiver is resolved, since the call carries no arguments.
			/// </summary>
			static void n_HideAll (IntPtr jnienv, IntPtr native__this)
			{
				global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.HideAll ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager.Collection']/method[@name='hideAll' and count(parameter)=0]"
			[Register ("hideAll", "()V", "GetHideAllHandler")]
			public virtual unsafe void HideAll ()
			{
				// No arguments, so null stands in for the argument array; showAll and clear share
				// this shape.
				const string __id = "hideAll.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			static Delegate? cb_remove_Lcom_google_android_gms_maps_model_Circle_;
#pragma warning disable 0169
			static Delegate GetRemove_Lcom_google_android_gms_maps_model_Circle_Handler ()
			{
				if (cb_remove_Lcom_google_android_gms_maps_model_Circle_ == null)
					cb_remove_Lcom_google_android_gms_maps_model_Circle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Remove_Lcom_google_android_gms_maps_model_Circle_);
				return cb_remove_Lcom_google_android_gms_maps_model_Circle_;
			}

			/// <summary>
			/// Inbound remove; the bool from the virtual Remove goes straight back to Java as the
			/// method result.
			/// </summary>
			static bool n_Remove_Lcom_google_android_gms_maps_model_Circle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_circle)
			{
				global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Gms.Maps.Model.Circle? circle = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Circle> (native_circle, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.Remove (circle);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager.Collection']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Circle']]"
			[Register ("remove", "(Lcom/google/android/gms/maps/model/Circle;)Z", "GetRemove_Lcom_google_android_gms_maps_model_Circle_Handler")]
			public virtual unsafe bool Remove (global::Android.Gms.Maps.Model.Circle? circle)
			{
				const string __id = "remove.(Lcom/google/android/gms/maps/model/Circle;)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null circle becomes a null Java reference; whether that removes anything
					// is left to the Java method.
					__args [0] = new JniArgumentValue (circle == null ? IntPtr.Zero : ((global::Java.Lang.Object) circle).Handle);
					// The Java boolean result is returned unchanged.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					GC.KeepAlive (circle);
				}
			}

			static Delegate? cb_setOnCircleClickListener_Lcom_google_android_gms_maps_GoogleMap_OnCircleClickListener_;
#pragma warning disable 0169
			static Delegate GetSetOnCircleClickListener_Lcom_google_android_gms_maps_GoogleMap_OnCircleClickListener_Handler ()
			{
				if (cb_setOnCircleClickListener_Lcom_google_android_gms_maps_GoogleMap_OnCircleClickListener_ == null)
					cb_setOnCircleClickListener_Lcom_google_android_gms_maps_GoogleMap_OnCircleClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnCircleClickListener_Lcom_google_android_gms_maps_GoogleMap_OnCircleClickListener_);
				return cb_setOnCircleClickListener_Lcom_google_android_gms_maps_GoogleMap_OnCircleClickListener_;
			}

			/// <summary>
			/// Inbound setOnCircleClickListener; the listener reference is wrapped as
			/// IOnCircleClickListener before reaching the virtual method.
			/// </summary>
			static void n_SetOnCircleClickListener_Lcom_google_android_gms_maps_GoogleMap_OnCircleClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_circleClickListener)
			{
				global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Gms.Maps.GoogleMap.IOnCircleClickListener? circleClickListener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IOnCircleClickListener> (native_circleClickListener, JniHandleOwnership.DoNotTransfer);
				__this.SetOnCircleClickListener (circleClickListener);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager.Collection']/method[@name='setOnCircleClickListener' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.GoogleMap.OnCircleClickListener']]"
			[Register ("setOnCircleClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnCircleClickListener;)V", "GetSetOnCircleClickListener_Lcom_google_android_gms_maps_GoogleMap_OnCircleClickListener_Handler")]
			public virtual unsafe void SetOnCircleClickListener (global::Android.Gms.Maps.GoogleMap.IOnCircleClickListener? circleClickListener)
			{
				const string __id = "setOnCircleClickListener.(Lcom/google/android/gms/maps/GoogleMap$OnCircleClickListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The listener is cast to Java.Lang.Object to read its Handle, so it must
					// derive from Java.Lang.Object; a plain C# class implementing the interface
					// throws InvalidCastException here.
					__args [0] = new JniArgumentValue (circleClickListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) circleClickListener).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the listener wrapper alive until Java holds its own reference.
					GC.KeepAlive (circleClickListener);
				}
			}

			static Delegate? cb_showAll;
#pragma warning disable 0169
			static Delegate GetShowAllHandler ()
			{
				if (cb_showAll == null)
					cb_showAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowAll);
				return cb_showAll;
			}

			/// <summary>
			/// Inbound showAll, same shape as hideAll.
			/// </summary>
			static void n_ShowAll (IntPtr jnienv, IntPtr native__this)
			{
				global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ShowAll ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager.Collection']/method[@name='showAll' and count(parameter)=0]"
			[Register ("showAll", "()V", "GetShowAllHandler")]
			public virtual unsafe void ShowAll ()
			{
				// Calls showAll with no arguments, the counterpart of HideAll.
				const string __id = "showAll.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			static Delegate? cb_clear;
#pragma warning disable 0169
			static Delegate GetClearHandler ()
			{
				if (cb_clear == null)
					cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
				return cb_clear;
			}

			/// <summary>
			/// Inbound clear, same shape as hideAll and showAll.
			/// </summary>
			static void n_Clear (IntPtr jnienv, IntPtr native__this)
			{
				global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Clear ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager.Collection']/method[@name='clear' and count(parameter)=0]"
			[Register ("clear", "()V", "GetClearHandler")]
			public virtual unsafe void Clear ()
			{
				// Calls clear with no arguments; what it removes is decided by the Java method.
				const string __id = "clear.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Member table for the Collection Java class, kept apart from the outer table so their
			/// method-ID caches never mix.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/collections/CircleManager$Collection", typeof (CircleManager.Collection));
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager']/constructor[@name='CircleManager' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.GoogleMap']]"
		[Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;)V", "")]
		public unsafe CircleManager (global::Android.Gms.Maps.GoogleMap map) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in Collection's constructor, a nonzero Handle means Java already created the
			// object and only the managed peer is being bound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Casting map to Java.Lang.Object before the null test compares references only,
				// so a null map becomes a null Java argument.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) map) != null ? map.Handle : IntPtr.Zero);
				// The signature is written out here because the single GoogleMap parameter does
				// not depend on the runtime type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;)V", this, __args);
			} finally {
				// Keeps the map wrapper reachable until the Java constructor has used its handle.
				GC.KeepAlive (map);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager']/method[@name='newCollection' and count(parameter)=0]"
		[Register ("newCollection", "()Lcom/google/maps/android/collections/CircleManager$Collection;", "GetNewCollectionHandler")]
		public virtual unsafe global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection NewCollection ()
		{
			// No arguments; the Java manager creates the collection, and the returned reference is
			// bound to a Collection peer.
			const string __id = "newCollection.()Lcom/google/maps/android/collections/CircleManager$Collection;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the reference to the wrapper; the null-forgiving operator
				// treats a null result as impossible.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.CircleManager.Collection> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager']/method[@name='onCircleClick' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Circle']]"
		[Register ("onCircleClick", "(Lcom/google/android/gms/maps/model/Circle;)V", "GetOnCircleClick_Lcom_google_android_gms_maps_model_Circle_Handler")]
		public virtual unsafe void OnCircleClick (global::Android.Gms.Maps.Model.Circle? circle)
		{
			// CircleManager implements IOnCircleClickListener, so it can be passed wherever a
			// circle click listener is expected; this call runs the Java onCircleClick.
			const string __id = "onCircleClick.(Lcom/google/android/gms/maps/model/Circle;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null circle is passed on as a null Java reference.
				__args [0] = new JniArgumentValue (circle == null ? IntPtr.Zero : ((global::Java.Lang.Object) circle).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (circle);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='CircleManager']/method[@name='removeObjectFromMap' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Circle']]"
		[Register ("removeObjectFromMap", "(Lcom/google/android/gms/maps/model/Circle;)V", "GetRemoveObjectFromMap_Lcom_google_android_gms_maps_model_Circle_Handler")]
		protected virtual unsafe void RemoveObjectFromMap (global::Android.Gms.Maps.Model.Circle? @object)
		{
			// Protected and virtual: Java reaches a subclass override through
			// n_RemoveObjectFromMap, while calling it here runs the Java implementation on the
			// given circle.
			const string __id = "removeObjectFromMap.(Lcom/google/android/gms/maps/model/Circle;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the circle wrapper alive until the Java call returns.
				GC.KeepAlive (@object);
			}
		}

	}
}
