/*
 * Gives a concrete managed type for Java objects of the abstract Layer class, and is built only
 * from an existing handle. Its JniPeerMembers and ThresholdType both come from the one _members
 * table for the Layer class, and AddLayerToMap forwards to the Java object through that same
 * table.
 */
using Java.Interop;
using System;
using Android.Runtime;
namespace Android.Gms.Maps.Utils.Data {
	[global::Android.Runtime.Register ("com/google/maps/android/data/Layer", DoNotGenerateAcw=true)]
	internal class LayerInvoker : Layer {
		public LayerInvoker (nint handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		[global::Android.Runtime.Register ("addLayerToMap", "()V", "GetAddLayerToMapHandler")]
		public override unsafe void AddLayerToMap ()
		{
			try {
				// InvokeAbstractVoidMethod dispatches on the Java object itself, so whichever Java
				// subclass it really is runs its own addLayerToMap.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("addLayerToMap.()V", this, null);
			} finally {
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/Layer", typeof (LayerInvoker));
	}
}
