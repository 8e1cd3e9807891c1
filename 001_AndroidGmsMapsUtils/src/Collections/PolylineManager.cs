/*
 * Lets C# code drive a Java class that manages map polylines, and its nested Collection class,
 * through JNI. Each managed method packs its arguments into a stack-allocated JniArgumentValue
 * array and calls the Java method by its "name.signature" key through the class's static _members
 * table. It then wraps any returned Java reference in a managed object. Calls from Java go the
 * other way: the Register attribute names a static Get…Handler that lazily builds and caches a
 * delegate to a static n_ method. That method finds the managed peer for the raw handle and calls
 * the virtual C# method, so overrides in managed subclasses run. A Collection is built against a
 * PolylineManager instance, whose handle goes to the Java constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;
using Java.Interop;

using Android.Gms.Maps.Model;

namespace Android.Gms.Maps.Utils.Collections
{
	/// <summary>
	/// Binds this class to the named Java class. DoNotGenerateAcw=true treats that Java class as
	/// already existing, so no Java-side wrapper class is produced for it. Implementing
	/// IOnPolylineClickListener lets an instance be passed anywhere the map expects a polyline
	/// click listener; OnPolylineClick below fulfils that interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/collections/PolylineManager", DoNotGenerateAcw=true)]
	public class PolylineManager : global::Java.Lang.Object, global::Android.Gms.Maps.GoogleMap.IOnPolylineClickListener {
		/// <summary>
		/// Raw JNI class handle for the Java class, read from _members; "new" hides the base
		/// class's own class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's member table, so the base Java.Lang.Object machinery resolves
		/// methods and fields against this Java class and not a base one.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares the instance against ThresholdClass and ThresholdType to tell
		/// whether it is exactly this type or a managed subclass.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether this
		/// wrapper takes over the incoming reference or leaves it to the caller.
		/// </summary>
		protected PolylineManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the JNI class name and managed type shared by every member of this class. The
		/// string must match the Register attribute above, or method lookups resolve against the
		/// wrong class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/google/maps/android/collections/PolylineManager", typeof (PolylineManager));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager']/constructor[@name='PolylineManager' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.GoogleMap']]"
		[Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;)V", "")]
		public unsafe PolylineManager (global::Android.Gms.Maps.GoogleMap map)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this peer, for example
			// when Java itself created it. Running the creation below would then make a second
			// Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot, for the single map argument, allocated on the stack and freed when the
				// method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null map is passed as IntPtr.Zero, which JNI sees as Java null. Any other map
				// contributes its existing handle without a new reference.
				__args [0] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
				// Creation is split around SetHandle so the new Java object is bound to this peer
				// before FinishCreateInstance completes construction. The signature string selects
				// the one-argument GoogleMap constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;)V", GetType (), __args);
				// Takes ownership of the local reference returned by StartCreateInstance; after
				// this, Handle is non-zero.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;)V", this, __args);
			} finally {
				// Keeps the map wrapper reachable until the JNI call finishes, so its handle isn't
				// released while Java is still using it.
				global::System.GC.KeepAlive (map);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of newCollection. It stays null until the
		/// runtime first asks for it.
		/// </summary>
		static Delegate? cb_newCollection;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on NewCollection and reached only by that name, which is
		/// why the unused-member warning is disabled. It builds the delegate once and returns the
		/// cached one after that.
		/// </summary>
		static Delegate GetNewCollectionHandler ()
		{
			if (cb_newCollection == null)
				cb_newCollection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_NewCollection);
			return cb_newCollection;
		}

		/// <summary>
		/// Runs when Java calls newCollection on an object backed by a managed subclass.
		/// DoNotTransfer leaves the incoming reference with the caller. The result is returned as a
		/// fresh local reference that JNI hands back to Java.
		/// </summary>
		static IntPtr n_NewCollection (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.NewCollection ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager']/method[@name='newCollection' and count(parameter)=0]"
		[Register ("newCollection", "()Lcom/google/maps/android/collections/PolylineManager$Collection;", "GetNewCollectionHandler")]
		public virtual unsafe global::Android.Gms.Maps.Utils.Collections.PolylineManager.Collection NewCollection ()
		{
			try {
				// No arguments, so null is passed for the argument array; the key combines the
				// Java method name and its JNI signature.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newCollection.()Lcom/google/maps/android/collections/PolylineManager$Collection;", this, null);
				// TransferLocalRef makes the wrapper own the returned local reference. The
				// trailing ! only silences nullability warnings and does not check for a null
				// return.
				return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager.Collection> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate that lets Java's onPolylineClick reach the managed OnPolylineClick.
		/// </summary>
		static Delegate? cb_onPolylineClick_Lcom_google_android_gms_maps_model_Polyline_;
#pragma warning disable 0169
		static Delegate GetOnPolylineClick_Lcom_google_android_gms_maps_model_Polyline_Handler ()
		{
			if (cb_onPolylineClick_Lcom_google_android_gms_maps_model_Polyline_ == null)
				cb_onPolylineClick_Lcom_google_android_gms_maps_model_Polyline_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPolylineClick_Lcom_google_android_gms_maps_model_Polyline_);
			return cb_onPolylineClick_Lcom_google_android_gms_maps_model_Polyline_;
		}

		/// <summary>
		/// Wraps the Java polyline without taking ownership, then dispatches virtually, so a
		/// managed override of OnPolylineClick receives map clicks.
		/// </summary>
		static void n_OnPolylineClick_Lcom_google_android_gms_maps_model_Polyline_ (IntPtr jnienv, IntPtr native__this, IntPtr native_polyline)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var polyline = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Polyline> (native_polyline, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPolylineClick (polyline);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager']/method[@name='onPolylineClick' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Polyline']]"
		[Register ("onPolylineClick", "(Lcom/google/android/gms/maps/model/Polyline;)V", "GetOnPolylineClick_Lcom_google_android_gms_maps_model_Polyline_Handler")]
		public virtual unsafe void OnPolylineClick (global::Android.Gms.Maps.Model.Polyline polyline)
		{
			// Forwards the click to the Java onPolylineClick, passing the polyline's handle, or
			// Java null when polyline is null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((polyline == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polyline).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPolylineClick.(Lcom/google/android/gms/maps/model/Polyline;)V", this, __args);
			} finally {
				// Holds the polyline wrapper alive through the JNI call so its handle stays valid.
				global::System.GC.KeepAlive (polyline);
			}
		}

		/// <summary>
		/// Cached delegate for Java's removeObjectFromMap; it exists so a managed subclass can
		/// override the protected RemoveObjectFromMap.
		/// </summary>
		static Delegate? cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Polyline_;
#pragma warning disable 0169
		static Delegate GetRemoveObjectFromMap_Lcom_google_android_gms_maps_model_Polyline_Handler ()
		{
			if (cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Polyline_ == null)
				cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Polyline_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveObjectFromMap_Lcom_google_android_gms_maps_model_Polyline_);
			return cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Polyline_;
		}

		/// <summary>
		/// Java-to-managed entry point. It wraps this instance and the polyline without taking
		/// their references, then calls the virtual method.
		/// </summary>
		static void n_RemoveObjectFromMap_Lcom_google_android_gms_maps_model_Polyline_ (IntPtr jnienv, IntPtr native__this, IntPtr native__object)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var @object = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Polyline> (native__object, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveObjectFromMap (@object);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager']/method[@name='removeObjectFromMap' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Polyline']]"
		[Register ("removeObjectFromMap", "(Lcom/google/android/gms/maps/model/Polyline;)V", "GetRemoveObjectFromMap_Lcom_google_android_gms_maps_model_Polyline_Handler")]
		protected virtual unsafe void RemoveObjectFromMap (global::Android.Gms.Maps.Model.Polyline @object)
		{
			// Protected, so only subclasses call or override it. The call forwards the polyline
			// handle, or Java null, to the Java removeObjectFromMap.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@object == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeObjectFromMap.(Lcom/google/android/gms/maps/model/Polyline;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (@object);
			}
		}
		
		/// <summary>
		/// Bound to the Java inner class PolylineManager$Collection. Its Java constructor takes the
		/// outer PolylineManager instance as its only argument.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/maps/android/collections/PolylineManager$Collection", DoNotGenerateAcw=true)]
		public class Collection : global::Java.Lang.Object
		{
			/// <summary>
			/// JNI class handle for the inner class, separate from the outer class's class_ref.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies the inner class's own member table so method lookups use
			/// PolylineManager$Collection and not the outer class.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Lets the runtime tell an exact Collection instance apart from a managed subclass.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Collection, such as one returned by NewCollection, without
			/// creating a new one.
			/// </summary>
			protected Collection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the inner class; its name must match the Register attribute on
			/// Collection.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/google/maps/android/collections/PolylineManager$Collection", typeof (Collection));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager.Collection']/constructor[@name='PolylineManager.Collection' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.collections.PolylineManager']]"
			[Register (".ctor", "(Lcom/google/maps/android/collections/PolylineManager;)V", "")]
			public unsafe Collection (global::Android.Gms.Maps.Utils.Collections.PolylineManager __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Builds the constructor signature from the declaring type's JNI name. For
				// Collection itself the declaring type is PolylineManager, giving
				// "(Lcom/google/maps/android/collections/PolylineManager;)V". The string is built
				// before the early-return check, so it is computed even when no Java object is
				// created.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
		
				// Skips creation when a Java object is already bound to this peer.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The outer instance's handle becomes the Java constructor's argument; a null
					// __self passes Java null.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
					// Same two-step creation as the outer constructor, with SetHandle between the
					// steps so the peer is bound before construction finishes.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the outer manager reachable while its handle is in use by the
					// constructor call.
					global::System.GC.KeepAlive (__self);
				}
			}

			static Delegate? cb_getPolylines;
#pragma warning disable 0169
			static Delegate GetGetPolylinesHandler ()
			{
				if (cb_getPolylines == null)
					cb_getPolylines = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPolylines);
				return cb_getPolylines;
			}

			/// <summary>
			/// Converts the managed Polylines collection into a Java collection handle for Java
			/// callers. The result is a local reference owned by the JNI caller.
			/// </summary>
			static IntPtr n_GetPolylines (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JavaCollection<global::Android.Gms.Maps.Model.Polyline>.ToLocalJniHandle (__this.Polylines);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager.Collection']/method[@name='getPolylines' and count(parameter)=0]"
			public virtual unsafe global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.Polyline>? Polylines {
				// The Register attribute sits on the getter because the Java method getPolylines
				// backs this property.
				[Register ("getPolylines", "()Ljava/util/Collection;", "GetGetPolylinesHandler")]
				get {
					try {
						// getPolylines returns a java.util.Collection, which is wrapped as an
						// ICollection of Polyline.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPolylines.()Ljava/util/Collection;", this, null);
						// The wrapper takes the local reference; the property type allows null, so
						// callers must handle a null result.
						return JavaCollection<global::Android.Gms.Maps.Model.Polyline>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate? cb_addAll_Ljava_util_Collection_;
#pragma warning disable 0169
			static Delegate GetAddAll_Ljava_util_Collection_Handler ()
			{
				if (cb_addAll_Ljava_util_Collection_ == null)
					cb_addAll_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddAll_Ljava_util_Collection_);
				return cb_addAll_Ljava_util_Collection_;
			}

			static void n_AddAll_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_opts)
			{
				var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the Java collection of options as a managed ICollection, leaving the
				// reference with the Java caller.
				var opts = JavaCollection<global::Android.Gms.Maps.Model.PolylineOptions>.FromJniHandle (native_opts, JniHandleOwnership.DoNotTransfer)!;
				__this.AddAll (opts);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager.Collection']/method[@name='addAll' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
			[Register ("addAll", "(Ljava/util/Collection;)V", "GetAddAll_Ljava_util_Collection_Handler")]
			public virtual unsafe void AddAll (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.PolylineOptions>? opts)
			{
				// Gets a local reference to a Java collection for opts. That reference is freed in
				// the finally block, because local references pile up in the current JNI frame
				// until released.
				var native_opts = JavaCollection<global::Android.Gms.Maps.Model.PolylineOptions>.ToLocalJniHandle (opts);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The collection is the only argument, matching the
					// "(Ljava/util/Collection;)V" signature.
					__args [0] = new JniArgumentValue (native_opts);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("addAll.(Ljava/util/Collection;)V", this, __args);
				} finally {
					// Releases the local reference on both normal and exceptional exit.
					JNIEnv.DeleteLocalRef (native_opts);
					// Keeps the managed opts reachable until after the reference is deleted.
					global::System.GC.KeepAlive (opts);
				}
			}

			static Delegate? cb_addAll_Ljava_util_Collection_Z;
#pragma warning disable 0169
			static Delegate GetAddAll_Ljava_util_Collection_ZHandler ()
			{
				if (cb_addAll_Ljava_util_Collection_Z == null)
					cb_addAll_Ljava_util_Collection_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_AddAll_Ljava_util_Collection_Z);
				return cb_addAll_Ljava_util_Collection_Z;
			}

			/// <summary>
			/// Same as the one-argument overload, but also forwards the Java boolean
			/// defaultVisible, which arrives as a C# bool.
			/// </summary>
			static void n_AddAll_Ljava_util_Collection_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_opts, bool defaultVisible)
			{
				var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var opts = JavaCollection<global::Android.Gms.Maps.Model.PolylineOptions>.FromJniHandle (native_opts, JniHandleOwnership.DoNotTransfer)!;
				__this.AddAll (opts, defaultVisible);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager.Collection']/method[@name='addAll' and count(parameter)=2 and parameter[1][@type='java.util.Collection'] and parameter[2][@type='boolean']]"
			[Register ("addAll", "(Ljava/util/Collection;Z)V", "GetAddAll_Ljava_util_Collection_ZHandler")]
			public virtual unsafe void AddAll (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.PolylineOptions>? opts, bool defaultVisible)
			{
				var native_opts = JavaCollection<global::Android.Gms.Maps.Model.PolylineOptions>.ToLocalJniHandle (opts);
				try {
					// Two slots whose order must match "(Ljava/util/Collection;Z)V": collection
					// first, boolean second.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_opts);
					__args [1] = new JniArgumentValue (defaultVisible);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("addAll.(Ljava/util/Collection;Z)V", this, __args);
				} finally {
					// Frees the local reference made for opts, as in the one-argument overload.
					JNIEnv.DeleteLocalRef (native_opts);
					global::System.GC.KeepAlive (opts);
				}
			}

			static Delegate? cb_addPolyline_Lcom_google_android_gms_maps_model_PolylineOptions_;
#pragma warning disable 0169
			static Delegate GetAddPolyline_Lcom_google_android_gms_maps_model_PolylineOptions_Handler ()
			{
				if (cb_addPolyline_Lcom_google_android_gms_maps_model_PolylineOptions_ == null)
					cb_addPolyline_Lcom_google_android_gms_maps_model_PolylineOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddPolyline_Lcom_google_android_gms_maps_model_PolylineOptions_);
				return cb_addPolyline_Lcom_google_android_gms_maps_model_PolylineOptions_;
			}

			/// <summary>
			/// Adds the polyline through the possibly overridden AddPolyline, then returns its
			/// handle as a new local reference for the Java caller.
			/// </summary>
			static IntPtr n_AddPolyline_Lcom_google_android_gms_maps_model_PolylineOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_opts)
			{
				var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var opts = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.PolylineOptions> (native_opts, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddPolyline (opts));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager.Collection']/method[@name='addPolyline' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.PolylineOptions']]"
			[Register ("addPolyline", "(Lcom/google/android/gms/maps/model/PolylineOptions;)Lcom/google/android/gms/maps/model/Polyline;", "GetAddPolyline_Lcom_google_android_gms_maps_model_PolylineOptions_Handler")]
			public virtual unsafe global::Android.Gms.Maps.Model.Polyline AddPolyline (global::Android.Gms.Maps.Model.PolylineOptions? opts)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null opts passes Java null; otherwise the options object's existing handle
					// is passed.
					__args [0] = new JniArgumentValue ((opts == null) ? IntPtr.Zero : ((global::Java.Lang.Object) opts).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addPolyline.(Lcom/google/android/gms/maps/model/PolylineOptions;)Lcom/google/android/gms/maps/model/Polyline;", this, __args);
					// Wraps the returned Polyline, taking over the local reference from the JNI
					// call.
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Polyline> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (opts);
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
			/// Java-to-managed entry point for hideAll; it only looks up the peer and calls the
			/// virtual method.
			/// </summary>
			static void n_HideAll (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.HideAll ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager.Collection']/method[@name='hideAll' and count(parameter)=0]"
			[Register ("hideAll", "()V", "GetHideAllHandler")]
			public virtual unsafe void HideAll ()
			{
				try {
					// No arguments, so null is passed for the argument array.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("hideAll.()V", this, null);
				} finally {
				}
			}

			static Delegate? cb_remove_Lcom_google_android_gms_maps_model_Polyline_;
#pragma warning disable 0169
			static Delegate GetRemove_Lcom_google_android_gms_maps_model_Polyline_Handler ()
			{
				if (cb_remove_Lcom_google_android_gms_maps_model_Polyline_ == null)
					cb_remove_Lcom_google_android_gms_maps_model_Polyline_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Remove_Lcom_google_android_gms_maps_model_Polyline_);
				return cb_remove_Lcom_google_android_gms_maps_model_Polyline_;
			}

			/// <summary>
			/// Returns the managed Remove result directly to Java as the JNI boolean return value.
			/// </summary>
			static bool n_Remove_Lcom_google_android_gms_maps_model_Polyline_ (IntPtr jnienv, IntPtr native__this, IntPtr native_polyline)
			{
				var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var polyline = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Polyline> (native_polyline, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.Remove (polyline);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager.Collection']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Polyline']]"
			[Register ("remove", "(Lcom/google/android/gms/maps/model/Polyline;)Z", "GetRemove_Lcom_google_android_gms_maps_model_Polyline_Handler")]
			public virtual unsafe bool Remove (global::Android.Gms.Maps.Model.Polyline? polyline)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((polyline == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polyline).Handle);
					// A boolean comes back as a plain value, so there is no reference to wrap or
					// release.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("remove.(Lcom/google/android/gms/maps/model/Polyline;)Z", this, __args);
					return __rm;
				} finally {
					global::System.GC.KeepAlive (polyline);
				}
			}

			static Delegate? cb_setOnPolylineClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolylineClickListener_;
#pragma warning disable 0169
			static Delegate GetSetOnPolylineClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolylineClickListener_Handler ()
			{
				if (cb_setOnPolylineClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolylineClickListener_ == null)
					cb_setOnPolylineClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolylineClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnPolylineClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolylineClickListener_);
				return cb_setOnPolylineClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolylineClickListener_;
			}

			/// <summary>
			/// Wraps the incoming Java listener as the managed listener interface without taking
			/// its reference.
			/// </summary>
			static void n_SetOnPolylineClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolylineClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_polylineClickListener)
			{
				var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var polylineClickListener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IOnPolylineClickListener> (native_polylineClickListener, JniHandleOwnership.DoNotTransfer)!;
				__this.SetOnPolylineClickListener (polylineClickListener);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager.Collection']/method[@name='setOnPolylineClickListener' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.GoogleMap.OnPolylineClickListener']]"
			[Register ("setOnPolylineClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnPolylineClickListener;)V", "GetSetOnPolylineClickListener_Lcom_google_android_gms_maps_GoogleMap_OnPolylineClickListener_Handler")]
			public virtual unsafe void SetOnPolylineClickListener (global::Android.Gms.Maps.GoogleMap.IOnPolylineClickListener? polylineClickListener)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The cast to Java.Lang.Object requires a listener that derives from
					// Java.Lang.Object. Any other implementation of the interface makes this cast
					// throw InvalidCastException before Java is called. A null listener passes
					// Java null.
					__args [0] = new JniArgumentValue ((polylineClickListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polylineClickListener).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnPolylineClickListener.(Lcom/google/android/gms/maps/GoogleMap$OnPolylineClickListener;)V", this, __args);
				} finally {
					// Keeps the listener wrapper alive through the call so its handle stays valid.
					global::System.GC.KeepAlive (polylineClickListener);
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
			/// Java-to-managed entry point for showAll, dispatching to the possibly overridden
			/// ShowAll.
			/// </summary>
			static void n_ShowAll (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ShowAll ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager.Collection']/method[@name='showAll' and count(parameter)=0]"
			[Register ("showAll", "()V", "GetShowAllHandler")]
			public virtual unsafe void ShowAll ()
			{
				try {
					// Calls the Java showAll with no arguments; the empty finally block has
					// nothing to release.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("showAll.()V", this, null);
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
			/// Java-to-managed entry point for clear, dispatching to the possibly overridden Clear.
			/// </summary>
			static void n_Clear (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Collections.PolylineManager.Collection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Clear ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.collections']/class[@name='PolylineManager.Collection']/method[@name='clear' and count(parameter)=0]"
			[Register ("clear", "()V", "GetClearHandler")]
			public virtual unsafe void Clear ()
			{
				try {
					// Calls the Java clear with no arguments and no return value.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("clear.()V", this, null);
				} finally {
				}
			}
		}
	}
}
