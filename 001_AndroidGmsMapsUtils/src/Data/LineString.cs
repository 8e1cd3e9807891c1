/*
 * Wraps the Java LineString geometry so managed code can build one from LatLng points and read its
 * geometry object and type string. The constructor copies the list into Java and binds the new
 * Java object to this wrapper. The getters call into Java, while the static n_ callbacks let Java
 * calls reach managed overrides. Every path looks up methods through the one _members table.
 */
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data {
	[global::Android.Runtime.Register ("com/google/maps/android/data/LineString", DoNotGenerateAcw=true)]
	public class LineString : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Data.IGeometry {
		static global::System.Delegate cb_getGeometryObject;
		static global::System.Delegate cb_getGeometryType;
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/LineString", typeof (LineString));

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

		/// <summary>
		/// ThresholdClass and ThresholdType report the bound Java class and managed type, which the
		/// runtime compares with the instance's actual type to tell a plain wrapper from a managed
		/// subclass.
		/// </summary>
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

		protected LineString (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe LineString (global::System.Collections.Generic.IList<global::Android.Gms.Maps.Model.LatLng> coordinates) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer already exists before this body runs, and
			// creating another here would leave two Java objects.
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr local_coordinates = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (coordinates);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_coordinates);
				// StartCreateInstance allocates the Java object and SetHandle binds it and takes
				// over the local reference. FinishCreateInstance then runs the Java constructor
				// with the list, so the wrapper already owns the handle when Java code runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// The temporary Java list reference is freed even if construction throws, and
				// KeepAlive keeps coordinates reachable until the JNI call is done.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_coordinates);
				global::System.GC.KeepAlive (coordinates);
			}
		}

		/// <summary>
		/// Named by the Register attribute of GeometryObject. The delegate is built once and kept
		/// in the static field, which keeps it referenced.
		/// </summary>
		static global::System.Delegate GetGetGeometryObjectHandler ()
		{
			if (cb_getGeometryObject == null)
				cb_getGeometryObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometryObject);
			return cb_getGeometryObject;
		}

		static nint n_GetGeometryObject (nint jnienv, nint native__this)
		{
			// Entered when Java calls getGeometryObject on a managed subclass. DoNotTransfer
			// leaves the incoming reference with the caller, and the result of the possibly
			// overridden property goes back as a new local reference.
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.LineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
			global::Android.Gms.Maps.Utils.Data.LineString __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.LineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.GeometryType);
		}

		public unsafe virtual string GeometryType {
			[global::Android.Runtime.Register ("getGeometryType", "()Ljava/lang/String;", "GetGetGeometryTypeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getGeometryType.()Ljava/lang/String;", this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Forwards to the virtual property so that calls through IGeometry reach managed
		/// overrides. The Register entry routes Java callbacks to the interface invoker's handler.
		/// </summary>
		global::Java.Lang.Object global::Android.Gms.Maps.Utils.Data.IGeometry.GeometryObject {
			[global::Android.Runtime.Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler:Android.Gms.Maps.Utils.Data.IGeometryInvoker, Maui.GoogleMaps.Utils.Android")]
			get { return GeometryObject; }
		}
	}
}
