/*
 * Binds a Java map-clustering class to .NET so managed code can create it around another algorithm
 * object, and so Java can call back into managed overrides. Each public member packs its arguments
 * as JNI values, calls the Java method of the same registered name and signature through the
 * shared static `_members` table, and converts the result back. Each `n_` method runs the other
 * way: Java calls the managed property or method, and the result is turned back into a JNI value.
 * The handler getters lazily create those callback delegates and cache them in static fields. A
 * Java peer must exist, from the public constructor or the handle constructor, before any instance
 * member is used, because every call targets this object's handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Android.Gms.Maps.Utils.Clustering.Algorithm {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']"
	[global::Android.Runtime.Register ("com/google/maps/android/clustering/algo/ScreenBasedAlgorithmAdapter", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.google.maps.android.clustering.ClusterItem"})]
	public class ScreenBasedAlgorithmAdapter : global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm, global::Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm {
		// Single shared table of this Java class's constructors and methods; it looks each one up
		// by name and JNI signature. Every instance call below goes through it, so the class name
		// here must match the `Register` attribute above.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/clustering/algo/ScreenBasedAlgorithmAdapter", typeof (ScreenBasedAlgorithmAdapter));

		// Hides the base class's `class_ref` so this type reports its own JNI class handle and not
		// that of `AbstractAlgorithm`.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Returns the per-class member table, so base-class plumbing resolves methods against this
		// Java class.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Gives the binding runtime this class's JNI handle, which it uses to tell an instance of
		// exactly this type from one of a managed subclass.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		// Managed counterpart of the threshold class, with the same role in telling subclasses
		// apart.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps a Java object that already exists; `transfer` decides whether this wrapper takes
		// over, and later releases, the JNI reference it is given.
		protected ScreenBasedAlgorithmAdapter (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/constructor[@name='ScreenBasedAlgorithmAdapter' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.algo.Algorithm']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/google/maps/android/clustering/algo/Algorithm;)V", "")]
		public unsafe ScreenBasedAlgorithmAdapter (global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm? algorithm) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle at this point means a peer is already attached, for example when
			// Java built the object and is activating its managed side; creating a second Java
			// instance would orphan it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot on the stack, which is enough for the single constructor
				// parameter and is freed when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null `algorithm` becomes a zero handle, which reaches Java as a null argument.
				// Otherwise the wrapper's existing handle is passed without a new reference.
				__args [0] = new JniArgumentValue ((algorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithm).Handle);
				// Passing the runtime type means that a managed subclass gets its own Java class
				// instantiated instead of this base class, so its overrides can be reached from
				// Java.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/maps/android/clustering/algo/Algorithm;)V", ((object) this).GetType (), __args);
				// The handle must be attached before `FinishCreateInstance` runs the Java
				// constructor, so callbacks made during construction find this wrapper.
				// `TransferLocalRef` makes this object the owner of the local reference it is
				// given.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments on the object
				// just allocated.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/google/maps/android/clustering/algo/Algorithm;)V", this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the JNI call has ended, so its handle
				// cannot be finalized while Java still reads it.
				global::System.GC.KeepAlive (algorithm);
			}
		}

		// Cached callback for `getItems`. It stays null until Java first needs the managed
		// implementation.
		static Delegate? cb_getItems;
#pragma warning disable 0169
		// Named in the `Register` attribute on `Items`, so the runtime calls it when it registers
		// a managed override. Two threads can both see null and each build a delegate; either
		// result works the same.
		static Delegate GetGetItemsHandler ()
		{
			if (cb_getItems == null)
				cb_getItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetItems);
			return cb_getItems;
		}

		// Entry point for Java calls to `getItems`. `DoNotTransfer` leaves the caller's reference
		// untouched, because Java still owns it.
		static IntPtr n_GetItems (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so a managed override runs, and hands Java a new local
			// reference to a Java collection holding the result.
			return global::Android.Runtime.JavaCollection.ToLocalJniHandle (__this.Items);
		}
#pragma warning restore 0169

		// Set of items currently held by the Java object.
		public override unsafe global::System.Collections.ICollection Items {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='getItems' and count(parameter)=0]"
			[Register ("getItems", "()Ljava/util/Collection;", "GetGetItemsHandler")]
			get {
				const string __id = "getItems.()Ljava/util/Collection;";
				try {
					// Dispatches to the Java `getItems` method resolved by the name and signature
					// in `__id`; no arguments, so the argument pointer is null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// `TransferLocalRef` lets the returned collection wrapper take the local
					// reference and release it, so no reference leaks per call.
					return global::Android.Runtime.JavaCollection.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		// Cached callback for the distance getter, filled on first use by the handler method
		// below.
		static Delegate? cb_getMaxDistanceBetweenClusteredItems;
#pragma warning disable 0169
		static Delegate GetGetMaxDistanceBetweenClusteredItemsHandler ()
		{
			if (cb_getMaxDistanceBetweenClusteredItems == null)
				cb_getMaxDistanceBetweenClusteredItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxDistanceBetweenClusteredItems);
			return cb_getMaxDistanceBetweenClusteredItems;
		}

		// Java calling the getter lands here and reads the managed property, so a subclass
		// override decides the value.
		static int n_GetMaxDistanceBetweenClusteredItems (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxDistanceBetweenClusteredItems;
		}

		// Separate cache for the setter, because the getter and the setter are registered as two
		// Java methods.
		static Delegate? cb_setMaxDistanceBetweenClusteredItems_I;
		static Delegate GetSetMaxDistanceBetweenClusteredItems_IHandler ()
		{
			if (cb_setMaxDistanceBetweenClusteredItems_I == null)
				cb_setMaxDistanceBetweenClusteredItems_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxDistanceBetweenClusteredItems_I);
			return cb_setMaxDistanceBetweenClusteredItems_I;
		}

		// Java's `int` argument arrives as-is and is assigned through the managed setter.
		static void n_SetMaxDistanceBetweenClusteredItems_I (IntPtr jnienv, IntPtr native__this, int maxDistance)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.MaxDistanceBetweenClusteredItems = maxDistance;
		}
#pragma warning restore 0169

		// Plain `int` round trip to Java with no conversion or range check here, so any value,
		// including zero or a negative one, is forwarded unchanged.
		public override unsafe int MaxDistanceBetweenClusteredItems {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='getMaxDistanceBetweenClusteredItems' and count(parameter)=0]"
			[Register ("getMaxDistanceBetweenClusteredItems", "()I", "GetGetMaxDistanceBetweenClusteredItemsHandler")]
			get {
				const string __id = "getMaxDistanceBetweenClusteredItems.()I";
				try {
					// The `Int32` variant returns the Java `int` directly, so no reference needs
					// releasing.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='setMaxDistanceBetweenClusteredItems' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMaxDistanceBetweenClusteredItems", "(I)V", "GetSetMaxDistanceBetweenClusteredItems_IHandler")]
			set {
				const string __id = "setMaxDistanceBetweenClusteredItems.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Primitive value copied into the JNI slot; nothing needs cleanup afterwards,
					// which is why the `finally` block is empty.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Cached callback for `addItem`, created the first time Java needs to reach a managed
		// override.
		static Delegate? cb_addItem_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
		static Delegate GetAddItem_Lcom_google_maps_android_clustering_ClusterItem_Handler ()
		{
			if (cb_addItem_Lcom_google_maps_android_clustering_ClusterItem_ == null)
				cb_addItem_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddItem_Lcom_google_maps_android_clustering_ClusterItem_);
			return cb_addItem_Lcom_google_maps_android_clustering_ClusterItem_;
		}

		// Java-to-managed path for `addItem`. The boolean from the managed call is returned
		// unchanged as the Java result.
		static bool n_AddItem_Lcom_google_maps_android_clustering_ClusterItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The item is wrapped as a plain Java object without taking ownership. Its Java
			// reference may be null, in which case `item` is null.
			global::Java.Lang.Object? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddItem (item);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='addItem' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("addItem", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetAddItem_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
		public override unsafe bool AddItem (global::Java.Lang.Object? item)
		{
			// `__id` pairs the Java name with its JNI signature; here the item is typed as
			// `ClusterItem` and the result is a Java `boolean`.
			const string __id = "addItem.(Lcom/google/maps/android/clustering/ClusterItem;)Z";
			// A fresh local reference, unlike the constructor's borrowed handle, so it must be
			// deleted in the `finally` block.
			IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_item);
				// Returns the Java method's boolean result unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Runs even when the Java call throws, so each call releases its local reference
				// and repeated calls do not fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_item);
				// Keeps `item` alive until after the reference is released, so the object the
				// handle came from survives the whole call.
				global::System.GC.KeepAlive (item);
			}
		}

		// Cached callback for `addItems`, shared by every instance of this class.
		static Delegate? cb_addItems_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetAddItems_Ljava_util_Collection_Handler ()
		{
			if (cb_addItems_Ljava_util_Collection_ == null)
				cb_addItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddItems_Ljava_util_Collection_);
			return cb_addItems_Ljava_util_Collection_;
		}

		static bool n_AddItems_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_items)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps Java's collection as a managed `ICollection` without taking ownership of the
			// caller's reference.
			global::System.Collections.ICollection? items = global::Android.Runtime.JavaCollection.FromJniHandle (native_items, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddItems (items);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='addItems' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;T&gt;']]"
		[Register ("addItems", "(Ljava/util/Collection;)Z", "GetAddItems_Ljava_util_Collection_Handler")]
		public override unsafe bool AddItems (global::System.Collections.ICollection? items)
		{
			const string __id = "addItems.(Ljava/util/Collection;)Z";
			// Produces a local reference to a Java collection holding `items`, which the Java
			// method can take as a `java.util.Collection`.
			IntPtr native_items = global::Android.Runtime.JavaCollection.ToLocalJniHandle (items);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_items);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Same cleanup rule as `AddItem`: the local reference for the collection is
				// released whether or not Java threw.
				JNIEnv.DeleteLocalRef (native_items);
				global::System.GC.KeepAlive (items);
			}
		}

		// Cached callback for `clearItems`.
		static Delegate? cb_clearItems;
#pragma warning disable 0169
		static Delegate GetClearItemsHandler ()
		{
			if (cb_clearItems == null)
				cb_clearItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearItems);
			return cb_clearItems;
		}

		// Java's `clearItems` reaches the managed `ClearItems`, so an override can run its own
		// logic.
		static void n_ClearItems (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ClearItems ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='clearItems' and count(parameter)=0]"
		[Register ("clearItems", "()V", "GetClearItemsHandler")]
		public override unsafe void ClearItems ()
		{
			// No arguments and no result, so the call only needs the method id and this object's
			// handle.
			const string __id = "clearItems.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Cached callback for `getClusters`; the `F` suffix marks its single `float` parameter.
		static Delegate? cb_getClusters_F;
#pragma warning disable 0169
		static Delegate GetGetClusters_FHandler ()
		{
			if (cb_getClusters_F == null)
				cb_getClusters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_GetClusters_F);
			return cb_getClusters_F;
		}

		// Java's `float` zoom arrives unchanged and is passed to the managed method.
		static IntPtr n_GetClusters_F (IntPtr jnienv, IntPtr native__this, float zoom)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The managed result goes back as a `java.util.Set`, which matches the
			// `Ljava/util/Set;` return type that Java expects.
			return global::Android.Runtime.JavaSet.ToLocalJniHandle (__this.GetClusters (zoom));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='getClusters' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("getClusters", "(F)Ljava/util/Set;", "GetGetClusters_FHandler")]
		public override unsafe global::System.Collections.ICollection GetClusters (float zoom)
		{
			// The signature declares a Java `Set` as the return type, which is why `JavaSet` and
			// not `JavaCollection` converts the result.
			const string __id = "getClusters.(F)Ljava/util/Set;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The zoom value is forwarded as given, for example 12.5f, with no clamping here.
				__args [0] = new JniArgumentValue (zoom);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference, so the set wrapper releases it
				// later.
				return global::Android.Runtime.JavaSet.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Cached callback for `onCameraChange`. This method is virtual and not an override, so it
		// is declared first on this class.
		static Delegate? cb_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_;
#pragma warning disable 0169
		static Delegate GetOnCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_Handler ()
		{
			if (cb_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_ == null)
				cb_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_);
			return cb_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_;
		}

		// Java-to-managed path for camera changes; the camera position is wrapped without taking
		// ownership.
		static void n_OnCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraPosition)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null Java camera position becomes a null `cameraPosition` before the managed call.
			global::Android.Gms.Maps.Model.CameraPosition? cameraPosition = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.CameraPosition> (native_cameraPosition, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnCameraChange (cameraPosition);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='onCameraChange' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.CameraPosition']]"
		[Register ("onCameraChange", "(Lcom/google/android/gms/maps/model/CameraPosition;)V", "GetOnCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_Handler")]
		public virtual unsafe void OnCameraChange (global::Android.Gms.Maps.Model.CameraPosition? cameraPosition)
		{
			// Signature names the Maps `CameraPosition` model class as the only parameter, and
			// `void` as the result.
			const string __id = "onCameraChange.(Lcom/google/android/gms/maps/model/CameraPosition;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Borrows the wrapper's existing handle instead of making a local reference, which
				// is why no `DeleteLocalRef` appears below.
				__args [0] = new JniArgumentValue ((cameraPosition == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraPosition).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Because the handle is borrowed, keeping `cameraPosition` alive here is what
				// keeps it valid during the Java call.
				global::System.GC.KeepAlive (cameraPosition);
			}
		}

		// Cached callback for `removeItem`.
		static Delegate? cb_removeItem_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
		static Delegate GetRemoveItem_Lcom_google_maps_android_clustering_ClusterItem_Handler ()
		{
			if (cb_removeItem_Lcom_google_maps_android_clustering_ClusterItem_ == null)
				cb_removeItem_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveItem_Lcom_google_maps_android_clustering_ClusterItem_);
			return cb_removeItem_Lcom_google_maps_android_clustering_ClusterItem_;
		}

		// Mirror of the `addItem` callback: Java's item is wrapped, the managed `RemoveItem` runs,
		// and its boolean goes back to Java.
		static bool n_RemoveItem_Lcom_google_maps_android_clustering_ClusterItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveItem (item);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='removeItem' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("removeItem", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetRemoveItem_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
		public override unsafe bool RemoveItem (global::Java.Lang.Object? item)
		{
			// Same `ClusterItem` parameter and boolean result as `addItem`.
			const string __id = "removeItem.(Lcom/google/maps/android/clustering/ClusterItem;)Z";
			// Local reference owned by this call and released in the `finally` block below.
			IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_item);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Released whether or not the Java call succeeded, as in `AddItem`.
				JNIEnv.DeleteLocalRef (native_item);
				global::System.GC.KeepAlive (item);
			}
		}

		// Cached callback for `removeItems`.
		static Delegate? cb_removeItems_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetRemoveItems_Ljava_util_Collection_Handler ()
		{
			if (cb_removeItems_Ljava_util_Collection_ == null)
				cb_removeItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveItems_Ljava_util_Collection_);
			return cb_removeItems_Ljava_util_Collection_;
		}

		// Java's collection is presented to managed code as an `ICollection` and passed to the
		// managed `RemoveItems`.
		static bool n_RemoveItems_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_items)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.ICollection? items = global::Android.Runtime.JavaCollection.FromJniHandle (native_items, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveItems (items);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='removeItems' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;T&gt;']]"
		[Register ("removeItems", "(Ljava/util/Collection;)Z", "GetRemoveItems_Ljava_util_Collection_Handler")]
		public override unsafe bool RemoveItems (global::System.Collections.ICollection? items)
		{
			const string __id = "removeItems.(Ljava/util/Collection;)Z";
			// Same collection conversion as `AddItems`, producing a local reference owned by this
			// call.
			IntPtr native_items = global::Android.Runtime.JavaCollection.ToLocalJniHandle (items);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_items);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Local reference released whether or not Java threw, as in `AddItems`.
				JNIEnv.DeleteLocalRef (native_items);
				global::System.GC.KeepAlive (items);
			}
		}

		// Cached callback for `shouldReclusterOnMapMovement`.
		static Delegate? cb_shouldReclusterOnMapMovement;
#pragma warning disable 0169
		static Delegate GetShouldReclusterOnMapMovementHandler ()
		{
			if (cb_shouldReclusterOnMapMovement == null)
				cb_shouldReclusterOnMapMovement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldReclusterOnMapMovement);
			return cb_shouldReclusterOnMapMovement;
		}

		// Java asks the managed side, so a subclass override's answer is what Java receives.
		static bool n_ShouldReclusterOnMapMovement (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ShouldReclusterOnMapMovement ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='shouldReclusterOnMapMovement' and count(parameter)=0]"
		[Register ("shouldReclusterOnMapMovement", "()Z", "GetShouldReclusterOnMapMovementHandler")]
		public virtual unsafe bool ShouldReclusterOnMapMovement ()
		{
			// A method and not a property, with no parameters and a Java `boolean` result.
			const string __id = "shouldReclusterOnMapMovement.()Z";
			try {
				// Result from Java passed through unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Cached callback for `updateItem`.
		static Delegate? cb_updateItem_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
		static Delegate GetUpdateItem_Lcom_google_maps_android_clustering_ClusterItem_Handler ()
		{
			if (cb_updateItem_Lcom_google_maps_android_clustering_ClusterItem_ == null)
				cb_updateItem_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_UpdateItem_Lcom_google_maps_android_clustering_ClusterItem_);
			return cb_updateItem_Lcom_google_maps_android_clustering_ClusterItem_;
		}

		// Java-to-managed path for `updateItem`, following the same pattern as the add and remove
		// item callbacks.
		static bool n_UpdateItem_Lcom_google_maps_android_clustering_ClusterItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateItem (item);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='updateItem' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("updateItem", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetUpdateItem_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
		public override unsafe bool UpdateItem (global::Java.Lang.Object? item)
		{
			// Same parameter and result types as `addItem` and `removeItem`.
			const string __id = "updateItem.(Lcom/google/maps/android/clustering/ClusterItem;)Z";
			// Local reference created per call, which the `finally` block releases.
			IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_item);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Released before the keep-alive so the handle stays valid until the reference is
				// gone, as in `AddItem` and `RemoveItem`.
				JNIEnv.DeleteLocalRef (native_item);
				global::System.GC.KeepAlive (item);
			}
		}

	}
}
#pragma warning restore 1591
