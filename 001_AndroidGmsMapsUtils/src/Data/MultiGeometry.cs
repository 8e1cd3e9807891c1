/*
 * Wraps the Java MultiGeometry, a geometry built from a list of other IGeometry objects, whose
 * type string can also be changed. Construction turns the managed list into a Java list, creates
 * the Java object and binds it to this wrapper. The properties call into Java through the shared
 * _members table. The static n_ callbacks carry Java calls back to managed overrides, including
 * writes to GeometryType.
 */
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data {
	[global::Android.Runtime.Register ("com/google/maps/android/data/MultiGeometry", DoNotGenerateAcw=true)]
	public class MultiGeometry : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Data.IGeometry {
		static global::System.Delegate cb_getGeometryObject;
		static global::System.Delegate cb_getGeometryType;
		static global::System.Delegate cb_setGeometryType_Ljava_lang_String_;
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/MultiGeometry", typeof (MultiGeometry));

		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		protected MultiGeometry (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe MultiGeometry (global::System.Collections.Generic.IList<global::Android.Gms.Maps.Utils.Data.IGeometry> geometries) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists, so the rest of the constructor
			// is skipped and no second one is made.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The list becomes a Java list held by a local reference that only the constructor
			// call needs.
			global::System.IntPtr local_geometries = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Utils.Data.IGeometry>.ToLocalJniHandle (geometries);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_geometries);
				// Order matters here: SetHandle binds the handle and takes ownership of the local
				// reference from StartCreateInstance before FinishCreateInstance runs the Java
				// constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// This runs on failure too, freeing the Java list's local reference, and KeepAlive
				// holds geometries until the JNI work ends.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_geometries);
				global::System.GC.KeepAlive (geometries);
			}
		}

		/// <summary>
		/// Builds the callback delegate once on first request and stores it in the static field, so
		/// the same delegate is reused and stays referenced.
		/// </summary>
		static global::System.Delegate GetGetGeometryObjectHandler ()
		{
			if (cb_getGeometryObject == null)
				cb_getGeometryObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometryObject);
			return cb_getGeometryObject;
		}

		static nint n_GetGeometryObject (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.MultiGeometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GeometryObject);
		}

		public unsafe virtual global::Java.Lang.Object GeometryObject {
			[global::Android.Runtime.Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler")]
			get {
				try {
					// Calls the Java getter virtually, and TransferLocalRef hands the returned
					// local reference to the managed wrapper.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getGeometryObject.()Ljava/lang/Object;", this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static global::System.Delegate GetGetGeometryTypeHandler ()
		{
			if (cb_getGeometryType == null)
				cb_getGeometryType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometryType);
			return cb_getGeometryType;
		}

		static nint n_GetGeometryType (nint jnienv, nint native__this)
		{
			global::Android.Gms.Maps.Utils.Data.MultiGeometry __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.MultiGeometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the property's .NET string into a new Java string local reference for the
			// caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.GeometryType);
		}

		/// <summary>
		/// Handler named by the setter's Register attribute, cached in its static field like the
		/// getter handlers.
		/// </summary>
		static global::System.Delegate GetSetGeometryType_Ljava_lang_String_Handler ()
		{
			if (cb_setGeometryType_Ljava_lang_String_ == null)
				cb_setGeometryType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGeometryType_Ljava_lang_String_);
			return cb_setGeometryType_Ljava_lang_String_;
		}

		static void n_SetGeometryType_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_type)
		{
			// Java-to-managed path for setGeometryType. It finds the managed peer, reads the Java
			// string argument without taking its reference, and assigns it through the property so
			// a managed override of the setter runs.
			global::Android.Gms.Maps.Utils.Data.MultiGeometry __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.MultiGeometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? val = global::Android.Runtime.JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
			__this.GeometryType = val!;
		}

		public unsafe virtual string GeometryType {
			[global::Android.Runtime.Register ("getGeometryType", "()Ljava/lang/String;", "GetGetGeometryTypeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getGeometryType.()Ljava/lang/String;", this, null);
					// Converts the returned Java string to .NET and releases its local reference.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setGeometryType", "(Ljava/lang/String;)V", "GetSetGeometryType_Ljava_lang_String_Handler")]
			set {
				// NewString makes a local Java string for the argument, and the finally block
				// deletes it whether or not the Java call throws.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setGeometryType.(Ljava/lang/String;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
