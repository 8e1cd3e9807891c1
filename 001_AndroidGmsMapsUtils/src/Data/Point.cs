/*
 * Wraps the Java Point geometry, created from a single LatLng, and exposes its geometry object and
 * type string. The constructor passes the LatLng's own Java handle straight to the Java
 * constructor and binds the result to this wrapper. The getters call Java through the _members
 * table, and the static n_ callbacks let Java calls reach managed overrides of the two properties.
 */
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data {
	[global::Android.Runtime.Register ("com/google/maps/android/data/Point", DoNotGenerateAcw=true)]
	public class Point : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Data.IGeometry {
		static global::System.Delegate cb_getGeometryObject;
		static global::System.Delegate cb_getGeometryType;
		/// <summary>
		/// Maps the Java Point class to this type. class_ref, the threshold properties, the
		/// constructor and the getters all resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/Point", typeof (Point));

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

		/// <summary>
		/// Wraps an existing Java Point, and transfer tells whether this wrapper takes over the
		/// given reference.
		/// </summary>
		protected Point (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Lcom/google/android/gms/maps/model/LatLng;)V", "")]
		public unsafe Point (global::Android.Gms.Maps.Model.LatLng coordinates) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already bound to this instance.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null coordinates passes a null Java reference. Otherwise the LatLng's existing
				// handle is used, so no temporary reference needs freeing afterwards.
				__args [0] = new JniArgumentValue ((coordinates == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) coordinates).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/gms/maps/model/LatLng;)V", GetType (), __args);
				// SetHandle takes over the local reference from StartCreateInstance before
				// FinishCreateInstance runs the Java constructor.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/gms/maps/model/LatLng;)V", this, __args);
			} finally {
				// KeepAlive keeps coordinates and its Java handle reachable until the constructor
				// call has returned.
				global::System.GC.KeepAlive (coordinates);
			}
		}

		/// <summary>
		/// Creates the JNI callback delegate on first use and caches it in the static field.
		/// </summary>
		static global::System.Delegate GetGetGeometryObjectHandler ()
		{
			if (cb_getGeometryObject == null)
				cb_getGeometryObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometryObject);
			return cb_getGeometryObject;
		}

		static nint n_GetGeometryObject (nint jnienv, nint native__this)
		{
			// Runs when Java calls getGeometryObject on a managed subclass, and returns a fresh
			// local reference to the managed property's result.
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Point> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GeometryObject);
		}

		public unsafe virtual global::Java.Lang.Object GeometryObject {
			[global::Android.Runtime.Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler")]
			get {
				try {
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
			// Fetches the managed peer without taking the caller's reference and returns
			// GeometryType as a new Java string.
			global::Android.Gms.Maps.Utils.Data.Point __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Point> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.GeometryType);
		}

		public unsafe virtual string GeometryType {
			[global::Android.Runtime.Register ("getGeometryType", "()Ljava/lang/String;", "GetGetGeometryTypeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getGeometryType.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets GetString release the Java string reference after
					// converting it.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}
	}
}
