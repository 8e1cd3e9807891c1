/*
 * Wraps a Java marker manager and its nested marker collection so .NET code can call them through
 * JNI. Each public method packs its arguments into a stack array of JNI values, invokes the Java
 * method named in its Register attribute through the class's shared _members table, and wraps any
 * returned reference. Calls in the other direction go through a static n_ method per virtual
 * member, reached by a lazily cached delegate, so Java calls on a managed subclass land in its C#
 * override. A Collection is tied to a MarkerManager, either returned by NewCollection or built
 * from one.
 */
using System;
using System.Collections.Generic;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using Java.Lang;
using Java.Util;

namespace Android.Gms.Maps.Utils.Collections
{
    /// <summary>
    /// DoNotGenerateAcw marks the Java class as one that already exists, so the Register name binds
    /// this type to it instead of producing a new Java wrapper class. The name must match the one
    /// passed to _members below.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/collections/MarkerManager", DoNotGenerateAcw = true)]
    public class MarkerManager : global::Java.Lang.Object, global::Android.Gms.Maps.GoogleMap.IInfoWindowAdapter, global::Android.Gms.Maps.GoogleMap.IOnInfoWindowClickListener, global::Android.Gms.Maps.GoogleMap.IOnInfoWindowLongClickListener, global::Android.Gms.Maps.GoogleMap.IOnMarkerClickListener, global::Android.Gms.Maps.GoogleMap.IOnMarkerDragListener
    {
        /// <summary>
        /// Per-class JNI table keyed by the Java class name. It resolves and caches the method and
        /// constructor IDs named by the "name.signature" strings below, and every property in this
        /// block reads from it. It is static, so all instances share one table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/collections/MarkerManager", typeof(MarkerManager));

        /// <summary>
        /// Raw JNI handle of the Java class as resolved by _members, for code that needs the jclass
        /// value itself.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning this class's own table makes the base Java.Lang.Object plumbing look up
        /// members on this Java class rather than on java.lang.Object. The attributes hide the
        /// property from debugger views and editor completion.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the Java class and managed type where this wrapper
        /// stops, which lets the runtime tell an instance of exactly this type from an instance of
        /// a managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. transfer says whether the
        /// new wrapper takes over the given reference or only borrows it. No Java constructor runs
        /// on this path.
        /// </summary>
        protected MarkerManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java MarkerManager for map. The base call starts the wrapper with no
        /// handle, and the body then allocates the Java object and runs the constructor whose
        /// signature is in __id.
        /// </summary>
        [Register(".ctor", "(Lcom/google/android/gms/maps/GoogleMap;)V", "")]
        public unsafe MarkerManager(global::Android.Gms.Maps.GoogleMap map) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/google/android/gms/maps/GoogleMap;)V";
            // A non-zero handle here means the peer was bound before this body ran, as when Java
            // constructs the object and the runtime then activates the managed side. Going on
            // would create a second Java object and orphan the first.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // One slot per Java parameter. A null map is sent as a zero handle, which Java
                // receives as null.
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object)map).Handle);
                // StartCreateInstance allocates the Java object, either for this type or for a
                // managed subclass's own Java type. SetHandle takes ownership of the returned
                // local reference, so this wrapper is the one that releases it.
                // FinishCreateInstance reads the handle back from this to run the constructor, so
                // SetHandle must come before it.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Keeps the managed map wrapper reachable until the JNI calls return, so garbage
                // collection cannot release its handle while Java is still using the copy in
                // __args.
                global::System.GC.KeepAlive(map);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed getInfoContents path. It stays null until the
        /// handler getter below first runs.
        /// </summary>
        static Delegate cb_getInfoContents_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate on the first request and reuses it afterwards. There is no lock, so
        /// concurrent first calls may each build one, and the last assignment stays.
        /// JNINativeWrapper.CreateDelegate wraps n_GetInfoContents so that exceptions thrown in
        /// managed code are carried back across the JNI boundary.
        /// </summary>
        static Delegate GetGetInfoContents_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_getInfoContents_Lcom_google_android_gms_maps_model_Marker_ == null)
                cb_getInfoContents_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetInfoContents_Lcom_google_android_gms_maps_model_Marker_);
            return cb_getInfoContents_Lcom_google_android_gms_maps_model_Marker_;
        }

        /// <summary>
        /// Entry point when Java calls getInfoContents on an object whose peer is this class or a
        /// managed subclass. Both incoming handles are borrowed from the JNI call frame, hence
        /// DoNotTransfer. Because GetInfoContents is virtual, a subclass override runs here instead
        /// of the Java implementation.
        /// </summary>
        static IntPtr n_GetInfoContents_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Views.View? __ret = __this.GetInfoContents(marker);
            // The returned view becomes a fresh local reference, which is what Java receives as
            // the method's return value.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Invokes Java getInfoContents for marker. The nullable return type allows Java to return
        /// no view. A subclass overrides this to supply its own view, and calling base from that
        /// override reaches the Java implementation.
        /// </summary>
        [Register("getInfoContents", "(Lcom/google/android/gms/maps/model/Marker;)Landroid/view/View;", "GetGetInfoContents_Lcom_google_android_gms_maps_model_Marker_Handler")]
        public virtual unsafe global::Android.Views.View? GetInfoContents(global::Android.Gms.Maps.Model.Marker marker)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                // InvokeVirtualObjectMethod dispatches virtually when the instance's type is
                // exactly this class, but calls this class's Java method non-virtually for a
                // managed subclass. Otherwise Java would route the call back into the subclass
                // override through n_GetInfoContents, and an override that calls base would
                // recurse forever.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getInfoContents.(Lcom/google/android/gms/maps/model/Marker;)Landroid/view/View;", this, __args);
                // The returned local reference is handed to the wrapper with TransferLocalRef, so
                // the wrapper releases it. No DeleteLocalRef is needed here, unlike native_opts in
                // AddAll.
                return global::Java.Lang.Object.GetObject<global::Android.Views.View>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs in finally so marker stays reachable until Java is done with its handle,
                // even when the call throws.
                global::System.GC.KeepAlive(marker);
            }
        }

        /// <summary>
        /// Same lazy caching as the getInfoContents delegate, kept in a separate field for
        /// getInfoWindow.
        /// </summary>
        static Delegate cb_getInfoWindow_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetGetInfoWindow_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_getInfoWindow_Lcom_google_android_gms_maps_model_Marker_ == null)
                cb_getInfoWindow_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetInfoWindow_Lcom_google_android_gms_maps_model_Marker_);
            return cb_getInfoWindow_Lcom_google_android_gms_maps_model_Marker_;
        }

        /// <summary>
        /// Reached from Java for getInfoWindow. It follows the same steps as n_GetInfoContents, so
        /// an override of GetInfoWindow in a managed subclass is what Java sees.
        /// </summary>
        static IntPtr n_GetInfoWindow_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Views.View? __ret = __this.GetInfoWindow(marker);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java getInfoWindow with the marker's handle. A null marker is not rejected here;
        /// it is sent as a zero handle, which leaves any null handling to Java.
        /// </summary>
        [Register("getInfoWindow", "(Lcom/google/android/gms/maps/model/Marker;)Landroid/view/View;", "GetGetInfoWindow_Lcom_google_android_gms_maps_model_Marker_Handler")]
        public virtual unsafe global::Android.Views.View? GetInfoWindow(global::Android.Gms.Maps.Model.Marker marker)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getInfoWindow.(Lcom/google/android/gms/maps/model/Marker;)Landroid/view/View;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Views.View>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(marker);
            }
        }

        /// <summary>
        /// Delegate cache for newCollection, the only MarkerManager callback that takes no marker.
        /// </summary>
        static Delegate cb_newCollection;
#pragma warning disable 0169
        static Delegate GetNewCollectionHandler()
        {
            if (cb_newCollection == null)
                cb_newCollection = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_NewCollection);
            return cb_newCollection;
        }

        /// <summary>
        /// Lets Java obtain a collection from a managed subclass's NewCollection override. The
        /// returned Collection wrapper is turned into a local reference for the Java caller.
        /// </summary>
        static IntPtr n_NewCollection(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection __ret = __this.NewCollection();
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Asks the Java manager for a new Collection tied to it. There are no arguments, so the
        /// argument pointer passed is null.
        /// </summary>
        [Register("newCollection", "()Lcom/google/maps/android/collections/MarkerManager$Collection;", "GetNewCollectionHandler")]
        public virtual unsafe global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection NewCollection()
        {
            const string __id = "newCollection.()Lcom/google/maps/android/collections/MarkerManager$Collection;";
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetObject reuses an existing managed peer for the returned Java object or
                // creates one, and takes over the local reference either way. The ! only silences
                // the nullable warning; no check is made.
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cache for the info-window click delegate, built on first request like the others.
        /// </summary>
        static Delegate cb_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetOnInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_ == null)
                cb_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_);
            return cb_onInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_;
        }

        /// <summary>
        /// Java-side entry for onInfoWindowClick. No value goes back to Java, so, unlike the view
        /// callbacks, nothing is converted after the call.
        /// </summary>
        static void n_OnInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            __this.OnInfoWindowClick(marker);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards the click to Java onInfoWindowClick. This is the
        /// GoogleMap.IOnInfoWindowClickListener member the map calls when this manager is set as
        /// its info-window click listener.
        /// </summary>
        [Register("onInfoWindowClick", "(Lcom/google/android/gms/maps/model/Marker;)V", "GetOnInfoWindowClick_Lcom_google_android_gms_maps_model_Marker_Handler")]
        public virtual unsafe void OnInfoWindowClick(global::Android.Gms.Maps.Model.Marker marker)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onInfoWindowClick.(Lcom/google/android/gms/maps/model/Marker;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(marker);
            }
        }

        /// <summary>
        /// Separate cache for the long-press variant of the info-window callback.
        /// </summary>
        static Delegate cb_onInfoWindowLongClick_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetOnInfoWindowLongClick_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_onInfoWindowLongClick_Lcom_google_android_gms_maps_model_Marker_ == null)
                cb_onInfoWindowLongClick_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnInfoWindowLongClick_Lcom_google_android_gms_maps_model_Marker_);
            return cb_onInfoWindowLongClick_Lcom_google_android_gms_maps_model_Marker_;
        }

        /// <summary>
        /// Routes Java onInfoWindowLongClick calls to a managed override; the steps match
        /// n_OnInfoWindowClick.
        /// </summary>
        static void n_OnInfoWindowLongClick_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            __this.OnInfoWindowLongClick(marker);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the long-pressed marker to Java onInfoWindowLongClick. It implements
        /// GoogleMap.IOnInfoWindowLongClickListener, which keeps long presses apart from ordinary
        /// info-window clicks.
        /// </summary>
        [Register("onInfoWindowLongClick", "(Lcom/google/android/gms/maps/model/Marker;)V", "GetOnInfoWindowLongClick_Lcom_google_android_gms_maps_model_Marker_Handler")]
        public virtual unsafe void OnInfoWindowLongClick(global::Android.Gms.Maps.Model.Marker marker)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onInfoWindowLongClick.(Lcom/google/android/gms/maps/model/Marker;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(marker);
            }
        }

        /// <summary>
        /// Cache for the marker click delegate, the first MarkerManager callback here that returns
        /// a bool to Java.
        /// </summary>
        static Delegate cb_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetOnMarkerClick_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_ == null)
                cb_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_OnMarkerClick_Lcom_google_android_gms_maps_model_Marker_);
            return cb_onMarkerClick_Lcom_google_android_gms_maps_model_Marker_;
        }

        /// <summary>
        /// The override's bool goes straight back to Java without conversion; the delegate passes
        /// it as a JNI boolean.
        /// </summary>
        static bool n_OnMarkerClick_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.OnMarkerClick(marker);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java onMarkerClick and returns its answer. Under GoogleMap.IOnMarkerClickListener,
        /// true tells the map that the click was consumed, and false lets the map's default click
        /// handling run.
        /// </summary>
        [Register("onMarkerClick", "(Lcom/google/android/gms/maps/model/Marker;)Z", "GetOnMarkerClick_Lcom_google_android_gms_maps_model_Marker_Handler")]
        public virtual unsafe bool OnMarkerClick(global::Android.Gms.Maps.Model.Marker marker)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                // InvokeVirtualBooleanMethod turns the Java boolean result into a C# bool, so no
                // wrapper or reference handling is needed.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onMarkerClick.(Lcom/google/android/gms/maps/model/Marker;)Z", this, __args);
                return __rm;
            }
            finally
            {
                global::System.GC.KeepAlive(marker);
            }
        }

        /// <summary>
        /// Cache for the onMarkerDrag delegate. It is one of three drag callbacks, next to the drag
        /// start and drag end caches below.
        /// </summary>
        static Delegate cb_onMarkerDrag_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetOnMarkerDrag_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_onMarkerDrag_Lcom_google_android_gms_maps_model_Marker_ == null)
                cb_onMarkerDrag_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnMarkerDrag_Lcom_google_android_gms_maps_model_Marker_);
            return cb_onMarkerDrag_Lcom_google_android_gms_maps_model_Marker_;
        }

        /// <summary>
        /// Carries each drag update from Java to the managed OnMarkerDrag override.
        /// </summary>
        static void n_OnMarkerDrag_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            __this.OnMarkerDrag(marker);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards a drag update to Java onMarkerDrag. GoogleMap.IOnMarkerDragListener calls the
        /// three drag methods in the order start, drag (repeatedly while moving), end, each with
        /// the dragged marker.
        /// </summary>
        [Register("onMarkerDrag", "(Lcom/google/android/gms/maps/model/Marker;)V", "GetOnMarkerDrag_Lcom_google_android_gms_maps_model_Marker_Handler")]
        public virtual unsafe void OnMarkerDrag(global::Android.Gms.Maps.Model.Marker marker)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onMarkerDrag.(Lcom/google/android/gms/maps/model/Marker;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(marker);
            }
        }

        /// <summary>
        /// Cache for the drag end delegate.
        /// </summary>
        static Delegate cb_onMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetOnMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_onMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_ == null)
                cb_onMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_);
            return cb_onMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_;
        }

        /// <summary>
        /// Java-side entry for the final drag callback, after which no more drag updates arrive for
        /// this drag.
        /// </summary>
        static void n_OnMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            __this.OnMarkerDragEnd(marker);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards the end of a drag to Java onMarkerDragEnd. By this call the marker holds its
        /// final dragged position.
        /// </summary>
        [Register("onMarkerDragEnd", "(Lcom/google/android/gms/maps/model/Marker;)V", "GetOnMarkerDragEnd_Lcom_google_android_gms_maps_model_Marker_Handler")]
        public virtual unsafe void OnMarkerDragEnd(global::Android.Gms.Maps.Model.Marker marker)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onMarkerDragEnd.(Lcom/google/android/gms/maps/model/Marker;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(marker);
            }
        }

        /// <summary>
        /// Cache for the drag start delegate.
        /// </summary>
        static Delegate cb_onMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetOnMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_onMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_ == null)
                cb_onMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_);
            return cb_onMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_;
        }

        /// <summary>
        /// Java-side entry for the first callback of a drag.
        /// </summary>
        static void n_OnMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            __this.OnMarkerDragStart(marker);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards the start of a drag to Java onMarkerDragStart, before any OnMarkerDrag update
        /// for that drag.
        /// </summary>
        [Register("onMarkerDragStart", "(Lcom/google/android/gms/maps/model/Marker;)V", "GetOnMarkerDragStart_Lcom_google_android_gms_maps_model_Marker_Handler")]
        public virtual unsafe void OnMarkerDragStart(global::Android.Gms.Maps.Model.Marker marker)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onMarkerDragStart.(Lcom/google/android/gms/maps/model/Marker;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(marker);
            }
        }

        /// <summary>
        /// Cache for removeObjectFromMap, the one protected callback here. The runtime can still
        /// bind it, because lookup goes by the handler name and not by C# accessibility.
        /// </summary>
        static Delegate cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetRemoveObjectFromMap_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Marker_ == null)
                cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_RemoveObjectFromMap_Lcom_google_android_gms_maps_model_Marker_);
            return cb_removeObjectFromMap_Lcom_google_android_gms_maps_model_Marker_;
        }

        /// <summary>
        /// The Java parameter is named object, which is a C# keyword, so the managed variable needs
        /// the @ prefix.
        /// </summary>
        static void n_RemoveObjectFromMap_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native__object)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var @object = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native__object, JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveObjectFromMap(@object);
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected, so only subclasses call it directly. It passes the marker to Java
        /// removeObjectFromMap, and a subclass override also receives the calls Java makes through
        /// n_RemoveObjectFromMap.
        /// </summary>
        [Register("removeObjectFromMap", "(Lcom/google/android/gms/maps/model/Marker;)V", "GetRemoveObjectFromMap_Lcom_google_android_gms_maps_model_Marker_Handler")]
        protected virtual unsafe void RemoveObjectFromMap(global::Android.Gms.Maps.Model.Marker @object)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((@object == null) ? IntPtr.Zero : ((global::Java.Lang.Object)@object).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("removeObjectFromMap.(Lcom/google/android/gms/maps/model/Marker;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(@object);
            }
        }

        /// <summary>
        /// Wrapper for the Java inner class MarkerManager$Collection. It maps to that class through
        /// its own Register name and JNI table, not the outer ones.
        /// </summary>
        [global::Android.Runtime.Register("com/google/maps/android/collections/MarkerManager$Collection", DoNotGenerateAcw = true)]
        public class Collection : global::Java.Lang.Object
        {
            /// <summary>
            /// Hides the outer _members inside this class body, so every lookup below resolves
            /// against the inner Java class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/collections/MarkerManager$Collection", typeof(Collection));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Collection without running a Java constructor, like the
            /// matching constructor of the outer class.
            /// </summary>
            protected Collection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates a Java Collection owned by __self. A Java inner class constructor takes its
            /// enclosing instance as its first argument, which is why the outer manager is the only
            /// parameter.
            /// </summary>
            [Register(".ctor", "(Lcom/google/maps/android/collections/MarkerManager;)V", "")]
            public unsafe Collection(global::Android.Gms.Maps.Utils.Collections.MarkerManager __self) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The signature is built at run time from the declaring type's registered Java
                // name. For Collection itself DeclaringType is MarkerManager, so __id becomes
                // "(Lcom/google/maps/android/collections/MarkerManager;)V", the same string the
                // Register attribute names. It is built before the handle check, so it is built
                // even when that check returns early.
                string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName(GetType().DeclaringType) + ";)V";
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    // A null __self becomes a zero handle, which is passed to Java as the
                    // enclosing instance.
                    __args[0] = new JniArgumentValue((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object)__self).Handle);
                    var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
                }
                finally
                {
                    // Keeps the outer manager's wrapper alive until construction has finished
                    // using its handle.
                    global::System.GC.KeepAlive(__self);
                }
            }

            /// <summary>
            /// Delegate cache for the Markers getter. Register sits on the get accessor, so the
            /// runtime binds getMarkers to the property.
            /// </summary>
            static Delegate cb_getMarkers;
#pragma warning disable 0169
            static Delegate GetGetMarkersHandler()
            {
                if (cb_getMarkers == null)
                    cb_getMarkers = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetMarkers);
                return cb_getMarkers;
            }

            /// <summary>
            /// When Java reads getMarkers from a managed subclass, it gets the override's
            /// ICollection, turned by JavaCollection&lt;Marker&gt;.ToLocalJniHandle into a local
            /// reference to a Java collection.
            /// </summary>
            static IntPtr n_GetMarkers(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.Marker>.ToLocalJniHandle(__this.Markers);
            }
#pragma warning restore 0169

            /// <summary>
            /// Each read makes a fresh JNI call to getMarkers, so code that loops over the markers
            /// should read the property once into a local.
            /// </summary>
            public virtual unsafe global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.Marker> Markers
            {
                [Register("getMarkers", "()Ljava/util/Collection;", "GetGetMarkersHandler")]
                get
                {
                    const string __id = "getMarkers.()Ljava/util/Collection;";
                    try
                    {
                        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                        // FromJniHandle wraps the returned java.util.Collection as an
                        // ICollection<Marker> and takes over the local reference through
                        // TransferLocalRef.
                        return global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.Marker>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Cache for the one-argument addAll. The two overloads keep separate caches and
            /// handlers, because each Register entry names its own handler.
            /// </summary>
            static Delegate cb_addAll_Ljava_util_Collection_;
#pragma warning disable 0169
            static Delegate GetAddAll_Ljava_util_Collection_Handler()
            {
                if (cb_addAll_Ljava_util_Collection_ == null)
                    cb_addAll_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_AddAll_Ljava_util_Collection_);
                return cb_addAll_Ljava_util_Collection_;
            }

            /// <summary>
            /// A collection passed from Java into a managed override arrives here. It is wrapped
            /// with DoNotTransfer because the reference belongs to the JNI frame, not to this
            /// wrapper.
            /// </summary>
            static void n_AddAll_Ljava_util_Collection_(IntPtr jnienv, IntPtr native__this, IntPtr native_opts)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.MarkerOptions>.FromJniHandle(native_opts, JniHandleOwnership.DoNotTransfer)!;
                __this.AddAll(opts);
            }
#pragma warning restore 0169

            /// <summary>
            /// Hands opts to Java addAll. opts is first turned into a Java collection local
            /// reference before the try, so if that conversion throws there is nothing to delete.
            /// </summary>
            [Register("addAll", "(Ljava/util/Collection;)V", "GetAddAll_Ljava_util_Collection_Handler")]
            public virtual unsafe void AddAll(global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.MarkerOptions> opts)
            {
                IntPtr native_opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.MarkerOptions>.ToLocalJniHandle(opts);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_opts);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("addAll.(Ljava/util/Collection;)V", this, __args);
                }
                finally
                {
                    // This local reference was made here rather than handed over to a wrapper, so
                    // it is deleted here. Without this, each call would leave a local reference
                    // behind until the JNI frame ends.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_opts);
                    global::System.GC.KeepAlive(opts);
                }
            }

            /// <summary>
            /// Cache for the addAll overload that also takes defaultVisible.
            /// </summary>
            static Delegate cb_addAll_Ljava_util_Collection_Z;
#pragma warning disable 0169
            static Delegate GetAddAll_Ljava_util_Collection_ZHandler()
            {
                if (cb_addAll_Ljava_util_Collection_Z == null)
                    cb_addAll_Ljava_util_Collection_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLZ_V)n_AddAll_Ljava_util_Collection_Z);
                return cb_addAll_Ljava_util_Collection_Z;
            }

            /// <summary>
            /// Java-side entry for the two-argument addAll. The JNI boolean arrives already
            /// converted to bool, and the collection is borrowed with DoNotTransfer as in the
            /// one-argument handler.
            /// </summary>
            static void n_AddAll_Ljava_util_Collection_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_opts, bool defaultVisible)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.MarkerOptions>.FromJniHandle(native_opts, JniHandleOwnership.DoNotTransfer)!;
                __this.AddAll(opts, defaultVisible);
            }
#pragma warning restore 0169

            /// <summary>
            /// Same as AddAll(opts) but also passes defaultVisible. The two-slot argument array
            /// must match the order of the (Ljava/util/Collection;Z)V signature in the method
            /// string: collection first, boolean second.
            /// </summary>
            [Register("addAll", "(Ljava/util/Collection;Z)V", "GetAddAll_Ljava_util_Collection_ZHandler")]
            public virtual unsafe void AddAll(global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.MarkerOptions> opts, bool defaultVisible)
            {
                IntPtr native_opts = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.MarkerOptions>.ToLocalJniHandle(opts);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args[0] = new JniArgumentValue(native_opts);
                    __args[1] = new JniArgumentValue(defaultVisible);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("addAll.(Ljava/util/Collection;Z)V", this, __args);
                }
                finally
                {
                    // Same cleanup order as the one-argument overload: delete the local reference
                    // made for opts, then keep opts reachable up to that point.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_opts);
                    global::System.GC.KeepAlive(opts);
                }
            }

            /// <summary>
            /// Cache for addMarker, the Collection callback that both takes and returns an object
            /// reference.
            /// </summary>
            static Delegate cb_addMarker_Lcom_google_android_gms_maps_model_MarkerOptions_;
#pragma warning disable 0169
            static Delegate GetAddMarker_Lcom_google_android_gms_maps_model_MarkerOptions_Handler()
            {
                if (cb_addMarker_Lcom_google_android_gms_maps_model_MarkerOptions_ == null)
                    cb_addMarker_Lcom_google_android_gms_maps_model_MarkerOptions_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_AddMarker_Lcom_google_android_gms_maps_model_MarkerOptions_);
                return cb_addMarker_Lcom_google_android_gms_maps_model_MarkerOptions_;
            }

            /// <summary>
            /// Java-side entry for addMarker. The options are borrowed with DoNotTransfer, and the
            /// override's Marker goes back to Java as a new local reference.
            /// </summary>
            static IntPtr n_AddMarker_Lcom_google_android_gms_maps_model_MarkerOptions_(IntPtr jnienv, IntPtr native__this, IntPtr native_opts)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var opts = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions>(native_opts, JniHandleOwnership.DoNotTransfer)!;
                global::Android.Gms.Maps.Model.Marker __ret = __this.AddMarker(opts);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__ret);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java addMarker with opts and wraps the returned Marker. A null opts is sent as
            /// a zero handle.
            /// </summary>
            [Register("addMarker", "(Lcom/google/android/gms/maps/model/MarkerOptions;)Lcom/google/android/gms/maps/model/Marker;", "GetAddMarker_Lcom_google_android_gms_maps_model_MarkerOptions_Handler")]
            public virtual unsafe global::Android.Gms.Maps.Model.Marker AddMarker(global::Android.Gms.Maps.Model.MarkerOptions opts)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((opts == null) ? IntPtr.Zero : ((global::Java.Lang.Object)opts).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("addMarker.(Lcom/google/android/gms/maps/model/MarkerOptions;)Lcom/google/android/gms/maps/model/Marker;", this, __args);
                    // The ! only silences the nullable warning; the result is not checked before
                    // it is returned.
                    return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                    global::System.GC.KeepAlive(opts);
                }
            }

            /// <summary>
            /// Cache for hideAll. Its delegate carries only the environment and instance pointers,
            /// because the Java method has no parameters.
            /// </summary>
            static Delegate cb_hideAll;
#pragma warning disable 0169
            static Delegate GetHideAllHandler()
            {
                if (cb_hideAll == null)
                    cb_hideAll = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_HideAll);
                return cb_hideAll;
            }

            /// <summary>
            /// Lets a managed override of HideAll handle hideAll calls made by Java.
            /// </summary>
            static void n_HideAll(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.HideAll();
            }
#pragma warning restore 0169

            /// <summary>
            /// Invokes Java hideAll with no arguments, passing a null argument pointer; ShowAll is
            /// the matching call.
            /// </summary>
            [Register("hideAll", "()V", "GetHideAllHandler")]
            public virtual unsafe void HideAll()
            {
                const string __id = "hideAll.()V";
                try
                {
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cache for the remove delegate, which returns a bool like the marker click handler.
            /// </summary>
            static Delegate cb_remove_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
            static Delegate GetRemove_Lcom_google_android_gms_maps_model_Marker_Handler()
            {
                if (cb_remove_Lcom_google_android_gms_maps_model_Marker_ == null)
                    cb_remove_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_Remove_Lcom_google_android_gms_maps_model_Marker_);
                return cb_remove_Lcom_google_android_gms_maps_model_Marker_;
            }

            /// <summary>
            /// The override's bool goes straight back to Java, as in n_OnMarkerClick.
            /// </summary>
            static bool n_Remove_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
                bool __ret = __this.Remove(marker);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java remove for marker and returns its bool result. A null marker is sent as a
            /// zero handle.
            /// </summary>
            [Register("remove", "(Lcom/google/android/gms/maps/model/Marker;)Z", "GetRemove_Lcom_google_android_gms_maps_model_Marker_Handler")]
            public virtual unsafe bool Remove(global::Android.Gms.Maps.Model.Marker marker)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("remove.(Lcom/google/android/gms/maps/model/Marker;)Z", this, __args);
                    return __rm;
                }
                finally
                {
                    global::System.GC.KeepAlive(marker);
                }
            }

            /// <summary>
            /// Cache for the adapter setter, the first of five setters that take a GoogleMap
            /// listener or adapter.
            /// </summary>
            static Delegate cb_setInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_;
#pragma warning disable 0169
            static Delegate GetSetInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_Handler()
            {
                if (cb_setInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_ == null)
                    cb_setInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_);
                return cb_setInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_;
            }

            /// <summary>
            /// Resolves the Java adapter handle to a managed GoogleMap.IInfoWindowAdapter before
            /// calling the setter override. The override therefore sees the same interface type a
            /// C# caller would pass.
            /// </summary>
            static void n_SetInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_(IntPtr jnienv, IntPtr native__this, IntPtr native_infoWindowAdapter)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var infoWindowAdapter = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IInfoWindowAdapter>(native_infoWindowAdapter, JniHandleOwnership.DoNotTransfer)!;
                __this.SetInfoWindowAdapter(infoWindowAdapter);
            }
#pragma warning restore 0169

            /// <summary>
            /// Passes infoWindowAdapter to Java setInfoWindowAdapter. Null is allowed and is sent
            /// as a zero handle.
            /// </summary>
            [Register("setInfoWindowAdapter", "(Lcom/google/android/gms/maps/GoogleMap$InfoWindowAdapter;)V", "GetSetInfoWindowAdapter_Lcom_google_android_gms_maps_GoogleMap_InfoWindowAdapter_Handler")]
            public virtual unsafe void SetInfoWindowAdapter(global::Android.Gms.Maps.GoogleMap.IInfoWindowAdapter? infoWindowAdapter)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // The cast throws InvalidCastException for an adapter that implements the
                    // interface without deriving from Java.Lang.Object, because only such objects
                    // have a JNI handle to pass.
                    __args[0] = new JniArgumentValue((infoWindowAdapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object)infoWindowAdapter).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setInfoWindowAdapter.(Lcom/google/android/gms/maps/GoogleMap$InfoWindowAdapter;)V", this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(infoWindowAdapter);
                }
            }

            /// <summary>
            /// Cache for the info-window click listener setter.
            /// </summary>
            static Delegate cb_setOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_;
#pragma warning disable 0169
            static Delegate GetSetOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_Handler()
            {
                if (cb_setOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_ == null)
                    cb_setOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_);
                return cb_setOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_;
            }

            /// <summary>
            /// Resolves the Java listener to IOnInfoWindowClickListener and hands it to the managed
            /// setter.
            /// </summary>
            static void n_SetOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_infoWindowClickListener)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var infoWindowClickListener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IOnInfoWindowClickListener>(native_infoWindowClickListener, JniHandleOwnership.DoNotTransfer)!;
                __this.SetOnInfoWindowClickListener(infoWindowClickListener);
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the collection's info-window click listener in Java. The same cast rule as in
            /// SetInfoWindowAdapter applies, and null is passed on as null.
            /// </summary>
            [Register("setOnInfoWindowClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnInfoWindowClickListener;)V", "GetSetOnInfoWindowClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowClickListener_Handler")]
            public virtual unsafe void SetOnInfoWindowClickListener(global::Android.Gms.Maps.GoogleMap.IOnInfoWindowClickListener? infoWindowClickListener)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((infoWindowClickListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)infoWindowClickListener).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setOnInfoWindowClickListener.(Lcom/google/android/gms/maps/GoogleMap$OnInfoWindowClickListener;)V", this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(infoWindowClickListener);
                }
            }

            /// <summary>
            /// Cache for the info-window long-click listener setter.
            /// </summary>
            static Delegate cb_setOnInfoWindowLongClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowLongClickListener_;
#pragma warning disable 0169
            static Delegate GetSetOnInfoWindowLongClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowLongClickListener_Handler()
            {
                if (cb_setOnInfoWindowLongClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowLongClickListener_ == null)
                    cb_setOnInfoWindowLongClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowLongClickListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetOnInfoWindowLongClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowLongClickListener_);
                return cb_setOnInfoWindowLongClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowLongClickListener_;
            }

            /// <summary>
            /// Resolves the Java listener to IOnInfoWindowLongClickListener for the managed setter
            /// override.
            /// </summary>
            static void n_SetOnInfoWindowLongClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowLongClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_infoWindowLongClickListener)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var infoWindowLongClickListener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IOnInfoWindowLongClickListener>(native_infoWindowLongClickListener, JniHandleOwnership.DoNotTransfer)!;
                __this.SetOnInfoWindowLongClickListener(infoWindowLongClickListener);
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the collection's long-click listener in Java. It is kept separate from the
            /// click listener, matching the two listener interfaces MarkerManager implements.
            /// </summary>
            [Register("setOnInfoWindowLongClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnInfoWindowLongClickListener;)V", "GetSetOnInfoWindowLongClickListener_Lcom_google_android_gms_maps_GoogleMap_OnInfoWindowLongClickListener_Handler")]
            public virtual unsafe void SetOnInfoWindowLongClickListener(global::Android.Gms.Maps.GoogleMap.IOnInfoWindowLongClickListener? infoWindowLongClickListener)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((infoWindowLongClickListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)infoWindowLongClickListener).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setOnInfoWindowLongClickListener.(Lcom/google/android/gms/maps/GoogleMap$OnInfoWindowLongClickListener;)V", this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(infoWindowLongClickListener);
                }
            }

            /// <summary>
            /// Cache for the marker click listener setter.
            /// </summary>
            static Delegate cb_setOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_;
#pragma warning disable 0169
            static Delegate GetSetOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_Handler()
            {
                if (cb_setOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_ == null)
                    cb_setOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_);
                return cb_setOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_;
            }

            /// <summary>
            /// Resolves the Java listener to IOnMarkerClickListener for the managed setter
            /// override.
            /// </summary>
            static void n_SetOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_markerClickListener)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var markerClickListener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IOnMarkerClickListener>(native_markerClickListener, JniHandleOwnership.DoNotTransfer)!;
                __this.SetOnMarkerClickListener(markerClickListener);
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the collection's marker click listener in Java. Null is sent as a zero handle,
            /// and the listener must derive from Java.Lang.Object to pass the cast.
            /// </summary>
            [Register("setOnMarkerClickListener", "(Lcom/google/android/gms/maps/GoogleMap$OnMarkerClickListener;)V", "GetSetOnMarkerClickListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerClickListener_Handler")]
            public virtual unsafe void SetOnMarkerClickListener(global::Android.Gms.Maps.GoogleMap.IOnMarkerClickListener? markerClickListener)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((markerClickListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)markerClickListener).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setOnMarkerClickListener.(Lcom/google/android/gms/maps/GoogleMap$OnMarkerClickListener;)V", this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(markerClickListener);
                }
            }

            /// <summary>
            /// Cache for the marker drag listener setter.
            /// </summary>
            static Delegate cb_setOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_;
#pragma warning disable 0169
            static Delegate GetSetOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_Handler()
            {
                if (cb_setOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_ == null)
                    cb_setOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_);
                return cb_setOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_;
            }

            /// <summary>
            /// Resolves the Java listener to IOnMarkerDragListener for the managed setter override.
            /// </summary>
            static void n_SetOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_markerDragListener)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var markerDragListener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap.IOnMarkerDragListener>(native_markerDragListener, JniHandleOwnership.DoNotTransfer)!;
                __this.SetOnMarkerDragListener(markerDragListener);
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the collection's drag listener in Java. One listener object receives all three
            /// drag phases, since IOnMarkerDragListener declares start, drag and end together.
            /// </summary>
            [Register("setOnMarkerDragListener", "(Lcom/google/android/gms/maps/GoogleMap$OnMarkerDragListener;)V", "GetSetOnMarkerDragListener_Lcom_google_android_gms_maps_GoogleMap_OnMarkerDragListener_Handler")]
            public virtual unsafe void SetOnMarkerDragListener(global::Android.Gms.Maps.GoogleMap.IOnMarkerDragListener? markerDragListener)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((markerDragListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)markerDragListener).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setOnMarkerDragListener.(Lcom/google/android/gms/maps/GoogleMap$OnMarkerDragListener;)V", this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(markerDragListener);
                }
            }

            /// <summary>
            /// Cache for showAll, which takes only the environment and instance pointers.
            /// </summary>
            static Delegate cb_showAll;
#pragma warning disable 0169
            static Delegate GetShowAllHandler()
            {
                if (cb_showAll == null)
                    cb_showAll = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ShowAll);
                return cb_showAll;
            }

            /// <summary>
            /// Lets a managed override of ShowAll handle showAll calls made by Java.
            /// </summary>
            static void n_ShowAll(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ShowAll();
            }
#pragma warning restore 0169

            /// <summary>
            /// Invokes Java showAll with no arguments; HideAll is the matching call.
            /// </summary>
            [Register("showAll", "()V", "GetShowAllHandler")]
            public virtual unsafe void ShowAll()
            {
                const string __id = "showAll.()V";
                try
                {
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cache for clear, the last parameterless Collection callback.
            /// </summary>
            static Delegate cb_clear;
#pragma warning disable 0169
            static Delegate GetClearHandler()
            {
                if (cb_clear == null)
                    cb_clear = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Clear);
                return cb_clear;
            }

            /// <summary>
            /// Lets a managed override of Clear handle clear calls made by Java.
            /// </summary>
            static void n_Clear(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Collections.MarkerManager.Collection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.Clear();
            }
#pragma warning restore 0169

            /// <summary>
            /// Invokes Java clear on this collection with no arguments, so no argument array is
            /// allocated.
            /// </summary>
            [Register("clear", "()V", "GetClearHandler")]
            public virtual unsafe void Clear()
            {
                const string __id = "clear.()V";
                try
                {
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
                }
                finally
                {
                }
            }
        }
    }
}
