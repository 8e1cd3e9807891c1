/*
 * Binds the Java class com/google/maps/android/data/Layer to .NET as an abstract managed peer, so
 * C# code can drive a map data layer and Java can call back into C# overrides. Calls from C# reach
 * Java through the static _members table: each property or method names a Java member by name and
 * JNI signature and passes raw handles. Calls from Java reach C# through the static n_ methods;
 * the Get...Handler method named in each Register attribute creates and caches the delegate for
 * them. The nested types carry the feature-click listener: an interface, an invoker that wraps a
 * Java listener for C# callers, and an implementor that raises FeatureClick when Java reports a
 * click.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced for this type; it maps onto
	/// the existing Java class named in the attribute.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/data/Layer", DoNotGenerateAcw=true)]
	public abstract class Layer : global::Java.Lang.Object {
		/// <summary>
		/// Cached delegate for Java calls to getContainers; it stays null until
		/// GetGetContainersHandler first runs, and every cb_ field below follows the same pattern.
		/// </summary>
		static global::System.Delegate? cb_getContainers;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of the Register
		/// attribute on Containers, and uses the delegate it returns when Java dispatches
		/// getContainers to a managed subclass.
		/// </summary>
		static global::System.Delegate GetGetContainersHandler ()
		{
			if (cb_getContainers == null)
				cb_getContainers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContainers);
			return cb_getContainers;
		}

		/// <summary>
		/// Runs when Java calls getContainers on an object backed by a managed subclass: it finds
		/// the managed peer for native__this and reads the virtual Containers property, so a C#
		/// override is used, then returns the result as a new local reference for the Java caller.
		/// </summary>
		static nint n_GetContainers (nint jnienv, nint native__this)
		{
			// DoNotTransfer leaves the incoming handle owned by the JNI caller, because Java owns
			// that reference for this call; the ! only silences the nullable warning and adds no
			// check.
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Containers);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same cache-then-forward pattern as getContainers, here for the default line-string
		/// style.
		/// </summary>
		static global::System.Delegate? cb_getDefaultLineStringStyle;
#pragma warning disable 0169
		static global::System.Delegate GetGetDefaultLineStringStyleHandler ()
		{
			if (cb_getDefaultLineStringStyle == null)
				cb_getDefaultLineStringStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultLineStringStyle);
			return cb_getDefaultLineStringStyle;
		}

		/// <summary>
		/// Reads the virtual property so a managed override supplies the style Java sees.
		/// </summary>
		static nint n_GetDefaultLineStringStyle (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.DefaultLineStringStyle);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_getDefaultPointStyle;
#pragma warning disable 0169
		static global::System.Delegate GetGetDefaultPointStyleHandler ()
		{
			if (cb_getDefaultPointStyle == null)
				cb_getDefaultPointStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultPointStyle);
			return cb_getDefaultPointStyle;
		}

		/// <summary>
		/// Returns the default point style through the same lookup and local-reference conversion
		/// as the other getters.
		/// </summary>
		static nint n_GetDefaultPointStyle (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.DefaultPointStyle);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_getDefaultPolygonStyle;
#pragma warning disable 0169
		static global::System.Delegate GetGetDefaultPolygonStyleHandler ()
		{
			if (cb_getDefaultPolygonStyle == null)
				cb_getDefaultPolygonStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultPolygonStyle);
			return cb_getDefaultPolygonStyle;
		}

		/// <summary>
		/// Returns the default polygon style the same way.
		/// </summary>
		static nint n_GetDefaultPolygonStyle (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.DefaultPolygonStyle);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_getFeatures;
#pragma warning disable 0169
		static global::System.Delegate GetGetFeaturesHandler ()
		{
			if (cb_getFeatures == null)
				cb_getFeatures = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFeatures);
			return cb_getFeatures;
		}

		/// <summary>
		/// Lets Java read Features from a managed override; the Iterable handle is returned as a
		/// fresh local reference.
		/// </summary>
		static nint n_GetFeatures (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Features);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_getGroundOverlays;
#pragma warning disable 0169
		static global::System.Delegate GetGetGroundOverlaysHandler ()
		{
			if (cb_getGroundOverlays == null)
				cb_getGroundOverlays = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroundOverlays);
			return cb_getGroundOverlays;
		}

		/// <summary>
		/// Forwards Java's getGroundOverlays to the managed GroundOverlays property.
		/// </summary>
		static nint n_GetGroundOverlays (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GroundOverlays);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_hasContainers;
#pragma warning disable 0169
		static global::System.Delegate GetHasContainersHandler ()
		{
			if (cb_hasContainers == null)
				cb_hasContainers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasContainers);
			return cb_hasContainers;
		}

		/// <summary>
		/// Boolean results go back to Java as plain values, so no handle conversion is needed,
		/// unlike the object getters above.
		/// </summary>
		static bool n_HasContainers (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasContainers;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_hasFeatures;
#pragma warning disable 0169
		static global::System.Delegate GetHasFeaturesHandler ()
		{
			if (cb_hasFeatures == null)
				cb_hasFeatures = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasFeatures);
			return cb_hasFeatures;
		}

		/// <summary>
		/// Forwards hasFeatures to the protected HasFeatures property, which a subclass may
		/// override.
		/// </summary>
		static bool n_HasFeatures (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasFeatures;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_isLayerOnMap;
#pragma warning disable 0169
		static global::System.Delegate GetIsLayerOnMapHandler ()
		{
			if (cb_isLayerOnMap == null)
				cb_isLayerOnMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLayerOnMap);
			return cb_isLayerOnMap;
		}

		/// <summary>
		/// Forwards isLayerOnMap to the managed IsLayerOnMap property.
		/// </summary>
		static bool n_IsLayerOnMap (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsLayerOnMap;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_getMap;
#pragma warning disable 0169
		static global::System.Delegate GetGetMapHandler ()
		{
			if (cb_getMap == null)
				cb_getMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMap);
			return cb_getMap;
		}

		/// <summary>
		/// Forwards getMap so Java receives the map a managed override reports.
		/// </summary>
		static nint n_GetMap (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Map);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setMap_Lcom_google_android_gms_maps_GoogleMap_;
#pragma warning disable 0169
		static global::System.Delegate GetSetMap_Lcom_google_android_gms_maps_GoogleMap_Handler ()
		{
			if (cb_setMap_Lcom_google_android_gms_maps_GoogleMap_ == null)
				cb_setMap_Lcom_google_android_gms_maps_GoogleMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMap_Lcom_google_android_gms_maps_GoogleMap_);
			return cb_setMap_Lcom_google_android_gms_maps_GoogleMap_;
		}

		/// <summary>
		/// Wraps the incoming map handle without taking ownership; a Java null becomes a C# null
		/// and is assigned as is.
		/// </summary>
		static void n_SetMap_Lcom_google_android_gms_maps_GoogleMap_ (nint jnienv, nint native__this, nint native_map)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Maps.GoogleMap? map = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap> (native_map, JniHandleOwnership.DoNotTransfer);
			__this.Map = map;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_addFeature_Lcom_google_maps_android_data_Feature_;
#pragma warning disable 0169
		static global::System.Delegate GetAddFeature_Lcom_google_maps_android_data_Feature_Handler ()
		{
			if (cb_addFeature_Lcom_google_maps_android_data_Feature_ == null)
				cb_addFeature_Lcom_google_maps_android_data_Feature_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddFeature_Lcom_google_maps_android_data_Feature_);
			return cb_addFeature_Lcom_google_maps_android_data_Feature_;
		}

		/// <summary>
		/// The ! on feature only quiets the compiler, so a null Java argument still reaches
		/// AddFeature as null.
		/// </summary>
		static void n_AddFeature_Lcom_google_maps_android_data_Feature_ (nint jnienv, nint native__this, nint native_feature)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Maps.Utils.Data.Feature? feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
			__this.AddFeature (feature!);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_addGeoJsonToMap;
#pragma warning disable 0169
		static global::System.Delegate GetAddGeoJsonToMapHandler ()
		{
			if (cb_addGeoJsonToMap == null)
				cb_addGeoJsonToMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AddGeoJsonToMap);
			return cb_addGeoJsonToMap;
		}

		/// <summary>
		/// Forwards Java's addGeoJsonToMap to the managed virtual method so a subclass override
		/// runs.
		/// </summary>
		static void n_AddGeoJsonToMap (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AddGeoJsonToMap ();
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_addKMLToMap;
#pragma warning disable 0169
		static global::System.Delegate GetAddKMLToMapHandler ()
		{
			if (cb_addKMLToMap == null)
				cb_addKMLToMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AddKMLToMap);
			return cb_addKMLToMap;
		}

		/// <summary>
		/// Forwards Java's addKMLToMap to the managed virtual method.
		/// </summary>
		static void n_AddKMLToMap (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AddKMLToMap ();
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_addLayerToMap;
#pragma warning disable 0169
		static global::System.Delegate GetAddLayerToMapHandler ()
		{
			if (cb_addLayerToMap == null)
				cb_addLayerToMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AddLayerToMap);
			return cb_addLayerToMap;
		}

		/// <summary>
		/// AddLayerToMap is abstract in C#, so this call always lands in the managed subclass's
		/// implementation.
		/// </summary>
		static void n_AddLayerToMap (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AddLayerToMap ();
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_getContainerFeature_Ljava_lang_Object_;
#pragma warning disable 0169
		static global::System.Delegate GetGetContainerFeature_Ljava_lang_Object_Handler ()
		{
			if (cb_getContainerFeature_Ljava_lang_Object_ == null)
				cb_getContainerFeature_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetContainerFeature_Ljava_lang_Object_);
			return cb_getContainerFeature_Ljava_lang_Object_;
		}

		/// <summary>
		/// Wraps the Java map object, asks the managed GetContainerFeature for the matching
		/// feature, and turns the answer into a local reference for Java.
		/// </summary>
		static nint n_GetContainerFeature_Ljava_lang_Object_ (nint jnienv, nint native__this, nint native_mapObject)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? mapObject = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_mapObject, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Utils.Data.Feature? __ret = __this.GetContainerFeature (mapObject!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_getFeature_Ljava_lang_Object_;
#pragma warning disable 0169
		static global::System.Delegate GetGetFeature_Ljava_lang_Object_Handler ()
		{
			if (cb_getFeature_Ljava_lang_Object_ == null)
				cb_getFeature_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetFeature_Ljava_lang_Object_);
			return cb_getFeature_Ljava_lang_Object_;
		}

		/// <summary>
		/// Same as the container lookup, but calls GetFeature.
		/// </summary>
		static nint n_GetFeature_Ljava_lang_Object_ (nint jnienv, nint native__this, nint native_mapObject)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? mapObject = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_mapObject, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Utils.Data.Feature? __ret = __this.GetFeature (mapObject!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_removeFeature_Lcom_google_maps_android_data_Feature_;
#pragma warning disable 0169
		static global::System.Delegate GetRemoveFeature_Lcom_google_maps_android_data_Feature_Handler ()
		{
			if (cb_removeFeature_Lcom_google_maps_android_data_Feature_ == null)
				cb_removeFeature_Lcom_google_maps_android_data_Feature_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveFeature_Lcom_google_maps_android_data_Feature_);
			return cb_removeFeature_Lcom_google_maps_android_data_Feature_;
		}

		/// <summary>
		/// Passes the Java feature to the protected RemoveFeature, null included.
		/// </summary>
		static void n_RemoveFeature_Lcom_google_maps_android_data_Feature_ (nint jnienv, nint native__this, nint native_feature)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Maps.Utils.Data.Feature? feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
			__this.RemoveFeature (feature!);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_removeLayerFromMap;
#pragma warning disable 0169
		static global::System.Delegate GetRemoveLayerFromMapHandler ()
		{
			if (cb_removeLayerFromMap == null)
				cb_removeLayerFromMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveLayerFromMap);
			return cb_removeLayerFromMap;
		}

		/// <summary>
		/// Forwards Java's removeLayerFromMap to the managed virtual method.
		/// </summary>
		static void n_RemoveLayerFromMap (nint jnienv, nint native__this)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveLayerFromMap ();
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_;
#pragma warning disable 0169
		static global::System.Delegate GetSetOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_Handler ()
		{
			if (cb_setOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_ == null)
				cb_setOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_);
			return cb_setOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_;
		}

		/// <summary>
		/// Java passes a listener handle; GetObject returns the managed peer if one exists,
		/// otherwise a wrapper (the invoker named on IOnFeatureClickListener).
		/// </summary>
		static void n_SetOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_ (nint jnienv, nint native__this, nint native_listener)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListener? listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnFeatureClickListener (listener!);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_storeRenderer_Lcom_google_maps_android_data_Renderer_;
#pragma warning disable 0169
		static global::System.Delegate GetStoreRenderer_Lcom_google_maps_android_data_Renderer_Handler ()
		{
			if (cb_storeRenderer_Lcom_google_maps_android_data_Renderer_ == null)
				cb_storeRenderer_Lcom_google_maps_android_data_Renderer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StoreRenderer_Lcom_google_maps_android_data_Renderer_);
			return cb_storeRenderer_Lcom_google_maps_android_data_Renderer_;
		}

		/// <summary>
		/// Forwards storeRenderer with the wrapped renderer, which may be null.
		/// </summary>
		static void n_StoreRenderer_Lcom_google_maps_android_data_Renderer_ (nint jnienv, nint native__this, nint native_renderer)
		{
			Layer __this = Java.Lang.Object.GetObject<Layer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Gms.Maps.Utils.Data.Renderer? renderer = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (native_renderer, JniHandleOwnership.DoNotTransfer);
			__this.StoreRenderer (renderer!);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI class handle for Layer, taken from the shared _members table.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Used when wrapping a Java Layer that already exists; transfer tells the base class
		/// whether this peer takes over the reference in javaReference.
		/// </summary>
		protected Layer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One table per type, shared by all instances: it resolves and caches the Java class and
		/// method IDs behind every call below, and is keyed by the JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/Layer", typeof (Layer));
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Layer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java instance is bound to this peer, so creating a
			// second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass create an instance of its own Java
				// type rather than of Layer itself.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the new local reference to the peer, which keeps its own
				// reference and releases the local one.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance only allocates; FinishCreateInstance runs the Java "()V"
				// constructor, so the handle must be set between the two for callbacks during
				// construction to find this peer.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Virtual Java dispatch is used, so a Java subclass's getContainers runs; the key string
		/// is name, a dot, then the JNI signature, here no arguments and a java.lang.Iterable
		/// result.
		/// </summary>
		public virtual unsafe global::Java.Lang.IIterable? Containers {
			[global::Android.Runtime.Register ("getContainers", "()Ljava/lang/Iterable;", "GetGetContainersHandler")]
			get {
				try  {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getContainers.()Ljava/lang/Iterable;", this, null);
					// A null Java result yields null; otherwise the local reference is released
					// once wrapped.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Default line-string style that the Java layer reports; null if Java returns null.
		/// </summary>
		public virtual unsafe global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonLineStringStyle? DefaultLineStringStyle {
			[global::Android.Runtime.Register ("getDefaultLineStringStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;", "GetGetDefaultLineStringStyleHandler")]
			get {
				try  {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDefaultLineStringStyle.()Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;", this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonLineStringStyle> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Default point style from Java, wrapped the same way.
		/// </summary>
		public virtual unsafe global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonPointStyle? DefaultPointStyle {
			[global::Android.Runtime.Register ("getDefaultPointStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;", "GetGetDefaultPointStyleHandler")]
			get {
				try  {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDefaultPointStyle.()Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;", this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonPointStyle> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Default polygon style from Java, wrapped the same way.
		/// </summary>
		public virtual unsafe global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonPolygonStyle? DefaultPolygonStyle {
			[global::Android.Runtime.Register ("getDefaultPolygonStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;", "GetGetDefaultPolygonStyleHandler")]
			get {
				try  {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDefaultPolygonStyle.()Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;", this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonPolygonStyle> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Iterable of the layer's features as Java returns it; items come back as Java objects and
		/// need casting by the caller.
		/// </summary>
		public virtual unsafe global::Java.Lang.IIterable? Features {
			[global::Android.Runtime.Register ("getFeatures", "()Ljava/lang/Iterable;", "GetGetFeaturesHandler")]
			get {
				try  {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFeatures.()Ljava/lang/Iterable;", this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Iterable of ground overlays from Java, wrapped without copying the elements.
		/// </summary>
		public virtual unsafe global::Java.Lang.IIterable? GroundOverlays {
			[global::Android.Runtime.Register ("getGroundOverlays", "()Ljava/lang/Iterable;", "GetGetGroundOverlaysHandler")]
			get {
				try  {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getGroundOverlays.()Ljava/lang/Iterable;", this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Asks Java whether the layer has containers; "()Z" is the JNI signature for a no-argument
		/// boolean method.
		/// </summary>
		public virtual unsafe bool HasContainers {
			[global::Android.Runtime.Register ("hasContainers", "()Z", "GetHasContainersHandler")]
			get {
				try  {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasContainers.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Protected, so only subclasses read it; the value comes straight from Java's hasFeatures.
		/// </summary>
		protected virtual unsafe bool HasFeatures {
			[global::Android.Runtime.Register ("hasFeatures", "()Z", "GetHasFeaturesHandler")]
			get {
				try  {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasFeatures.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Asks Java whether the layer is currently on a map.
		/// </summary>
		public virtual unsafe bool IsLayerOnMap {
			[global::Android.Runtime.Register ("isLayerOnMap", "()Z", "GetIsLayerOnMapHandler")]
			get {
				try  {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLayerOnMap.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter and setter map to getMap and setMap; each Register names its own handler so Java
		/// can reach either override separately.
		/// </summary>
		public virtual unsafe global::Android.Gms.Maps.GoogleMap? Map {
			[global::Android.Runtime.Register ("getMap", "()Lcom/google/android/gms/maps/GoogleMap;", "GetGetMapHandler")]
			get {
				try  {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMap.()Lcom/google/android/gms/maps/GoogleMap;", this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setMap", "(Lcom/google/android/gms/maps/GoogleMap;)V", "GetSetMap_Lcom_google_android_gms_maps_GoogleMap_Handler")]
			set {
				try  {
					// One argument slot, matching the single parameter in the setMap signature;
					// null is sent as IntPtr.Zero, which Java sees as null.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setMap.(Lcom/google/android/gms/maps/GoogleMap;)V", this, __args);
				} finally {
					// Only the raw handle sits in __args, so KeepAlive stops value from being
					// collected and its handle freed before the Java call returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Protected: only subclasses add features this way; the feature's handle is passed and
		/// kept alive until Java returns.
		/// </summary>
		[global::Android.Runtime.Register ("addFeature", "(Lcom/google/maps/android/data/Feature;)V", "GetAddFeature_Lcom_google_maps_android_data_Feature_Handler")]
		protected virtual unsafe void AddFeature (global::Android.Gms.Maps.Utils.Data.Feature feature)
		{
			try  {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((feature == null) ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addFeature.(Lcom/google/maps/android/data/Feature;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (feature);
			}
		}

		/// <summary>
		/// Invokes Java's addGeoJsonToMap with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("addGeoJsonToMap", "()V", "GetAddGeoJsonToMapHandler")]
		protected virtual unsafe void AddGeoJsonToMap ()
		{
			try  {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addGeoJsonToMap.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Invokes Java's addKMLToMap with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("addKMLToMap", "()V", "GetAddKMLToMapHandler")]
		protected virtual unsafe void AddKMLToMap ()
		{
			try  {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addKMLToMap.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// No Java call here; each concrete subclass supplies the body, and Java reaches it through
		/// n_AddLayerToMap.
		/// </summary>
		[global::Android.Runtime.Register ("addLayerToMap", "()V", "GetAddLayerToMapHandler")]
		public abstract void AddLayerToMap ();

		/// <summary>
		/// Looks up, in Java, the feature tied to a map object inside a container; the ! hides that
		/// Java may return null here, in which case null comes back.
		/// </summary>
		[global::Android.Runtime.Register ("getContainerFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;", "GetGetContainerFeature_Ljava_lang_Object_Handler")]
		public virtual unsafe global::Android.Gms.Maps.Utils.Data.Feature GetContainerFeature (global::Java.Lang.Object mapObject)
		{
			try  {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null mapObject is sent as a Java null rather than throwing.
				__args [0] = new JniArgumentValue ((mapObject == null) ? IntPtr.Zero : mapObject.Handle);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getContainerFeature.(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (mapObject);
			}
		}

		/// <summary>
		/// Looks up, in Java, the feature tied to a map object; like GetContainerFeature, a null
		/// Java result still comes back as null despite the non-nullable return type.
		/// </summary>
		[global::Android.Runtime.Register ("getFeature", "(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;", "GetGetFeature_Ljava_lang_Object_Handler")]
		public virtual unsafe global::Android.Gms.Maps.Utils.Data.Feature GetFeature (global::Java.Lang.Object mapObject)
		{
			try  {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mapObject == null) ? IntPtr.Zero : mapObject.Handle);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFeature.(Ljava/lang/Object;)Lcom/google/maps/android/data/Feature;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (mapObject);
			}
		}

		/// <summary>
		/// Protected counterpart of AddFeature that removes a feature through Java's removeFeature.
		/// </summary>
		[global::Android.Runtime.Register ("removeFeature", "(Lcom/google/maps/android/data/Feature;)V", "GetRemoveFeature_Lcom_google_maps_android_data_Feature_Handler")]
		protected virtual unsafe void RemoveFeature (global::Android.Gms.Maps.Utils.Data.Feature feature)
		{
			try  {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((feature == null) ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeFeature.(Lcom/google/maps/android/data/Feature;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (feature);
			}
		}

		/// <summary>
		/// Invokes Java's removeLayerFromMap with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("removeLayerFromMap", "()V", "GetRemoveLayerFromMapHandler")]
		public virtual unsafe void RemoveLayerFromMap ()
		{
			try  {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeLayerFromMap.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Installs one listener on the Java layer; passing null sends a Java null, which the
		/// FeatureClick remove path relies on to detach.
		/// </summary>
		[global::Android.Runtime.Register ("setOnFeatureClickListener", "(Lcom/google/maps/android/data/Layer$OnFeatureClickListener;)V", "GetSetOnFeatureClickListener_Lcom_google_maps_android_data_Layer_OnFeatureClickListener_Handler")]
		public virtual unsafe void SetOnFeatureClickListener (global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListener? listener)
		{
			try  {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnFeatureClickListener.(Lcom/google/maps/android/data/Layer$OnFeatureClickListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Protected; passes the renderer handle, or a Java null, to storeRenderer.
		/// </summary>
		[global::Android.Runtime.Register ("storeRenderer", "(Lcom/google/maps/android/data/Renderer;)V", "GetStoreRenderer_Lcom_google_maps_android_data_Renderer_Handler")]
		protected virtual unsafe void StoreRenderer (global::Android.Gms.Maps.Utils.Data.Renderer? renderer)
		{
			try  {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((renderer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) renderer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("storeRenderer.(Lcom/google/maps/android/data/Renderer;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (renderer);
			}
		}

		/// <summary>
		/// The third Register argument names the invoker type that wraps Java objects implementing
		/// this interface when they arrive in C#.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/maps/android/data/Layer$OnFeatureClickListener", "", "Android.Gms.Maps.Utils.Data.Layer/IOnFeatureClickListenerInvoker")]
		public interface IOnFeatureClickListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
		{
			[global::Android.Runtime.Register ("onFeatureClick", "(Lcom/google/maps/android/data/Feature;)V", "GetOnFeatureClick_Lcom_google_maps_android_data_Feature_Handler:Android.Gms.Maps.Utils.Data.Layer/IOnFeatureClickListenerInvoker, Maui.GoogleMaps.Utils.Android")]
			void OnFeatureClick (global::Android.Gms.Maps.Utils.Data.Feature? feature);

		}

		/// <summary>
		/// Weak reference to the implementor currently installed through FeatureClick, so this
		/// field by itself does not keep that implementor alive; EventHelper reads and updates it.
		/// </summary>
		global::System.WeakReference? weak_implementor_SetOnFeatureClickListener;

		/// <summary>
		/// The first handler added creates an implementor and installs it with
		/// SetOnFeatureClickListener; later adds find the same implementor through the weak
		/// reference and only extend its Handler. Example: adding handlers A then B calls
		/// SetOnFeatureClickListener once, and one Java click then runs both A and B.
		/// </summary>
		public event global::System.EventHandler<global::Android.Gms.Maps.Utils.Data.Layer.FeatureClickEventArgs>? FeatureClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListener, global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListenerImplementor>(
						ref weak_implementor_SetOnFeatureClickListener,
						__CreateIOnFeatureClickListenerImplementor,
						SetOnFeatureClickListener,
						__h => __h.Handler += value
				);
			}
			// Removing a handler shrinks Handler; only when __IsEmpty reports no handlers left is
			// SetOnFeatureClickListener called with null. Example: with A and B added, removing A
			// keeps the listener; removing B then clears it.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListener, global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListenerImplementor>(
						ref weak_implementor_SetOnFeatureClickListener,
						global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListenerImplementor.__IsEmpty,
						__v => SetOnFeatureClickListener (default),
						__h => __h.Handler -= value
				);
			}
		}

		/// <summary>
		/// Passes this layer so event handlers receive it as the sender.
		/// </summary>
		private global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListenerImplementor __CreateIOnFeatureClickListenerImplementor ()
		{
			return new global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListenerImplementor (this);
		}
		
		/// <summary>
		/// Wraps a Java object that implements OnFeatureClickListener so C# can call it through the
		/// interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/maps/android/data/Layer$OnFeatureClickListener", DoNotGenerateAcw=true)]
		internal class IOnFeatureClickListenerInvoker : global::Java.Lang.Object, IOnFeatureClickListener {
			
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/Layer$OnFeatureClickListener", typeof (IOnFeatureClickListenerInvoker));

			/// <summary>
			/// Global reference to the wrapped object's runtime class, not the interface, used to
			/// look up onFeatureClick; created in the constructor and released in Dispose.
			/// </summary>
			nint class_ref;
			
			/// <summary>
			/// JNI class of the listener interface itself, used only by Validate for the instance
			/// check.
			/// </summary>
			static IntPtr java_class_ref {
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
				// Unlike Layer, the threshold class here is the wrapped object's own class.
				get { return class_ref; }
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			
			/// <summary>
			/// Returns the managed peer for handle if one exists, otherwise a wrapper of this
			/// invoker type.
			/// </summary>
			public static global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor so a handle that isn't an OnFeatureClickListener is
			/// rejected with InvalidCastException before any peer is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.data.Layer.OnFeatureClickListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference once; zeroing it makes a second Dispose skip
				// the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnFeatureClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that would die with the current JNI
				// frame, so it is promoted to a global one and the local one released.
				IntPtr members = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (members);
				JNIEnv.DeleteLocalRef (members);
			}
			
			/// <summary>
			/// Cached delegate for Java calls to onFeatureClick, built on first request like the
			/// Layer handlers.
			/// </summary>
			static Delegate? cb_onFeatureClick_Lcom_google_maps_android_data_Feature_;
#pragma warning disable 0169
			static Delegate GetOnFeatureClick_Lcom_google_maps_android_data_Feature_Handler ()
			{
				if (cb_onFeatureClick_Lcom_google_maps_android_data_Feature_ == null)
					cb_onFeatureClick_Lcom_google_maps_android_data_Feature_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFeatureClick_Lcom_google_maps_android_data_Feature_);
				return cb_onFeatureClick_Lcom_google_maps_android_data_Feature_;
			}
	
			/// <summary>
			/// Java-to-C# entry for onFeatureClick: finds the managed object implementing the
			/// interface and hands it the feature, which may be null.
			/// </summary>
			static void n_OnFeatureClick_Lcom_google_maps_android_data_Feature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
			{
				global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListener __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Layer.IOnFeatureClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Gms.Maps.Utils.Data.Feature? feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
				__this.OnFeatureClick (feature);
			}
#pragma warning restore 0169
			
			/// <summary>
			/// Method ID cached per instance, looked up on the first call against this object's
			/// concrete class.
			/// </summary>
			IntPtr id_onFeatureClick_Lcom_google_maps_android_data_Feature_;
			public unsafe void OnFeatureClick (global::Android.Gms.Maps.Utils.Data.Feature? feature)
			{
				if (id_onFeatureClick_Lcom_google_maps_android_data_Feature_ == IntPtr.Zero)
					id_onFeatureClick_Lcom_google_maps_android_data_Feature_ = JNIEnv.GetMethodID (class_ref, "onFeatureClick", "(Lcom/google/maps/android/data/Feature;)V");
				JValue* __args = stackalloc JValue [1];
				// The feature's handle, or null, goes into the single JValue slot that the
				// signature requires.
				__args [0] = new JValue (feature);
				JNIEnv.CallVoidMethod  (Handle, id_onFeatureClick_Lcom_google_maps_android_data_Feature_, __args);
			}
			
		}
		
		/// <summary>
		/// Carries the clicked feature to FeatureClick handlers; Feature is null if Java reported a
		/// null feature.
		/// </summary>
		public class FeatureClickEventArgs : global::System.EventArgs {
			
			public FeatureClickEventArgs (global::Android.Gms.Maps.Utils.Data.Feature? feature)
			{
				this.feature = feature;
			}
			
			global::Android.Gms.Maps.Utils.Data.Feature? feature;
			public global::Android.Gms.Maps.Utils.Data.Feature? Feature {
				get { return feature; }
			}
		}

		/// <summary>
		/// Register with this Java name causes a Java class to be emitted for the type, so the Java
		/// layer can hold it as a real listener and call back into C#.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/google/maps/android/data/Layer_OnFeatureClickListenerImplementor")]
		internal sealed class IOnFeatureClickListenerImplementor : global::Java.Lang.Object, IOnFeatureClickListener {
			/// <summary>
			/// The Layer that created this implementor, passed as sender to every handler.
			/// </summary>
			object sender;

			public unsafe IOnFeatureClickListenerImplementor (object sender)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creating a second Java object if a handle is already bound.
				if (Handle != IntPtr.Zero)
					return;
				// Allocates, binds and constructs the Java listener in the same three steps as the
				// Layer constructor.
				JniObjectReference o = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
				this.sender = sender;
			}
			
#pragma warning disable 0649
			/// <summary>
			/// Multicast delegate that FeatureClick grows with += and shrinks with -=.
			/// </summary>
			public global::System.EventHandler<FeatureClickEventArgs>? Handler;
#pragma warning restore 0649

			public void OnFeatureClick (global::Android.Gms.Maps.Utils.Data.Feature? feature)
			{
				// Copied to a local first, so a handler removed between the null check and the
				// call cannot make the call fail.
				var __h = Handler;
				if (__h != null)
					__h (sender, new FeatureClickEventArgs (feature));
			}

			/// <summary>
			/// RemoveEventHandler calls this after each removal to decide whether the Java listener
			/// should be cleared.
			/// </summary>
			internal static bool __IsEmpty (IOnFeatureClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
		
	}
}
