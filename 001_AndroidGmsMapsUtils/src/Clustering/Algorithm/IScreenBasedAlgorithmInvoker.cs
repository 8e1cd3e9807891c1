/*
 * Wraps a Java object that implements the ScreenBasedAlgorithm clustering interface so managed
 * code can call it through the IScreenBasedAlgorithm interface. Calls also run the other way: when
 * Java calls a method on a managed implementation of the interface, a static handler dispatches
 * it. Managed-to-Java calls look up a JNI method ID on the wrapped object's runtime class, cache
 * it in an instance field, pack arguments into stack-allocated JValue slots and invoke through
 * JNIEnv. Java-to-managed calls go through static handlers that find the managed peer and call the
 * interface member. Those handlers are created lazily and cached as static delegates. A global
 * class reference, taken in the constructor and released in Dispose, is the state that every
 * managed-to-Java call depends on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Clustering.Algorithm {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java-side wrapper class is produced for this type. The JNI
	/// name maps it onto the Java interface it stands in for.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/clustering/algo/ScreenBasedAlgorithm", DoNotGenerateAcw=true)]
	internal class IScreenBasedAlgorithmInvoker : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm {
		/// <summary>
		/// Global reference to the wrapped instance's concrete runtime class, not the interface.
		/// Method IDs are resolved against it. It stays valid until Dispose deletes it, so no call
		/// may be made after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface class itself, taken from _members. Validate uses it for the
		/// instance-of check. It is static because it does not depend on any particular wrapped
		/// object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the existing managed peer for the handle if there is one, or a wrapper for it.
		/// The transfer argument says whether the caller's JNI reference is handed over or only
		/// borrowed.
		/// </summary>
		public static Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base-call argument, before the base class takes the
		/// handle. A wrong object therefore throws before any wrapper exists. For example, a handle
		/// to a java.lang.String gives "Unable to convert instance of type 'java.lang.String' to
		/// type 'com.google.maps.android.clustering.algo.ScreenBasedAlgorithm'."
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.clustering.algo.ScreenBasedAlgorithm"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before the base releases the instance handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field means a second Dispose skips DeleteGlobalRef instead of deleting
			// the same reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IScreenBasedAlgorithmInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which only lives until the current native
			// frame returns. It is promoted to a global reference so it lasts for the wrapper's
			// lifetime, and the local one is freed at once so the limited local-reference table
			// does not fill up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Each cb_ field holds one delegate shared by all instances. It is built on first request
		/// and reused afterwards, so the same callback object is handed out every time.
		/// </summary>
		static Delegate? cb_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_;
		static Delegate GetOnCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_Handler ()
		{
			if (cb_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_ is null)
				cb_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_);
			return cb_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_;
		}

		/// <summary>
		/// Entry point for Java calling onCameraChange on a managed implementation. DoNotTransfer
		/// is used because both references still belong to the Java caller, so the lookups must not
		/// free them. A null position reference reaches OnCameraChange as null.
		/// </summary>
		static void n_OnCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_position)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var position = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Model.CameraPosition> (native_position, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnCameraChange (position);
		}

		/// <summary>
		/// Method IDs are cached per instance, not statically, because class_ref can be a different
		/// concrete class for each wrapped object. A lookup costs one GetMethodID on first use
		/// only.
		/// </summary>
		IntPtr id_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_;
		public unsafe void OnCameraChange (global::Android.Gms.Maps.Model.CameraPosition? position)
		{
			if (id_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_ == IntPtr.Zero)
				id_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_ = JNIEnv.GetMethodID (class_ref, "onCameraChange", "(Lcom/google/android/gms/maps/model/CameraPosition;)V");
			JValue* __args = stackalloc JValue [1];
			// A null position is passed as IntPtr.Zero, which Java receives as a null reference.
			__args [0] = new JValue (position == null ? IntPtr.Zero : ((global::Java.Lang.Object) position).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_, __args);
		}

		static Delegate? cb_shouldReclusterOnMapMovement;
		static Delegate GetShouldReclusterOnMapMovementHandler ()
		{
			if (cb_shouldReclusterOnMapMovement is null)
				cb_shouldReclusterOnMapMovement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldReclusterOnMapMovement);
			return cb_shouldReclusterOnMapMovement;
		}

		/// <summary>
		/// Returns the managed implementation's answer as the Java boolean result of
		/// shouldReclusterOnMapMovement.
		/// </summary>
		static bool n_ShouldReclusterOnMapMovement (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ShouldReclusterOnMapMovement ();
		}

		IntPtr id_shouldReclusterOnMapMovement;
		public unsafe bool ShouldReclusterOnMapMovement ()
		{
			if (id_shouldReclusterOnMapMovement == IntPtr.Zero)
				id_shouldReclusterOnMapMovement = JNIEnv.GetMethodID (class_ref, "shouldReclusterOnMapMovement", "()Z");
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_shouldReclusterOnMapMovement);
			return __ret;
		}

		static Delegate? cb_getItems;
		static Delegate GetGetItemsHandler ()
		{
			if (cb_getItems is null)
				cb_getItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetItems);
			return cb_getItems;
		}

		/// <summary>
		/// The managed Items collection is turned into a new local JNI reference. That reference is
		/// the return value, and Java takes it over when the handler returns.
		/// </summary>
		static IntPtr n_GetItems (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaCollection.ToLocalJniHandle (__this.Items);
		}

		IntPtr id_getItems;
		public unsafe global::System.Collections.ICollection Items {
			get {
				if (id_getItems == IntPtr.Zero)
					id_getItems = JNIEnv.GetMethodID (class_ref, "getItems", "()Ljava/util/Collection;");
				// CallObjectMethod returns a local reference. TransferLocalRef hands it to the
				// returned collection wrapper, which is then responsible for releasing it, so no
				// separate DeleteLocalRef follows.
				return global::Android.Runtime.JavaCollection.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getItems), global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getMaxDistanceBetweenClusteredItems;
		static Delegate GetGetMaxDistanceBetweenClusteredItemsHandler ()
		{
			if (cb_getMaxDistanceBetweenClusteredItems is null)
				cb_getMaxDistanceBetweenClusteredItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxDistanceBetweenClusteredItems);
			return cb_getMaxDistanceBetweenClusteredItems;
		}

		static int n_GetMaxDistanceBetweenClusteredItems (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Java int result comes straight from the managed property getter.
			return __this.MaxDistanceBetweenClusteredItems;
		}

		static Delegate? cb_setMaxDistanceBetweenClusteredItems_I;
		static Delegate GetSetMaxDistanceBetweenClusteredItems_IHandler ()
		{
			if (cb_setMaxDistanceBetweenClusteredItems_I is null)
				cb_setMaxDistanceBetweenClusteredItems_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxDistanceBetweenClusteredItems_I);
			return cb_setMaxDistanceBetweenClusteredItems_I;
		}

		static void n_SetMaxDistanceBetweenClusteredItems_I (IntPtr jnienv, IntPtr native__this, int maxDistance)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Java's setMaxDistanceBetweenClusteredItems(int) arrives as an assignment to the
			// managed property.
			__this.MaxDistanceBetweenClusteredItems = maxDistance;
		}

		/// <summary>
		/// The getter and setter are separate Java methods with different signatures ("()I" and
		/// "(I)V"), so each gets its own cached ID.
		/// </summary>
		IntPtr id_getMaxDistanceBetweenClusteredItems;
		IntPtr id_setMaxDistanceBetweenClusteredItems_I;
		public unsafe int MaxDistanceBetweenClusteredItems {
			get {
				if (id_getMaxDistanceBetweenClusteredItems == IntPtr.Zero)
					id_getMaxDistanceBetweenClusteredItems = JNIEnv.GetMethodID (class_ref, "getMaxDistanceBetweenClusteredItems", "()I");
				int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getMaxDistanceBetweenClusteredItems);
				return __ret;
			}
			set {
				if (id_setMaxDistanceBetweenClusteredItems_I == IntPtr.Zero)
					id_setMaxDistanceBetweenClusteredItems_I = JNIEnv.GetMethodID (class_ref, "setMaxDistanceBetweenClusteredItems", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// The int goes into the single JValue slot unchanged. For example, setting 100
				// passes 100 to setMaxDistanceBetweenClusteredItems.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setMaxDistanceBetweenClusteredItems_I, __args);
			}
		}

		static Delegate? cb_addItem_Ljava_lang_Object_;
		static Delegate GetAddItem_Ljava_lang_Object_Handler ()
		{
			if (cb_addItem_Ljava_lang_Object_ is null)
				cb_addItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddItem_Ljava_lang_Object_);
			return cb_addItem_Ljava_lang_Object_;
		}

		static bool n_AddItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The item is looked up as a plain Java.Lang.Object because the Java signature takes
			// java.lang.Object.
			var item = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_item, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __result = __this.AddItem (item!);
			return __result;
		}

		IntPtr id_addItem_Ljava_lang_Object_;
		/// <summary>
		/// Returns whatever boolean the Java addItem produces. This wrapper adds no meaning of its
		/// own to true or false.
		/// </summary>
		public unsafe bool AddItem (global::Java.Lang.Object item)
		{
			if (id_addItem_Ljava_lang_Object_ == IntPtr.Zero)
				id_addItem_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "addItem", "(Ljava/lang/Object;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_addItem_Ljava_lang_Object_, __args);
			return __ret;
		}

		static Delegate? cb_addItems_Ljava_util_Collection_;
		static Delegate GetAddItems_Ljava_util_Collection_Handler ()
		{
			if (cb_addItems_Ljava_util_Collection_ is null)
				cb_addItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddItems_Ljava_util_Collection_);
			return cb_addItems_Ljava_util_Collection_;
		}

		static bool n_AddItems_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_items)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The incoming java.util.Collection is wrapped without taking ownership, so the Java
			// caller's reference stays intact after the handler returns.
			var items = global::Android.Runtime.JavaCollection.FromJniHandle (native_items, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __result = __this.AddItems (items);
			return __result;
		}

		IntPtr id_addItems_Ljava_util_Collection_;
		public unsafe bool AddItems (global::System.Collections.ICollection items)
		{
			if (id_addItems_Ljava_util_Collection_ == IntPtr.Zero)
				id_addItems_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "addItems", "(Ljava/util/Collection;)Z");
			// ToLocalJniHandle builds a new local reference for the managed collection. It is
			// deleted right after the call, once Java has used it, so repeated calls from a
			// long-running native frame do not pile up local references.
			IntPtr native_items = global::Android.Runtime.JavaCollection.ToLocalJniHandle (items);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_items);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_addItems_Ljava_util_Collection_, __args);
			JNIEnv.DeleteLocalRef (native_items);
			return __ret;
		}

		static Delegate? cb_clearItems;
		static Delegate GetClearItemsHandler ()
		{
			if (cb_clearItems is null)
				cb_clearItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearItems);
			return cb_clearItems;
		}

		/// <summary>
		/// Forwards Java's clearItems to the managed implementation. There are no arguments and no
		/// result.
		/// </summary>
		static void n_ClearItems (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ClearItems ();
		}

		IntPtr id_clearItems;
		public unsafe void ClearItems ()
		{
			if (id_clearItems == IntPtr.Zero)
				id_clearItems = JNIEnv.GetMethodID (class_ref, "clearItems", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_clearItems);
		}

		static Delegate? cb_getClusters_F;
		static Delegate GetGetClusters_FHandler ()
		{
			if (cb_getClusters_F is null)
				cb_getClusters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_GetClusters_F);
			return cb_getClusters_F;
		}

		/// <summary>
		/// The managed result is converted to a java.util.Set local reference to match the
		/// "(F)Ljava/util/Set;" descriptor that Java expects to get back.
		/// </summary>
		static IntPtr n_GetClusters_F (IntPtr jnienv, IntPtr native__this, float zoom)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaSet.ToLocalJniHandle (__this.GetClusters (zoom));
		}

		IntPtr id_getClusters_F;
		/// <summary>
		/// The zoom float is passed as the single F argument. For example, GetClusters(12.5f) calls
		/// getClusters(12.5). The returned Set is wrapped with TransferLocalRef, so the wrapper
		/// owns and releases that reference.
		/// </summary>
		public unsafe global::System.Collections.ICollection GetClusters (float zoom)
		{
			if (id_getClusters_F == IntPtr.Zero)
				id_getClusters_F = JNIEnv.GetMethodID (class_ref, "getClusters", "(F)Ljava/util/Set;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (zoom);
			return global::Android.Runtime.JavaSet.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getClusters_F, __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_lock;
		static Delegate GetLockHandler ()
		{
			if (cb_lock is null)
				cb_lock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Lock);
			return cb_lock;
		}

		/// <summary>
		/// Forwards Java's lock call to the managed implementation. Pairing it with Unlock is left
		/// to the callers.
		/// </summary>
		static void n_Lock (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Lock ();
		}

		IntPtr id_lock;
		public unsafe void Lock ()
		{
			if (id_lock == IntPtr.Zero)
				id_lock = JNIEnv.GetMethodID (class_ref, "lock", "()V");
			// Calls lock on the Java object and returns when that call returns. Whatever waiting
			// or exclusion it involves happens on the Java side.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_lock);
		}

		static Delegate? cb_removeItem_Ljava_lang_Object_;
		static Delegate GetRemoveItem_Ljava_lang_Object_Handler ()
		{
			if (cb_removeItem_Ljava_lang_Object_ is null)
				cb_removeItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveItem_Ljava_lang_Object_);
			return cb_removeItem_Ljava_lang_Object_;
		}

		/// <summary>
		/// Same conversion as the add handler: the item is borrowed from Java and passed on to the
		/// managed RemoveItem, whose boolean is returned to Java.
		/// </summary>
		static bool n_RemoveItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var item = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_item, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __result = __this.RemoveItem (item!);
			return __result;
		}

		IntPtr id_removeItem_Ljava_lang_Object_;
		/// <summary>
		/// A null item becomes a Java null argument. The boolean comes unchanged from the Java
		/// removeItem.
		/// </summary>
		public unsafe bool RemoveItem (global::Java.Lang.Object item)
		{
			if (id_removeItem_Ljava_lang_Object_ == IntPtr.Zero)
				id_removeItem_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "removeItem", "(Ljava/lang/Object;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_removeItem_Ljava_lang_Object_, __args);
			return __ret;
		}

		static Delegate? cb_removeItems_Ljava_util_Collection_;
		static Delegate GetRemoveItems_Ljava_util_Collection_Handler ()
		{
			if (cb_removeItems_Ljava_util_Collection_ is null)
				cb_removeItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveItems_Ljava_util_Collection_);
			return cb_removeItems_Ljava_util_Collection_;
		}

		static bool n_RemoveItems_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_items)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The collection is wrapped with DoNotTransfer, so the handler does not free the Java
			// caller's reference.
			var items = global::Android.Runtime.JavaCollection.FromJniHandle (native_items, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __result = __this.RemoveItems (items);
			return __result;
		}

		IntPtr id_removeItems_Ljava_util_Collection_;
		public unsafe bool RemoveItems (global::System.Collections.ICollection items)
		{
			if (id_removeItems_Ljava_util_Collection_ == IntPtr.Zero)
				id_removeItems_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "removeItems", "(Ljava/util/Collection;)Z");
			// As in AddItems, a temporary local reference is made for the managed collection and
			// deleted once removeItems returns.
			IntPtr native_items = global::Android.Runtime.JavaCollection.ToLocalJniHandle (items);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_items);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_removeItems_Ljava_util_Collection_, __args);
			JNIEnv.DeleteLocalRef (native_items);
			return __ret;
		}

		static Delegate? cb_unlock;
		static Delegate GetUnlockHandler ()
		{
			if (cb_unlock is null)
				cb_unlock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Unlock);
			return cb_unlock;
		}

		/// <summary>
		/// Forwards Java's unlock call to the managed implementation.
		/// </summary>
		static void n_Unlock (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Unlock ();
		}

		IntPtr id_unlock;
		public unsafe void Unlock ()
		{
			if (id_unlock == IntPtr.Zero)
				id_unlock = JNIEnv.GetMethodID (class_ref, "unlock", "()V");
			// Calls unlock on the wrapped Java object. It should follow an earlier Lock on the
			// same object.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unlock);
		}

		static Delegate? cb_updateItem_Ljava_lang_Object_;
		static Delegate GetUpdateItem_Ljava_lang_Object_Handler ()
		{
			if (cb_updateItem_Ljava_lang_Object_ is null)
				cb_updateItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_UpdateItem_Ljava_lang_Object_);
			return cb_updateItem_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java's updateItem arrives here. The item reference is borrowed, and the managed
		/// UpdateItem result becomes the Java boolean return.
		/// </summary>
		static bool n_UpdateItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var item = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_item, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __result = __this.UpdateItem (item!);
			return __result;
		}

		IntPtr id_updateItem_Ljava_lang_Object_;
		/// <summary>
		/// Passes the item's handle, or a Java null, to updateItem and returns its boolean
		/// unchanged.
		/// </summary>
		public unsafe bool UpdateItem (global::Java.Lang.Object item)
		{
			if (id_updateItem_Ljava_lang_Object_ == IntPtr.Zero)
				id_updateItem_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "updateItem", "(Ljava/lang/Object;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_updateItem_Ljava_lang_Object_, __args);
			return __ret;
		}

		/// <summary>
		/// Binds this wrapper to the Java interface's JNI name. java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it, so the name must match the Register attribute above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/google/maps/android/clustering/algo/ScreenBasedAlgorithm", typeof (IScreenBasedAlgorithmInvoker));
	}
}
