/*
 * Wraps the Java Renderer class of the maps data layer so managed code can construct it, read its
 * state and call its methods through JNI. Each member works in two directions. A managed wrapper
 * looks up the Java method in the shared _members table by a "name.descriptor" string and invokes
 * it on the peer object. A matching static n_ callback, reached through a lazily cached delegate,
 * lets Java call into a managed subclass override instead. Object arguments become raw handles,
 * with null becoming IntPtr.Zero, and collections and strings become temporary local references
 * that finally blocks delete. The nested ImagesCache type is wrapped the same way.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data
{
    /// <summary>
    /// Binds this managed type to the Java class path given here. DoNotGenerateAcw stops the build
    /// from emitting a Java callable wrapper for Renderer itself, because the Java class already
    /// exists; managed subclasses are a separate matter.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/data/Renderer", DoNotGenerateAcw = true)]
    public class Renderer : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared JNI lookup table for the Java class. It resolves and caches method IDs from the
        /// "name.descriptor" strings used by every member below. If the class path does not match
        /// the Java class exactly, every call fails at runtime when the lookup is made.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/Renderer", typeof (Renderer));

        /// <summary>
        /// Raw handle of the Java class object, read from the shared table on each access. It is
        /// marked new because it hides the base type's member of the same name.
        /// </summary>
        internal new static nint class_ref => (nint)_members.JniPeerType.PeerReference.Handle;
        /// <summary>
        /// Returning this type's table makes inherited Java.Lang.Object machinery resolve members
        /// against Renderer rather than java.lang.Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        /// <summary>
        /// The runtime uses this with ThresholdType to tell an exact Renderer instance from a
        /// managed subclass. That distinction decides whether a call dispatches virtually or goes
        /// straight to Renderer's own implementation.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        /// <summary>
        /// Managed type recorded in the shared table. The runtime compares it against the runtime
        /// type of the instance, so a subclass registers as different.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The runtime calls this constructor when it needs a managed wrapper for a Java object
        /// that already exists. transfer says whether the wrapper takes over javaReference
        /// (TransferLocalRef, which releases the caller's local reference) or makes its own
        /// reference and leaves the caller's intact (DoNotTransfer).
        /// </summary>
        protected Renderer (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The descriptor lists the seven Java parameter types in order and ends in V for a void
        /// constructor. Chaining to base with IntPtr.Zero leaves this wrapper with no Java object
        /// until the body creates one.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;Landroid/content/Context;Lcom/google/maps/android/collections/MarkerManager;Lcom/google/maps/android/collections/PolygonManager;Lcom/google/maps/android/collections/PolylineManager;Lcom/google/maps/android/collections/GroundOverlayManager;Lcom/google/maps/android/data/Renderer$ImagesCache;)V", "")]
        public unsafe Renderer (global::Android.Gms.Maps.GoogleMap? map, global::Android.Content.Context? context, global::Android.Gms.Maps.Utils.Collections.MarkerManager? markerManager, global::Android.Gms.Maps.Utils.Collections.PolygonManager? polygonManager, global::Android.Gms.Maps.Utils.Collections.PolylineManager? polylineManager, global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager? groundOverlayManager, global::Android.Gms.Maps.Utils.Data.Renderer.ImagesCache? imagesCache) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object was created first and this constructor runs
            // while the runtime activates the managed peer for it. Creating a second Java object
            // here would orphan the first, so the body stops.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // One stack slot per Java parameter. JNI reads arguments by position, so index
                // order must match the descriptor exactly. For example, slot 6 must hold the
                // ImagesCache because it is the seventh type listed.
                JniArgumentValue* __args = stackalloc JniArgumentValue [7];
                // A null argument becomes IntPtr.Zero, which Java receives as null. Otherwise the
                // cast to Java.Lang.Object exposes the handle of the wrapped Java object. Slots 1
                // to 6 follow the same rule.
                __args [0] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
                __args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [2] = new JniArgumentValue ((markerManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) markerManager).Handle);
                __args [3] = new JniArgumentValue ((polygonManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polygonManager).Handle);
                __args [4] = new JniArgumentValue ((polylineManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polylineManager).Handle);
                __args [5] = new JniArgumentValue ((groundOverlayManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) groundOverlayManager).Handle);
                __args [6] = new JniArgumentValue ((imagesCache == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imagesCache).Handle);
                // Passing this.GetType() rather than typeof(Renderer) lets the runtime allocate
                // the Java class that belongs to a managed subclass. Java-side calls on that
                // object can then reach the subclass overrides.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;Landroid/content/Context;Lcom/google/maps/android/collections/MarkerManager;Lcom/google/maps/android/collections/PolygonManager;Lcom/google/maps/android/collections/PolylineManager;Lcom/google/maps/android/collections/GroundOverlayManager;Lcom/google/maps/android/data/Renderer$ImagesCache;)V", this.GetType (), __args);
                // Taking the returned local reference with TransferLocalRef makes this wrapper its
                // owner and ties this managed object to the new Java instance. This happens before
                // FinishCreateInstance so the pairing already exists when construction completes.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction with the same descriptor and argument slots. Both calls
                // must use identical descriptor strings so they resolve the same constructor.
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;Landroid/content/Context;Lcom/google/maps/android/collections/MarkerManager;Lcom/google/maps/android/collections/PolygonManager;Lcom/google/maps/android/collections/PolylineManager;Lcom/google/maps/android/collections/GroundOverlayManager;Lcom/google/maps/android/data/Renderer$ImagesCache;)V", this, __args);
            } finally {
                // Each KeepAlive keeps the argument wrapper reachable until the JNI call has
                // returned. Otherwise its handle, already copied into the argument slots, could be
                // released by finalization while Java still reads it. The finally block makes this
                // hold even when construction throws.
                global::System.GC.KeepAlive (map);
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (markerManager);
                global::System.GC.KeepAlive (polygonManager);
                global::System.GC.KeepAlive (polylineManager);
                global::System.GC.KeepAlive (groundOverlayManager);
                global::System.GC.KeepAlive (imagesCache);
            }
        }

        /// <summary>
        /// An alternative Java constructor that takes a map of features in place of a Context and
        /// an ImagesCache. Its descriptor declares java.util.HashMap for the second parameter.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;Lcom/google/maps/android/collections/MarkerManager;Lcom/google/maps/android/collections/PolygonManager;Lcom/google/maps/android/collections/PolylineManager;Lcom/google/maps/android/collections/GroundOverlayManager;)V", "")]
        public unsafe Renderer (global::Android.Gms.Maps.GoogleMap? map, global::System.Collections.Generic.IDictionary<global::Android.Gms.Maps.Utils.Data.Feature, global::Java.Lang.Object>? features, global::Android.Gms.Maps.Utils.Collections.MarkerManager? markerManager, global::Android.Gms.Maps.Utils.Collections.PolygonManager? polygonManager, global::Android.Gms.Maps.Utils.Collections.PolylineManager? polylineManager, global::Android.Gms.Maps.Utils.Collections.GroundOverlayManager? groundOverlayManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The same early exit as in the other constructor, for a Java object that already
            // exists.
            if (Handle != IntPtr.Zero)
                return;

            // The dictionary is converted to a local Java map reference before the try block. If
            // the conversion throws, there is nothing yet to delete.
            IntPtr native_features = global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Feature, global::Java.Lang.Object>.ToLocalJniHandle (features);
            try {
                // Six slots, matching the six types in this constructor's descriptor.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
                // native_features is already a JNI handle, so it goes into the slot as is, without
                // the null-to-zero test the wrapper arguments use.
                __args [1] = new JniArgumentValue (native_features);
                __args [2] = new JniArgumentValue ((markerManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) markerManager).Handle);
                __args [3] = new JniArgumentValue ((polygonManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polygonManager).Handle);
                __args [4] = new JniArgumentValue ((polylineManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polylineManager).Handle);
                __args [5] = new JniArgumentValue ((groundOverlayManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) groundOverlayManager).Handle);
                // The object is allocated with this constructor's descriptor, using the same
                // two-step pattern as the seven-argument constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;Lcom/google/maps/android/collections/MarkerManager;Lcom/google/maps/android/collections/PolygonManager;Lcom/google/maps/android/collections/PolylineManager;Lcom/google/maps/android/collections/GroundOverlayManager;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;Lcom/google/maps/android/collections/MarkerManager;Lcom/google/maps/android/collections/PolygonManager;Lcom/google/maps/android/collections/PolylineManager;Lcom/google/maps/android/collections/GroundOverlayManager;)V", this, __args);
            } finally {
                // Deletes only the temporary local reference made at the start. JNI caps how many
                // local references a frame may hold, so leaving one per call behind can exhaust
                // the table. An object Java stored elsewhere is not freed by this.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_features);
                global::System.GC.KeepAlive (map);
                global::System.GC.KeepAlive (features);
                global::System.GC.KeepAlive (markerManager);
                global::System.GC.KeepAlive (polygonManager);
                global::System.GC.KeepAlive (polylineManager);
                global::System.GC.KeepAlive (groundOverlayManager);
            }
        }
        /// <summary>
        /// Holds the callback delegate for getAllFeatures. It stays null until the handler below is
        /// first requested.
        /// </summary>
        static Delegate? cb_getAllFeatures;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on AllFeatures names this method as its connector. The runtime
        /// calls it by that name when it binds a managed subclass's override to the Java method, so
        /// renaming it breaks that binding. It builds the delegate once and returns the cached one
        /// afterwards.
        /// </summary>
        static Delegate GetGetAllFeaturesHandler ()
        {
            if (cb_getAllFeatures == null)
                cb_getAllFeatures = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllFeatures);
            return cb_getAllFeatures;
        }

        /// <summary>
        /// The entry point Java calls for getAllFeatures on a managed subclass. It finds the
        /// managed peer, reads AllFeatures, which runs any override, and converts the dictionary
        /// into a fresh local reference that Java takes over as the return value.
        /// </summary>
        static IntPtr n_GetAllFeatures (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because native__this belongs to the calling JNI frame and must
            // not be released here. The ! only silences the nullability warning and performs no
            // check.
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Feature, global::Java.Lang.Object>.ToLocalJniHandle (__this.AllFeatures);
        }
#pragma warning restore 0169

		/// <summary>
		/// Protected and virtual, so a subclass can replace it. The getter is registered against
		/// Java getAllFeatures, whose descriptor returns java.util.HashMap.
		/// </summary>
		protected virtual unsafe global::System.Collections.Generic.IDictionary<global::Android.Gms.Maps.Utils.Data.Feature, global::Java.Lang.Object>? AllFeatures {
			[global::Android.Runtime.Register ("getAllFeatures", "()Ljava/util/HashMap;", "GetGetAllFeaturesHandler")]
			get {
				// The "name.descriptor" key the shared table uses to find and cache the Java
				// method ID. It must match the Java signature exactly.
				const string __id = "getAllFeatures.()Ljava/util/HashMap;";
				try {
					// For an exact Renderer this dispatches virtually. For a managed subclass it
					// calls Renderer's Java implementation non-virtually, so a subclass override
					// that calls base does not loop back into itself through Java. No argument
					// array is needed, so null is passed.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the conversion, so no
					// separate delete is needed. A Java null result is expected to surface as
					// null.
					return global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Feature, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

        /// <summary>
        /// Cached callback delegate for getContainerList, filled on first request.
        /// </summary>
        static Delegate? cb_getContainerList;
#pragma warning disable 0169
        /// <summary>
        /// The connector named by ContainerList's Register attribute, found by name when a subclass
        /// override is bound.
        /// </summary>
        static Delegate GetGetContainerListHandler ()
        {
            if (cb_getContainerList == null)
                cb_getContainerList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContainerList);
            return cb_getContainerList;
        }

        /// <summary>
        /// Java calls this for getContainerList on a managed subclass. The list is turned back into
        /// a Java list local reference for the return value. The descriptor promises
        /// java.util.ArrayList.
        /// </summary>
        static IntPtr n_GetContainerList (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaList<global::Android.Gms.Maps.Utils.Data.Kml.KmlContainer>.ToLocalJniHandle (__this.ContainerList);
        }
#pragma warning restore 0169

		/// <summary>
		/// Exposes the Java ArrayList of KmlContainer as an IList. It is protected, so only
		/// Renderer subclasses can read it.
		/// </summary>
		protected virtual unsafe global::System.Collections.Generic.IList<global::Android.Gms.Maps.Utils.Data.Kml.KmlContainer>? ContainerList {
			[global::Android.Runtime.Register ("getContainerList", "()Ljava/util/ArrayList;", "GetGetContainerListHandler")]
			get {
				const string __id = "getContainerList.()Ljava/util/ArrayList;";
				try {
					// Invoked with no arguments using the same virtual versus non-virtual choice
					// as AllFeatures.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The result is wrapped as a list. The local reference is taken over through
					// TransferLocalRef.
					return global::Android.Runtime.JavaList<global::Android.Gms.Maps.Utils.Data.Kml.KmlContainer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

        /// <summary>
        /// Cached callback delegate for getFeatures.
        /// </summary>
        static Delegate? cb_getFeatures;
#pragma warning disable 0169
        /// <summary>
        /// The connector for the public Features property, used when a subclass overrides it.
        /// </summary>
        static Delegate GetGetFeaturesHandler ()
        {
            if (cb_getFeatures == null)
                cb_getFeatures = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFeatures);
            return cb_getFeatures;
        }

        /// <summary>
        /// Java's entry point into a managed override of getFeatures. The collection is converted
        /// with JavaSet because the Java signature returns java.util.Set.
        /// </summary>
        static IntPtr n_GetFeatures (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaSet<global::Android.Gms.Maps.Utils.Data.Feature>.ToLocalJniHandle (__this.Features);
        }
#pragma warning restore 0169

		/// <summary>
		/// Public and virtual. It surfaces the Java Set of Feature as an ICollection, since .NET
		/// has no interface that matches a Java Set exactly.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Utils.Data.Feature>? Features {
			[global::Android.Runtime.Register ("getFeatures", "()Ljava/util/Set;", "GetGetFeaturesHandler")]
			get {
				const string __id = "getFeatures.()Ljava/util/Set;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The result is wrapped as a set collection and the local reference is
					// released through TransferLocalRef.
					return global::Android.Runtime.JavaSet<global::Android.Gms.Maps.Utils.Data.Feature>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

        /// <summary>
        /// Cached callback delegate for getGroundOverlayMap.
        /// </summary>
        static Delegate? cb_getGroundOverlayMap;
#pragma warning disable 0169
        /// <summary>
        /// The connector named by GroundOverlayMap's Register attribute.
        /// </summary>
        static Delegate GetGetGroundOverlayMapHandler ()
        {
            if (cb_getGroundOverlayMap == null)
                cb_getGroundOverlayMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroundOverlayMap);
            return cb_getGroundOverlayMap;
        }

        /// <summary>
        /// Java calls this when a managed subclass overrides getGroundOverlayMap. Both key and
        /// value types must be Java-backed, so the map converts back to a Java HashMap.
        /// </summary>
        static IntPtr n_GetGroundOverlayMap (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>.ToLocalJniHandle (__this.GroundOverlayMap);
        }
#pragma warning restore 0169

		/// <summary>
		/// Public view of the Java map that pairs each KmlGroundOverlay with a map GroundOverlay,
		/// keyed by the KML side.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>? GroundOverlayMap {
			[global::Android.Runtime.Register ("getGroundOverlayMap", "()Ljava/util/HashMap;", "GetGetGroundOverlayMapHandler")]
			get {
				const string __id = "getGroundOverlayMap.()Ljava/util/HashMap;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the returned map handle into a dictionary over those two types and
					// takes over its local reference.
					return global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

        /// <summary>
        /// Cached callback delegate for hasFeatures. It uses a boolean-returning delegate shape.
        /// </summary>
        static Delegate? cb_hasFeatures;
#pragma warning disable 0169
        /// <summary>
        /// The connector for HasFeatures. The cast below uses _JniMarshal_PP_Z, whose trailing Z
        /// matches the boolean result.
        /// </summary>
        static Delegate GetHasFeaturesHandler ()
        {
            if (cb_hasFeatures == null)
                cb_hasFeatures = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasFeatures);
            return cb_hasFeatures;
        }

        /// <summary>
        /// Returns a plain bool. No reference is created, so nothing is handed to Java to release.
        /// </summary>
        static bool n_HasFeatures (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.HasFeatures;
        }
#pragma warning restore 0169

		/// <summary>
		/// Protected read of Java hasFeatures, whose descriptor ()Z takes no arguments and returns
		/// a JNI boolean.
		/// </summary>
		protected virtual unsafe bool HasFeatures {
			[global::Android.Runtime.Register ("hasFeatures", "()Z", "GetHasFeaturesHandler")]
			get {
				const string __id = "hasFeatures.()Z";
				try {
					// InvokeVirtualBooleanMethod returns the value directly. There is no handle to
					// convert or free, which is why the finally block has no work.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

        /// <summary>
        /// Cached callback delegate for isLayerOnMap.
        /// </summary>
        static Delegate? cb_isLayerOnMap;
#pragma warning disable 0169
        /// <summary>
        /// The connector named by IsLayerOnMap's getter registration.
        /// </summary>
        static Delegate GetIsLayerOnMapHandler ()
        {
            if (cb_isLayerOnMap == null)
                cb_isLayerOnMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLayerOnMap);
            return cb_isLayerOnMap;
        }

        /// <summary>
        /// Lets Java read a managed override of IsLayerOnMap and passes the bool straight back.
        /// </summary>
        static bool n_IsLayerOnMap (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.IsLayerOnMap;
        }
#pragma warning restore 0169

		/// <summary>
		/// Public and read-only on this side. Visibility changes go through SetLayerVisibility,
		/// which is registered against setLayerVisibility.
		/// </summary>
		public virtual unsafe bool IsLayerOnMap {
			[global::Android.Runtime.Register ("isLayerOnMap", "()Z", "GetIsLayerOnMapHandler")]
			get {
				const string __id = "isLayerOnMap.()Z";
				try {
					// The boolean result comes straight back from the Java call with nothing to
					// clean up.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

        /// <summary>
        /// Cached callback delegate for the getter side of Map.
        /// </summary>
        static Delegate? cb_getMap;
#pragma warning disable 0169
        /// <summary>
        /// The connector for the Map getter. The setter has its own connector further down.
        /// </summary>
        static Delegate GetGetMapHandler ()
        {
            if (cb_getMap == null)
                cb_getMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMap);
            return cb_getMap;
        }

        /// <summary>
        /// Converts the managed GoogleMap to a new local reference for Java's return value.
        /// JNIEnv.ToLocalJniHandle is used because this is a single object, not a collection.
        /// </summary>
        static IntPtr n_GetMap (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Map);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached callback delegate for setMap. Its name spells out the parameter descriptor so it
        /// cannot clash with other overloads.
        /// </summary>
        static Delegate? cb_setMap_Lcom_google_android_gms_maps_GoogleMap_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for the Map setter. Its _JniMarshal_PPL_V shape adds one object parameter
        /// and returns void.
        /// </summary>
        static Delegate GetSetMap_Lcom_google_android_gms_maps_GoogleMap_Handler ()
        {
            if (cb_setMap_Lcom_google_android_gms_maps_GoogleMap_ == null)
                cb_setMap_Lcom_google_android_gms_maps_GoogleMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMap_Lcom_google_android_gms_maps_GoogleMap_);
            return cb_setMap_Lcom_google_android_gms_maps_GoogleMap_;
        }

        /// <summary>
        /// Java's route into a managed override of setMap. native_map is borrowed from the calling
        /// frame, so it is wrapped with DoNotTransfer. A zero handle yields a null value, which is
        /// assigned as is.
        /// </summary>
        static void n_SetMap_Lcom_google_android_gms_maps_GoogleMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_map)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.GoogleMap? value = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap> (native_map, JniHandleOwnership.DoNotTransfer);
            __this.Map = value;
        }
#pragma warning restore 0169

		/// <summary>
		/// Public virtual property whose getter and setter are each registered to their own Java
		/// method and connector. A subclass can override either half.
		/// </summary>
		public virtual unsafe global::Android.Gms.Maps.GoogleMap? Map {
			[global::Android.Runtime.Register ("getMap", "()Lcom/google/android/gms/maps/GoogleMap;", "GetGetMapHandler")]
			get {
				const string __id = "getMap.()Lcom/google/android/gms/maps/GoogleMap;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned GoogleMap reference. If it is Java null, the property
					// returns null.
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Registers the setter against setMap, which takes a GoogleMap and returns void.
			[global::Android.Runtime.Register ("setMap", "(Lcom/google/android/gms/maps/GoogleMap;)V", "GetSetMap_Lcom_google_android_gms_maps_GoogleMap_Handler")]
			set {
				const string __id = "setMap.(Lcom/google/android/gms/maps/GoogleMap;)V";
				try {
					// A single argument slot carries the new map. A null value becomes IntPtr.Zero
					// and reaches Java as null.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the GoogleMap wrapper alive until setMap has returned, so its handle
					// stays valid during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

        /// <summary>
        /// Cached callback delegate for getMarkerIconUrls.
        /// </summary>
        static Delegate? cb_getMarkerIconUrls;
#pragma warning disable 0169
        /// <summary>
        /// The connector named by MarkerIconUrls' Register attribute.
        /// </summary>
        static Delegate GetGetMarkerIconUrlsHandler ()
        {
            if (cb_getMarkerIconUrls == null)
                cb_getMarkerIconUrls = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMarkerIconUrls);
            return cb_getMarkerIconUrls;
        }

        /// <summary>
        /// Converts a managed override's string collection back into a Java Set of strings for the
        /// caller.
        /// </summary>
        static IntPtr n_GetMarkerIconUrls (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (__this.MarkerIconUrls);
        }
#pragma warning restore 0169

		/// <summary>
		/// Protected view of the Java Set of marker icon URL strings, exposed as
		/// ICollection&lt;string&gt;.
		/// </summary>
		protected virtual unsafe global::System.Collections.Generic.ICollection<string>? MarkerIconUrls {
			[global::Android.Runtime.Register ("getMarkerIconUrls", "()Ljava/util/Set;", "GetGetMarkerIconUrlsHandler")]
			get {
				const string __id = "getMarkerIconUrls.()Ljava/util/Set;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the Set handle as a string collection and takes over its local
					// reference.
					return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

        /// <summary>
        /// Cached callback delegate for getStyleMaps.
        /// </summary>
        static Delegate? cb_getStyleMaps;
#pragma warning disable 0169
        /// <summary>
        /// The connector for StyleMaps, used when a subclass overrides it.
        /// </summary>
        static Delegate GetGetStyleMapsHandler ()
        {
            if (cb_getStyleMaps == null)
                cb_getStyleMaps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStyleMaps);
            return cb_getStyleMaps;
        }

        /// <summary>
        /// Returns a managed override's string-to-string map to Java as a new HashMap local
        /// reference.
        /// </summary>
        static IntPtr n_GetStyleMaps (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.StyleMaps);
        }
#pragma warning restore 0169

		/// <summary>
		/// Protected access to the Java HashMap whose keys and values are both strings.
		/// </summary>
		protected virtual unsafe global::System.Collections.Generic.IDictionary<string, string>? StyleMaps {
			[global::Android.Runtime.Register ("getStyleMaps", "()Ljava/util/HashMap;", "GetGetStyleMapsHandler")]
			get {
				const string __id = "getStyleMaps.()Ljava/util/HashMap;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the map with string keys and values and takes over the local
					// reference.
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

        /// <summary>
        /// Cached callback delegate for getStylesRenderer.
        /// </summary>
        static Delegate? cb_getStylesRenderer;
#pragma warning disable 0169
        /// <summary>
        /// The connector for StylesRenderer, found through its Register attribute.
        /// </summary>
        static Delegate GetGetStylesRendererHandler ()
        {
            if (cb_getStylesRenderer == null)
                cb_getStylesRenderer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStylesRenderer);
            return cb_getStylesRenderer;
        }

        /// <summary>
        /// Converts a subclass override's string-to-KmlStyle map into a Java map reference for the
        /// return.
        /// </summary>
        static IntPtr n_GetStylesRenderer (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>.ToLocalJniHandle (__this.StylesRenderer);
        }
#pragma warning restore 0169

		/// <summary>
		/// Protected view of the Java HashMap from style id strings to KmlStyle objects.
		/// ClearStylesRenderer and PutStyles are the Java methods that share its name.
		/// </summary>
		protected virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>? StylesRenderer {
			[global::Android.Runtime.Register ("getStylesRenderer", "()Ljava/util/HashMap;", "GetGetStylesRendererHandler")]
			get {
				const string __id = "getStylesRenderer.()Ljava/util/HashMap;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Each KmlStyle value is reached through the wrapper on demand. The local map
					// reference is taken over here.
					return global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

        /// <summary>
        /// Cached callback delegate for getValues.
        /// </summary>
        static Delegate? cb_getValues;
#pragma warning disable 0169
        /// <summary>
        /// The connector for the public Values property.
        /// </summary>
        static Delegate GetGetValuesHandler ()
        {
            if (cb_getValues == null)
                cb_getValues = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValues);
            return cb_getValues;
        }

        /// <summary>
        /// Uses JavaCollection rather than JavaSet or JavaList because the Java signature returns
        /// the general java.util.Collection.
        /// </summary>
        static IntPtr n_GetValues (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaCollection<global::Java.Lang.Object>.ToLocalJniHandle (__this.Values);
        }
#pragma warning restore 0169

		/// <summary>
		/// Public collection of plain Java objects. The element type is Java.Lang.Object because
		/// the Java signature gives no narrower type.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Java.Lang.Object>? Values {
			[global::Android.Runtime.Register ("getValues", "()Ljava/util/Collection;", "GetGetValuesHandler")]
			get {
				const string __id = "getValues.()Ljava/util/Collection;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the collection handle with elements typed as Java.Lang.Object and
					// takes over the reference.
					return global::Android.Runtime.JavaCollection<global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

        /// <summary>
        /// Cached callback delegate for addFeature.
        /// </summary>
        static Delegate? cb_addFeature_Lcom_google_maps_android_data_Feature_;
#pragma warning disable 0169
        /// <summary>
        /// The connector named on AddFeature's Register attribute. Its delegate takes one object
        /// argument and returns void.
        /// </summary>
        static Delegate GetAddFeature_Lcom_google_maps_android_data_Feature_Handler ()
        {
            if (cb_addFeature_Lcom_google_maps_android_data_Feature_ == null)
                cb_addFeature_Lcom_google_maps_android_data_Feature_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddFeature_Lcom_google_maps_android_data_Feature_);
            return cb_addFeature_Lcom_google_maps_android_data_Feature_;
        }

        /// <summary>
        /// Java's route into a managed AddFeature override. A zero native_feature becomes a null
        /// feature that is passed on unchanged.
        /// </summary>
        static void n_AddFeature_Lcom_google_maps_android_data_Feature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Data.Feature? feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
            __this.AddFeature (feature);
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected virtual forwarder to Java addFeature. The descriptor takes a Feature and
        /// returns void.
        /// </summary>
        [global::Android.Runtime.Register ("addFeature", "(Lcom/google/maps/android/data/Feature;)V", "GetAddFeature_Lcom_google_maps_android_data_Feature_Handler")]
        protected virtual unsafe void AddFeature (global::Android.Gms.Maps.Utils.Data.Feature? feature)
        {
            const string __id = "addFeature.(Lcom/google/maps/android/data/Feature;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null feature travels to Java as a null reference.
                __args [0] = new JniArgumentValue ((feature == null) ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the feature's wrapper alive until the Java call has finished reading its
                // handle.
                global::System.GC.KeepAlive (feature);
            }
        }

        /// <summary>
        /// Cached callback delegate for addGeoJsonFeatureToMap. Its name encodes both parameter
        /// types.
        /// </summary>
        static Delegate? cb_addGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for AddGeoJsonFeatureToMap. _JniMarshal_PPLL_L means two object parameters
        /// after the env and this pointers, and an object result.
        /// </summary>
        static Delegate GetAddGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_Handler ()
        {
            if (cb_addGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_ == null)
                cb_addGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_);
            return cb_addGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_;
        }

        /// <summary>
        /// Unwraps both borrowed arguments and calls the managed method. Whatever object it returns
        /// goes back to Java as a new local reference.
        /// </summary>
        static IntPtr n_AddGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature, IntPtr native_geometry)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Data.Feature? feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
            // The geometry handle is wrapped as the IGeometry interface type named in the managed
            // signature.
            global::Android.Gms.Maps.Utils.Data.IGeometry? geometry = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IGeometry> (native_geometry, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddGeoJsonFeatureToMap (feature, geometry));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards a feature and its geometry to Java addGeoJsonFeatureToMap. The result is typed
        /// only as Java.Lang.Object because the Java method returns java.lang.Object.
        /// </summary>
        [global::Android.Runtime.Register ("addGeoJsonFeatureToMap", "(Lcom/google/maps/android/data/Feature;Lcom/google/maps/android/data/Geometry;)Ljava/lang/Object;", "GetAddGeoJsonFeatureToMap_Lcom_google_maps_android_data_Feature_Lcom_google_maps_android_data_Geometry_Handler")]
        protected virtual unsafe global::Java.Lang.Object? AddGeoJsonFeatureToMap (global::Android.Gms.Maps.Utils.Data.Feature? feature, global::Android.Gms.Maps.Utils.Data.IGeometry? geometry)
        {
            const string __id = "addGeoJsonFeatureToMap.(Lcom/google/maps/android/data/Feature;Lcom/google/maps/android/data/Geometry;)Ljava/lang/Object;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((feature == null) ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
                // geometry is declared as an interface, so the cast requires the instance to be a
                // Java.Lang.Object. Any other implementation throws InvalidCastException before
                // the call is made.
                __args [1] = new JniArgumentValue ((geometry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the returned reference, whatever its Java class, and returns null for a
                // Java null.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (feature);
                global::System.GC.KeepAlive (geometry);
            }
        }

        /// <summary>
        /// Cached callback delegate for addKmlPlacemarkToMap. Its name ends in Z for the trailing
        /// boolean parameter.
        /// </summary>
        static Delegate? cb_addKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z;
#pragma warning disable 0169
        /// <summary>
        /// The connector for AddKmlPlacemarkToMap. _JniMarshal_PPLLLLZ_L describes four object
        /// parameters and one boolean after the env and this pointers, with an object result.
        /// </summary>
        static Delegate GetAddKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_ZHandler ()
        {
            if (cb_addKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z == null)
                cb_addKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLZ_L) n_AddKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z);
            return cb_addKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z;
        }

        /// <summary>
        /// isVisible arrives as a plain bool and needs no unwrapping. The four reference arguments
        /// are borrowed from the Java frame.
        /// </summary>
        static IntPtr n_AddKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_placemark, IntPtr native_geometry, IntPtr native_style, IntPtr native_inlineStyle, bool isVisible)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Data.Kml.KmlPlacemark? placemark = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlPlacemark> (native_placemark, JniHandleOwnership.DoNotTransfer);
            global::Android.Gms.Maps.Utils.Data.IGeometry? geometry = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IGeometry> (native_geometry, JniHandleOwnership.DoNotTransfer);
            // style and inlineStyle use the same Java type and differ only by position. Swapping
            // them here or in the argument slots would silently exchange the two styles.
            global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle? style = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (native_style, JniHandleOwnership.DoNotTransfer);
            global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle? inlineStyle = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (native_inlineStyle, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddKmlPlacemarkToMap (placemark, geometry, style, inlineStyle, isVisible));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards a placemark, its geometry, two styles and a visibility flag to Java and returns
        /// the map object Java produces.
        /// </summary>
        [global::Android.Runtime.Register ("addKmlPlacemarkToMap", "(Lcom/google/maps/android/data/kml/KmlPlacemark;Lcom/google/maps/android/data/Geometry;Lcom/google/maps/android/data/kml/KmlStyle;Lcom/google/maps/android/data/kml/KmlStyle;Z)Ljava/lang/Object;", "GetAddKmlPlacemarkToMap_Lcom_google_maps_android_data_kml_KmlPlacemark_Lcom_google_maps_android_data_Geometry_Lcom_google_maps_android_data_kml_KmlStyle_Lcom_google_maps_android_data_kml_KmlStyle_ZHandler")]
        protected virtual unsafe global::Java.Lang.Object? AddKmlPlacemarkToMap (global::Android.Gms.Maps.Utils.Data.Kml.KmlPlacemark? placemark, global::Android.Gms.Maps.Utils.Data.IGeometry? geometry, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle? style, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle? inlineStyle, bool isVisible)
        {
            const string __id = "addKmlPlacemarkToMap.(Lcom/google/maps/android/data/kml/KmlPlacemark;Lcom/google/maps/android/data/Geometry;Lcom/google/maps/android/data/kml/KmlStyle;Lcom/google/maps/android/data/kml/KmlStyle;Z)Ljava/lang/Object;";
            try {
                // Five slots, in the descriptor's order: placemark, geometry, style, inlineStyle,
                // then the boolean.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((placemark == null) ? IntPtr.Zero : ((global::Java.Lang.Object) placemark).Handle);
                __args [1] = new JniArgumentValue ((geometry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
                __args [2] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
                __args [3] = new JniArgumentValue ((inlineStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inlineStyle).Handle);
                // The bool is stored directly as a JNI boolean. Value types have no handle, so it
                // needs no KeepAlive.
                __args [4] = new JniArgumentValue (isVisible);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps whatever object Java returns, giving null for a Java null.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Only the four reference arguments need keeping alive. isVisible was copied by
                // value.
                global::System.GC.KeepAlive (placemark);
                global::System.GC.KeepAlive (geometry);
                global::System.GC.KeepAlive (style);
                global::System.GC.KeepAlive (inlineStyle);
            }
        }

        /// <summary>
        /// Cached callback delegate for assignStyleMap.
        /// </summary>
        static Delegate? cb_assignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for the public virtual AssignStyleMap. It takes two map references and
        /// returns nothing.
        /// </summary>
        static Delegate GetAssignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_Handler ()
        {
            if (cb_assignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_ == null)
                cb_assignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AssignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_);
            return cb_assignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_;
        }

        /// <summary>
        /// Java passes two borrowed map references. They are wrapped with DoNotTransfer because the
        /// calling frame still owns them.
        /// </summary>
        static void n_AssignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_styleMap, IntPtr native_styles)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IDictionary<string, string>? styleMap = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_styleMap, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>? styles = global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>.FromJniHandle (native_styles, JniHandleOwnership.DoNotTransfer);
            __this.AssignStyleMap (styleMap, styles);
        }
#pragma warning restore 0169

		/// <summary>
		/// Public virtual forwarder to Java assignStyleMap with a string-to-string map and a
		/// string-to-KmlStyle map.
		/// </summary>
		[global::Android.Runtime.Register ("assignStyleMap", "(Ljava/util/HashMap;Ljava/util/HashMap;)V", "GetAssignStyleMap_Ljava_util_HashMap_Ljava_util_HashMap_Handler")]
		public virtual unsafe void AssignStyleMap (global::System.Collections.Generic.IDictionary<string, string>? styleMap, global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>? styles)
		{
			const string __id = "assignStyleMap.(Ljava/util/HashMap;Ljava/util/HashMap;)V";
			// Both maps become local Java references before the try block. If the second
			// conversion throws, the first reference is not deleted by this method.
			IntPtr native_styleMap = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (styleMap);
			IntPtr native_styles = global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>.ToLocalJniHandle (styles);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The two converted handles go into the slots in descriptor order: styleMap first,
				// then styles.
				__args [0] = new JniArgumentValue (native_styleMap);
				__args [1] = new JniArgumentValue (native_styles);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both temporary map references are deleted whether or not the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_styleMap);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_styles);
				global::System.GC.KeepAlive (styleMap);
				global::System.GC.KeepAlive (styles);
			}
		}

        /// <summary>
        /// Cached callback delegate for attachGroundOverlay.
        /// </summary>
        static Delegate? cb_attachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for AttachGroundOverlay. It takes one object and returns one object.
        /// </summary>
        static Delegate GetAttachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_Handler ()
        {
            if (cb_attachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_ == null)
                cb_attachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AttachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_);
            return cb_attachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_;
        }

        /// <summary>
        /// Unwraps the options passed from Java, calls the managed method, and returns its
        /// GroundOverlay as a local reference.
        /// </summary>
        static IntPtr n_AttachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_groundOverlayOptions)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Model.GroundOverlayOptions? groundOverlayOptions = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.GroundOverlayOptions> (native_groundOverlayOptions, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AttachGroundOverlay (groundOverlayOptions));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards GroundOverlayOptions to Java attachGroundOverlay and wraps the GroundOverlay it
        /// returns.
        /// </summary>
        [global::Android.Runtime.Register ("attachGroundOverlay", "(Lcom/google/android/gms/maps/model/GroundOverlayOptions;)Lcom/google/android/gms/maps/model/GroundOverlay;", "GetAttachGroundOverlay_Lcom_google_android_gms_maps_model_GroundOverlayOptions_Handler")]
        protected virtual unsafe global::Android.Gms.Maps.Model.GroundOverlay? AttachGroundOverlay (global::Android.Gms.Maps.Model.GroundOverlayOptions? groundOverlayOptions)
        {
            const string __id = "attachGroundOverlay.(Lcom/google/android/gms/maps/model/GroundOverlayOptions;)Lcom/google/android/gms/maps/model/GroundOverlay;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null options object is passed to Java as null. Nothing here stops that.
                __args [0] = new JniArgumentValue ((groundOverlayOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) groundOverlayOptions).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // A Java null return comes back as null rather than as an empty wrapper.
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.GroundOverlay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (groundOverlayOptions);
            }
        }

        /// <summary>
        /// Cached callback delegate for cacheBitmap.
        /// </summary>
        static Delegate? cb_cacheBitmap_Ljava_lang_String_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for CacheBitmap, whose delegate takes a string reference and a Bitmap
        /// reference.
        /// </summary>
        static Delegate GetCacheBitmap_Ljava_lang_String_Landroid_graphics_Bitmap_Handler ()
        {
            if (cb_cacheBitmap_Ljava_lang_String_Landroid_graphics_Bitmap_ == null)
                cb_cacheBitmap_Ljava_lang_String_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CacheBitmap_Ljava_lang_String_Landroid_graphics_Bitmap_);
            return cb_cacheBitmap_Ljava_lang_String_Landroid_graphics_Bitmap_;
        }

        /// <summary>
        /// Reads the Java string into a managed string without taking over the caller's reference,
        /// then wraps the Bitmap.
        /// </summary>
        static void n_CacheBitmap_Ljava_lang_String_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_bitmap)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Bitmap? bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
            // The ! on url only suppresses a nullability warning. A null string still reaches
            // CacheBitmap unchanged.
            __this.CacheBitmap (url!, bitmap);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards a URL and a Bitmap to Java cacheBitmap. The string has to be turned into a Java
        /// string first because it is not a Java object wrapper.
        /// </summary>
        [global::Android.Runtime.Register ("cacheBitmap", "(Ljava/lang/String;Landroid/graphics/Bitmap;)V", "GetCacheBitmap_Ljava_lang_String_Landroid_graphics_Bitmap_Handler")]
        protected virtual unsafe void CacheBitmap (string? url, global::Android.Graphics.Bitmap? bitmap)
        {
            const string __id = "cacheBitmap.(Ljava/lang/String;Landroid/graphics/Bitmap;)V";
            // Creates a Java string local reference outside the try block. It is deleted in
            // finally once cacheBitmap returns.
            IntPtr native_url = JNIEnv.NewString (url);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_url);
                // The Bitmap is a Java object wrapper, so its existing handle is passed and no new
                // reference is created.
                __args [1] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Frees the temporary Java string. The bitmap needs only KeepAlive because this
                // method made no new reference to it.
                JNIEnv.DeleteLocalRef (native_url);
                global::System.GC.KeepAlive (bitmap);
            }
        }

        /// <summary>
        /// Cached callback delegate for checkClearBitmapCache. Its delegate has no arguments beyond
        /// env and this, and returns void.
        /// </summary>
        static Delegate? cb_checkClearBitmapCache;
#pragma warning disable 0169
        /// <summary>
        /// The connector for CheckClearBitmapCache.
        /// </summary>
        static Delegate GetCheckClearBitmapCacheHandler ()
        {
            if (cb_checkClearBitmapCache == null)
                cb_checkClearBitmapCache = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CheckClearBitmapCache);
            return cb_checkClearBitmapCache;
        }

        /// <summary>
        /// Java's route into a managed override of checkClearBitmapCache. It only has to find the
        /// peer and call it.
        /// </summary>
        static void n_CheckClearBitmapCache (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.CheckClearBitmapCache ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java checkClearBitmapCache with no arguments. Any condition it checks lives
        /// entirely on the Java side.
        /// </summary>
        [global::Android.Runtime.Register ("checkClearBitmapCache", "()V", "GetCheckClearBitmapCacheHandler")]
        protected virtual unsafe void CheckClearBitmapCache ()
        {
            const string __id = "checkClearBitmapCache.()V";
            try {
                // null stands for an empty argument list, since the descriptor ()V takes no
                // parameters.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached callback delegate for clearStylesRenderer.
        /// </summary>
        static Delegate? cb_clearStylesRenderer;
#pragma warning disable 0169
        /// <summary>
        /// The connector for ClearStylesRenderer.
        /// </summary>
        static Delegate GetClearStylesRendererHandler ()
        {
            if (cb_clearStylesRenderer == null)
                cb_clearStylesRenderer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearStylesRenderer);
            return cb_clearStylesRenderer;
        }

        /// <summary>
        /// Lets Java invoke a managed override of clearStylesRenderer on this peer.
        /// </summary>
        static void n_ClearStylesRenderer (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ClearStylesRenderer ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java clearStylesRenderer with no arguments and nothing to clean up.
        /// </summary>
        [global::Android.Runtime.Register ("clearStylesRenderer", "()V", "GetClearStylesRendererHandler")]
        protected virtual unsafe void ClearStylesRenderer ()
        {
            const string __id = "clearStylesRenderer.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached callback delegate for downloadFinished.
        /// </summary>
        static Delegate? cb_downloadFinished;
#pragma warning disable 0169
        /// <summary>
        /// The connector for DownloadFinished. It is requested when a subclass overrides that
        /// method.
        /// </summary>
        static Delegate GetDownloadFinishedHandler ()
        {
            if (cb_downloadFinished == null)
                cb_downloadFinished = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DownloadFinished);
            return cb_downloadFinished;
        }

        /// <summary>
        /// Java's route into a managed DownloadFinished override.
        /// </summary>
        static void n_DownloadFinished (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DownloadFinished ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java downloadFinished. DownloadStarted below is its counterpart, and the two are
        /// called independently here.
        /// </summary>
        [global::Android.Runtime.Register ("downloadFinished", "()V", "GetDownloadFinishedHandler")]
        protected virtual unsafe void DownloadFinished ()
        {
            const string __id = "downloadFinished.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached callback delegate for downloadStarted.
        /// </summary>
        static Delegate? cb_downloadStarted;
#pragma warning disable 0169
        /// <summary>
        /// The connector for DownloadStarted.
        /// </summary>
        static Delegate GetDownloadStartedHandler ()
        {
            if (cb_downloadStarted == null)
                cb_downloadStarted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DownloadStarted);
            return cb_downloadStarted;
        }

        /// <summary>
        /// Java's route into a managed DownloadStarted override.
        /// </summary>
        static void n_DownloadStarted (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DownloadStarted ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java downloadStarted with no arguments.
        /// </summary>
        [global::Android.Runtime.Register ("downloadStarted", "()V", "GetDownloadStartedHandler")]
        protected virtual unsafe void DownloadStarted ()
        {
            const string __id = "downloadStarted.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached callback delegate for getCachedGroundOverlayImage.
        /// </summary>
        static Delegate? cb_getCachedGroundOverlayImage_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for GetCachedGroundOverlayImage. It takes one string reference and returns
        /// one object reference.
        /// </summary>
        static Delegate GetGetCachedGroundOverlayImage_Ljava_lang_String_Handler ()
        {
            if (cb_getCachedGroundOverlayImage_Ljava_lang_String_ == null)
                cb_getCachedGroundOverlayImage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCachedGroundOverlayImage_Ljava_lang_String_);
            return cb_getCachedGroundOverlayImage_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the URL as a managed string, calls the managed lookup, and hands its
        /// BitmapDescriptor back as a new local reference.
        /// </summary>
        static IntPtr n_GetCachedGroundOverlayImage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCachedGroundOverlayImage (url!));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes a URL to Java getCachedGroundOverlayImage and wraps the BitmapDescriptor it
        /// returns. A Java null result gives null.
        /// </summary>
        [global::Android.Runtime.Register ("getCachedGroundOverlayImage", "(Ljava/lang/String;)Lcom/google/android/gms/maps/model/BitmapDescriptor;", "GetGetCachedGroundOverlayImage_Ljava_lang_String_Handler")]
        protected virtual unsafe global::Android.Gms.Maps.Model.BitmapDescriptor? GetCachedGroundOverlayImage (string? url)
        {
            const string __id = "getCachedGroundOverlayImage.(Ljava/lang/String;)Lcom/google/android/gms/maps/model/BitmapDescriptor;";
            // The URL becomes a Java string local reference that is deleted in finally.
            IntPtr native_url = JNIEnv.NewString (url);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_url);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.BitmapDescriptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Only the temporary string is released. The result reference was already taken
                // over by the TransferLocalRef wrapping.
                JNIEnv.DeleteLocalRef (native_url);
            }
        }

        /// <summary>
        /// Cached callback delegate for getCachedMarkerImage. The trailing D in its name is the
        /// double parameter.
        /// </summary>
        static Delegate? cb_getCachedMarkerImage_Ljava_lang_String_D;
#pragma warning disable 0169
        /// <summary>
        /// The connector for GetCachedMarkerImage. _JniMarshal_PPLD_L adds a string reference and a
        /// double, and returns an object.
        /// </summary>
        static Delegate GetGetCachedMarkerImage_Ljava_lang_String_DHandler ()
        {
            if (cb_getCachedMarkerImage_Ljava_lang_String_D == null)
                cb_getCachedMarkerImage_Ljava_lang_String_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_L) n_GetCachedMarkerImage_Ljava_lang_String_D);
            return cb_getCachedMarkerImage_Ljava_lang_String_D;
        }

        /// <summary>
        /// scale arrives as a plain double, so only the URL needs converting before the managed
        /// call.
        /// </summary>
        static IntPtr n_GetCachedMarkerImage_Ljava_lang_String_D (IntPtr jnienv, IntPtr native__this, IntPtr native_url, double scale)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCachedMarkerImage (url!, scale));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Looks up a marker image by URL and scale through Java getCachedMarkerImage.
        /// </summary>
        [global::Android.Runtime.Register ("getCachedMarkerImage", "(Ljava/lang/String;D)Lcom/google/android/gms/maps/model/BitmapDescriptor;", "GetGetCachedMarkerImage_Ljava_lang_String_DHandler")]
        protected virtual unsafe global::Android.Gms.Maps.Model.BitmapDescriptor? GetCachedMarkerImage (string? url, double scale)
        {
            const string __id = "getCachedMarkerImage.(Ljava/lang/String;D)Lcom/google/android/gms/maps/model/BitmapDescriptor;";
            IntPtr native_url = JNIEnv.NewString (url);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_url);
                // The double is stored by value in the second slot, matching D in the descriptor.
                // For example, a scale of 1.5 reaches Java as exactly 1.5.
                __args [1] = new JniArgumentValue (scale);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.BitmapDescriptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_url);
            }
        }

        /// <summary>
        /// Cached callback delegate for getPlacemarkStyle.
        /// </summary>
        static Delegate? cb_getPlacemarkStyle_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for GetPlacemarkStyle.
        /// </summary>
        static Delegate GetGetPlacemarkStyle_Ljava_lang_String_Handler ()
        {
            if (cb_getPlacemarkStyle_Ljava_lang_String_ == null)
                cb_getPlacemarkStyle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPlacemarkStyle_Ljava_lang_String_);
            return cb_getPlacemarkStyle_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the style id from Java, calls the managed method, and returns its KmlStyle as a
        /// local reference.
        /// </summary>
        static IntPtr n_GetPlacemarkStyle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_styleId)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? styleId = JNIEnv.GetString (native_styleId, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetPlacemarkStyle (styleId!));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Resolves a style id string to a KmlStyle through Java getPlacemarkStyle.
        /// </summary>
        [global::Android.Runtime.Register ("getPlacemarkStyle", "(Ljava/lang/String;)Lcom/google/maps/android/data/kml/KmlStyle;", "GetGetPlacemarkStyle_Ljava_lang_String_Handler")]
        protected virtual unsafe global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle? GetPlacemarkStyle (string? styleId)
        {
            const string __id = "getPlacemarkStyle.(Ljava/lang/String;)Lcom/google/maps/android/data/kml/KmlStyle;";
            // The style id is turned into a Java string and released in finally after the call.
            IntPtr native_styleId = JNIEnv.NewString (styleId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_styleId);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_styleId);
            }
        }

        /// <summary>
        /// The empty connector string means Java calls to this method are never routed into managed
        /// code. A static method cannot be overridden, so it has no cb_ field or n_ callback.
        /// </summary>
        [global::Android.Runtime.Register ("getPlacemarkVisibility", "(Lcom/google/maps/android/data/Feature;)Z", "")]
        protected static unsafe bool GetPlacemarkVisibility (global::Android.Gms.Maps.Utils.Data.Feature? feature)
        {
            // Static methods are looked up through the same table. Its descriptor takes a Feature
            // and returns a JNI boolean.
            const string __id = "getPlacemarkVisibility.(Lcom/google/maps/android/data/Feature;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((feature == null) ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
                // Calls through StaticMethods, which needs no instance and has no virtual dispatch
                // to choose.
                bool __ret = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
                return __ret;
            } finally {
                global::System.GC.KeepAlive (feature);
            }
        }

        /// <summary>
        /// Cached callback delegate for putContainerFeature.
        /// </summary>
        static Delegate? cb_putContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for PutContainerFeature. It takes two object references and returns void.
        /// </summary>
        static Delegate GetPutContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_Handler ()
        {
            if (cb_putContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_ == null)
                cb_putContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PutContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_);
            return cb_putContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_;
        }

        /// <summary>
        /// Wraps the map object as a plain Java.Lang.Object and the second argument as a Feature,
        /// in the Java order: object first, then Feature.
        /// </summary>
        static void n_PutContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapObject, IntPtr native_placemark)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Object? mapObject = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_mapObject, JniHandleOwnership.DoNotTransfer);
            global::Android.Gms.Maps.Utils.Data.Feature? placemark = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (native_placemark, JniHandleOwnership.DoNotTransfer);
            __this.PutContainerFeature (mapObject, placemark);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards a map object and its feature to Java putContainerFeature. The map object is
        /// untyped because the Java parameter is java.lang.Object.
        /// </summary>
        [global::Android.Runtime.Register ("putContainerFeature", "(Ljava/lang/Object;Lcom/google/maps/android/data/Feature;)V", "GetPutContainerFeature_Ljava_lang_Object_Lcom_google_maps_android_data_Feature_Handler")]
        protected virtual unsafe void PutContainerFeature (global::Java.Lang.Object? mapObject, global::Android.Gms.Maps.Utils.Data.Feature? placemark)
        {
            const string __id = "putContainerFeature.(Ljava/lang/Object;Lcom/google/maps/android/data/Feature;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Casting to Java.Lang.Object? before comparing ensures the null test uses
                // reference semantics. A null mapObject reaches Java as null.
                __args [0] = new JniArgumentValue (((global::Java.Lang.Object?) mapObject) == null ? IntPtr.Zero : ((global::Java.Lang.Object) mapObject).Handle);
                __args [1] = new JniArgumentValue ((placemark == null) ? IntPtr.Zero : ((global::Java.Lang.Object) placemark).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (mapObject);
                global::System.GC.KeepAlive (placemark);
            }
        }

        /// <summary>
        /// Cached callback delegate for putFeatures.
        /// </summary>
        static Delegate? cb_putFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for PutFeatures. It has the same two-reference void shape as
        /// putContainerFeature, but with the arguments in the other order.
        /// </summary>
        static Delegate GetPutFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_Handler ()
        {
            if (cb_putFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_ == null)
                cb_putFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PutFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_);
            return cb_putFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_;
        }

        /// <summary>
        /// Here Java passes the Feature first and the object second, the reverse of
        /// putContainerFeature. Both arguments are wrapped without taking over the caller's
        /// references.
        /// </summary>
        static void n_PutFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature, IntPtr native__object)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Data.Feature? feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__object, JniHandleOwnership.DoNotTransfer);
            // The ! on value only silences the compiler. A Java null still arrives as null.
            __this.PutFeatures (feature, value!);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("putFeatures", "(Lcom/google/maps/android/data/Feature;Ljava/lang/Object;)V", "GetPutFeatures_Lcom_google_maps_android_data_Feature_Ljava_lang_Object_Handler")]
        protected virtual unsafe void PutFeatures (global::Android.Gms.Maps.Utils.Data.Feature? feature, global::Java.Lang.Object? @object)
        {
            const string __id = "putFeatures.(Lcom/google/maps/android/data/Feature;Ljava/lang/Object;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((feature == null) ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
                // A null @object becomes IntPtr.Zero, like every other reference argument in this
                // type.
                __args [1] = new JniArgumentValue ((@object == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (feature);
                global::System.GC.KeepAlive (@object);
            }
        }

        /// <summary>
        /// Cached callback delegate for the no-argument putStyles overload. Its name has no
        /// descriptor suffix, which keeps it apart from the HashMap overload's field.
        /// </summary>
        static Delegate? cb_putStyles;
#pragma warning disable 0169
        /// <summary>
        /// The connector for the parameterless PutStyles.
        /// </summary>
        static Delegate GetPutStylesHandler ()
        {
            if (cb_putStyles == null)
                cb_putStyles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PutStyles);
            return cb_putStyles;
        }

        /// <summary>
        /// Java's route into a managed override of the parameterless putStyles.
        /// </summary>
        static void n_PutStyles (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.PutStyles ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the no-argument Java putStyles. The overload below is told apart only by its
        /// descriptor.
        /// </summary>
        [global::Android.Runtime.Register ("putStyles", "()V", "GetPutStylesHandler")]
        protected virtual unsafe void PutStyles ()
        {
            const string __id = "putStyles.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached callback delegate for putStyles(HashMap). The suffix in its name separates it
        /// from the no-argument overload.
        /// </summary>
        static Delegate? cb_putStyles_Ljava_util_HashMap_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for the map-taking PutStyles, with a one-reference, void-returning shape.
        /// </summary>
        static Delegate GetPutStyles_Ljava_util_HashMap_Handler ()
        {
            if (cb_putStyles_Ljava_util_HashMap_ == null)
                cb_putStyles_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PutStyles_Ljava_util_HashMap_);
            return cb_putStyles_Ljava_util_HashMap_;
        }

        /// <summary>
        /// Wraps the borrowed map handle as a string-to-KmlStyle dictionary and passes it to the
        /// managed overload.
        /// </summary>
        static void n_PutStyles_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_styles)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>? styles = global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>.FromJniHandle (native_styles, JniHandleOwnership.DoNotTransfer);
            __this.PutStyles (styles);
        }
#pragma warning restore 0169

		/// <summary>
		/// Passes a map of style id to KmlStyle to Java putStyles. The descriptor
		/// (Ljava/util/HashMap;)V is what selects this overload on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("putStyles", "(Ljava/util/HashMap;)V", "GetPutStyles_Ljava_util_HashMap_Handler")]
		protected virtual unsafe void PutStyles (global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>? styles)
		{
			const string __id = "putStyles.(Ljava/util/HashMap;)V";
			// The dictionary becomes a local Java map reference before the try block, and finally
			// releases it after the call.
			IntPtr native_styles = global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>.ToLocalJniHandle (styles);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_styles);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_styles);
				global::System.GC.KeepAlive (styles);
			}
		}

        /// <summary>
        /// Cached callback delegate for removeFeature.
        /// </summary>
        static Delegate? cb_removeFeature_Lcom_google_maps_android_data_Feature_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for RemoveFeature.
        /// </summary>
        static Delegate GetRemoveFeature_Lcom_google_maps_android_data_Feature_Handler ()
        {
            if (cb_removeFeature_Lcom_google_maps_android_data_Feature_ == null)
                cb_removeFeature_Lcom_google_maps_android_data_Feature_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveFeature_Lcom_google_maps_android_data_Feature_);
            return cb_removeFeature_Lcom_google_maps_android_data_Feature_;
        }

        /// <summary>
        /// Java's route into a managed RemoveFeature override. The feature is wrapped from a
        /// borrowed reference.
        /// </summary>
        static void n_RemoveFeature_Lcom_google_maps_android_data_Feature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Data.Feature? feature = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
            __this.RemoveFeature (feature);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards a single feature to Java removeFeature. RemoveFeatures below takes a whole map
        /// instead.
        /// </summary>
        [global::Android.Runtime.Register ("removeFeature", "(Lcom/google/maps/android/data/Feature;)V", "GetRemoveFeature_Lcom_google_maps_android_data_Feature_Handler")]
        protected virtual unsafe void RemoveFeature (global::Android.Gms.Maps.Utils.Data.Feature? feature)
        {
            const string __id = "removeFeature.(Lcom/google/maps/android/data/Feature;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((feature == null) ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (feature);
            }
        }

        /// <summary>
        /// Cached callback delegate for removeFeatures.
        /// </summary>
        static Delegate? cb_removeFeatures_Ljava_util_HashMap_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for RemoveFeatures. It takes one map reference.
        /// </summary>
        static Delegate GetRemoveFeatures_Ljava_util_HashMap_Handler ()
        {
            if (cb_removeFeatures_Ljava_util_HashMap_ == null)
                cb_removeFeatures_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveFeatures_Ljava_util_HashMap_);
            return cb_removeFeatures_Ljava_util_HashMap_;
        }

        /// <summary>
        /// Wraps Java's map of Feature to object and calls the managed RemoveFeatures with it.
        /// </summary>
        static void n_RemoveFeatures_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_features)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IDictionary<global::Android.Gms.Maps.Utils.Data.Feature, global::Java.Lang.Object>? features = global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Feature, global::Java.Lang.Object>.FromJniHandle (native_features, JniHandleOwnership.DoNotTransfer);
            __this.RemoveFeatures (features);
        }
#pragma warning restore 0169

		/// <summary>
		/// Sends a map keyed by Feature to Java removeFeatures. It has the same key and value types
		/// as AllFeatures.
		/// </summary>
		[global::Android.Runtime.Register ("removeFeatures", "(Ljava/util/HashMap;)V", "GetRemoveFeatures_Ljava_util_HashMap_Handler")]
		protected virtual unsafe void RemoveFeatures (global::System.Collections.Generic.IDictionary<global::Android.Gms.Maps.Utils.Data.Feature, global::Java.Lang.Object>? features)
		{
			const string __id = "removeFeatures.(Ljava/util/HashMap;)V";
			// Converts the map to a local reference before the call. It is deleted in finally even
			// if removeFeatures throws.
			IntPtr native_features = global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Feature, global::Java.Lang.Object>.ToLocalJniHandle (features);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_features);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_features);
				global::System.GC.KeepAlive (features);
			}
		}

        /// <summary>
        /// Cached callback delegate for removeFromMap.
        /// </summary>
        static Delegate? cb_removeFromMap_Ljava_lang_Object_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for RemoveFromMap.
        /// </summary>
        static Delegate GetRemoveFromMap_Ljava_lang_Object_Handler ()
        {
            if (cb_removeFromMap_Ljava_lang_Object_ == null)
                cb_removeFromMap_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveFromMap_Ljava_lang_Object_);
            return cb_removeFromMap_Ljava_lang_Object_;
        }

        /// <summary>
        /// Unwraps the map object as a plain Java.Lang.Object, whatever its Java class, and passes
        /// it to the managed method.
        /// </summary>
        static void n_RemoveFromMap_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapObject)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Object? mapObject = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_mapObject, JniHandleOwnership.DoNotTransfer);
            __this.RemoveFromMap (mapObject);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards one untyped map object to Java removeFromMap.
        /// </summary>
        [global::Android.Runtime.Register ("removeFromMap", "(Ljava/lang/Object;)V", "GetRemoveFromMap_Ljava_lang_Object_Handler")]
        protected virtual unsafe void RemoveFromMap (global::Java.Lang.Object? mapObject)
        {
            const string __id = "removeFromMap.(Ljava/lang/Object;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The explicit nullable cast gives a reference-equality null test. Null reaches
                // Java as a null reference.
                __args [0] = new JniArgumentValue (((global::Java.Lang.Object?) mapObject) == null ? IntPtr.Zero : ((global::Java.Lang.Object) mapObject).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (mapObject);
            }
        }

        /// <summary>
        /// Cached callback delegate for removeGroundOverlays.
        /// </summary>
        static Delegate? cb_removeGroundOverlays_Ljava_util_HashMap_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for RemoveGroundOverlays.
        /// </summary>
        static Delegate GetRemoveGroundOverlays_Ljava_util_HashMap_Handler ()
        {
            if (cb_removeGroundOverlays_Ljava_util_HashMap_ == null)
                cb_removeGroundOverlays_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveGroundOverlays_Ljava_util_HashMap_);
            return cb_removeGroundOverlays_Ljava_util_HashMap_;
        }

        /// <summary>
        /// Wraps Java's KmlGroundOverlay-to-GroundOverlay map, which has the same shape as
        /// GroundOverlayMap, and passes it on.
        /// </summary>
        static void n_RemoveGroundOverlays_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_groundOverlays)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>? groundOverlays = global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>.FromJniHandle (native_groundOverlays, JniHandleOwnership.DoNotTransfer);
            __this.RemoveGroundOverlays (groundOverlays);
        }
#pragma warning restore 0169

		/// <summary>
		/// Sends a map of KML ground overlays to their map GroundOverlay objects to Java
		/// removeGroundOverlays.
		/// </summary>
		[global::Android.Runtime.Register ("removeGroundOverlays", "(Ljava/util/HashMap;)V", "GetRemoveGroundOverlays_Ljava_util_HashMap_Handler")]
		protected virtual unsafe void RemoveGroundOverlays (global::System.Collections.Generic.IDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>? groundOverlays)
		{
			const string __id = "removeGroundOverlays.(Ljava/util/HashMap;)V";
			// The map becomes a local Java reference, which is released after the call in finally.
			IntPtr native_groundOverlays = global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>.ToLocalJniHandle (groundOverlays);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_groundOverlays);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_groundOverlays);
				global::System.GC.KeepAlive (groundOverlays);
			}
		}

        /// <summary>
        /// Cached callback delegate for setLayerVisibility.
        /// </summary>
        static Delegate? cb_setLayerVisibility_Z;
#pragma warning disable 0169
        /// <summary>
        /// The connector for SetLayerVisibility. _JniMarshal_PPZ_V takes one boolean and returns
        /// void.
        /// </summary>
        static Delegate GetSetLayerVisibility_ZHandler ()
        {
            if (cb_setLayerVisibility_Z == null)
                cb_setLayerVisibility_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLayerVisibility_Z);
            return cb_setLayerVisibility_Z;
        }

        /// <summary>
        /// layerOnMap arrives as a plain bool and is passed straight to the managed method.
        /// </summary>
        static void n_SetLayerVisibility_Z (IntPtr jnienv, IntPtr native__this, bool layerOnMap)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetLayerVisibility (layerOnMap);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sets the layer's on-map flag through Java setLayerVisibility. IsLayerOnMap reads it back
        /// through isLayerOnMap.
        /// </summary>
        [global::Android.Runtime.Register ("setLayerVisibility", "(Z)V", "GetSetLayerVisibility_ZHandler")]
        protected virtual unsafe void SetLayerVisibility (bool layerOnMap)
        {
            const string __id = "setLayerVisibility.(Z)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A value-type argument, so nothing needs a KeepAlive or a deleted reference
                // afterwards.
                __args [0] = new JniArgumentValue (layerOnMap);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached callback delegate for storeData. Its name encodes all five collection parameter
        /// types.
        /// </summary>
        static Delegate? cb_storeData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_;
#pragma warning disable 0169
        /// <summary>
        /// The connector for StoreData. _JniMarshal_PPLLLLL_V carries five references and returns
        /// void.
        /// </summary>
        static Delegate GetStoreData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_Handler ()
        {
            if (cb_storeData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_ == null)
                cb_storeData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_StoreData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_);
            return cb_storeData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_;
        }

        /// <summary>
        /// Java passes five borrowed collection references, which are wrapped in parameter order:
        /// styles, style maps, features, folders and ground overlays.
        /// </summary>
        static void n_StoreData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_styles, IntPtr native_styleMaps, IntPtr native_features, IntPtr native_folders, IntPtr native_groundOverlays)
        {
            global::Android.Gms.Maps.Utils.Data.Renderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Renderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>? styles = global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>.FromJniHandle (native_styles, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IDictionary<string, string>? styleMaps = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_styleMaps, JniHandleOwnership.DoNotTransfer);
            // Unlike AllFeatures, this map is keyed by KmlPlacemark rather than the general
            // Feature type, matching the managed StoreData signature.
            global::System.Collections.Generic.IDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlPlacemark, global::Java.Lang.Object>? features = global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlPlacemark, global::Java.Lang.Object>.FromJniHandle (native_features, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::Android.Gms.Maps.Utils.Data.Kml.KmlContainer>? folders = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Utils.Data.Kml.KmlContainer>.FromJniHandle (native_folders, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>? groundOverlays = global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>.FromJniHandle (native_groundOverlays, JniHandleOwnership.DoNotTransfer);
            __this.StoreData (styles, styleMaps, features, folders, groundOverlays);
        }
#pragma warning restore 0169

		/// <summary>
		/// Hands five collections to Java storeData in one call. Java receives them in the order
		/// styles, style maps, placemarks, containers and ground overlays.
		/// </summary>
		[global::Android.Runtime.Register ("storeData", "(Ljava/util/HashMap;Ljava/util/HashMap;Ljava/util/HashMap;Ljava/util/ArrayList;Ljava/util/HashMap;)V", "GetStoreData_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_HashMap_Ljava_util_ArrayList_Ljava_util_HashMap_Handler")]
		protected virtual unsafe void StoreData (global::System.Collections.Generic.IDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>? styles, global::System.Collections.Generic.IDictionary<string, string>? styleMaps, global::System.Collections.Generic.IDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlPlacemark, global::Java.Lang.Object>? features, global::System.Collections.Generic.IList<global::Android.Gms.Maps.Utils.Data.Kml.KmlContainer>? folders, global::System.Collections.Generic.IDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>? groundOverlays)
		{
			const string __id = "storeData.(Ljava/util/HashMap;Ljava/util/HashMap;Ljava/util/HashMap;Ljava/util/ArrayList;Ljava/util/HashMap;)V";
			// All five conversions happen before the try block. If a later conversion throws, the
			// references already made are not deleted here.
			IntPtr native_styles = global::Android.Runtime.JavaDictionary<string, global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle>.ToLocalJniHandle (styles);
			IntPtr native_styleMaps = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (styleMaps);
			IntPtr native_features = global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlPlacemark, global::Java.Lang.Object>.ToLocalJniHandle (features);
			IntPtr native_folders = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Utils.Data.Kml.KmlContainer>.ToLocalJniHandle (folders);
			IntPtr native_groundOverlays = global::Android.Runtime.JavaDictionary<global::Android.Gms.Maps.Utils.Data.Kml.KmlGroundOverlay, global::Android.Gms.Maps.Model.GroundOverlay>.ToLocalJniHandle (groundOverlays);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// Each slot index must match the descriptor position. For example, folders must
				// sit in slot 3 because the fourth descriptor type is ArrayList, not HashMap.
				__args [0] = new JniArgumentValue (native_styles);
				__args [1] = new JniArgumentValue (native_styleMaps);
				__args [2] = new JniArgumentValue (native_features);
				__args [3] = new JniArgumentValue (native_folders);
				__args [4] = new JniArgumentValue (native_groundOverlays);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All five temporary references are released even if storeData throws, so repeated
				// calls do not accumulate local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_styles);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_styleMaps);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_features);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_folders);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_groundOverlays);
				global::System.GC.KeepAlive (styles);
				global::System.GC.KeepAlive (styleMaps);
				global::System.GC.KeepAlive (features);
				global::System.GC.KeepAlive (folders);
				global::System.GC.KeepAlive (groundOverlays);
			}
		}

		/// <summary>
		/// Binds the nested Java class Renderer$ImagesCache. The $ in the path is how JNI names an
		/// inner class.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/maps/android/data/Renderer$ImagesCache", DoNotGenerateAcw=true)]
		public sealed class ImagesCache : global::Java.Lang.Object {
			/// <summary>
			/// A separate lookup table for the nested Java class. It is distinct from the outer
			/// _members, which it hides.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/Renderer$ImagesCache", typeof (ImagesCache));

			/// <summary>
			/// Raw handle of the ImagesCache Java class, taken from its own table.
			/// </summary>
			internal new static nint class_ref => (nint)_members.JniPeerType.PeerReference.Handle;

			/// <summary>
			/// Points inherited member lookups at ImagesCache instead of java.lang.Object.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// The Java class the runtime compares against when choosing how to dispatch on an
			/// ImagesCache instance.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			/// <summary>
			/// The managed type recorded for ImagesCache. Because the class is sealed, no subclass
			/// can differ from it.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Internal handle constructor used when a Java ImagesCache needs a managed wrapper,
			/// for example when one comes back from a Java call.
			/// </summary>
			internal ImagesCache (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The only public way to create an ImagesCache: the no-argument Java constructor. A
			/// new instance can then be passed to the seven-argument Renderer constructor.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe ImagesCache () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the Java object already exists and this managed peer is
				// being attached to it, so no new Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// With no parameters, null is passed for the arguments in both creation steps.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					// The wrapper takes over the new local reference before the Java constructor
					// finishes, the same as in the Renderer constructors.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}
		}
	}
}
