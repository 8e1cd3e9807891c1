// Stand-in for Mono.Android's Java.Lang.Object, Java.Lang.IIterable and Java.Util.Observable on
// net10.0. An object's handle is a number from Android.StandIn.JavaCalls, where the object is kept as
// that handle's managed peer; no JVM is reached. Not Mono.Android's code.
using System;
using Android.Runtime;
using Android.StandIn;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        IntPtr handle;

        /// <summary>Creates the Java object of this type (for a managed subclass, its Java callable wrapper).</summary>
        public unsafe Object() : this(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            var r = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(r.Handle, JniHandleOwnership.TransferLocalRef);
            JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            JavaCalls.Bind(value, this);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            JavaCalls.Unbind(handle, this);
            handle = IntPtr.Zero;
        }

        public static T? GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            JavaCalls.GetPeer<T>(handle);

        public static T? GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            JavaCalls.GetPeer<T>(handle);
    }

    public interface IIterable : IJavaObject, IJavaPeerable
    {
    }
}

namespace Java.Util
{
    [Register("java/util/Observable", DoNotGenerateAcw = true)]
    public class Observable : Java.Lang.Object
    {
        protected Observable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
