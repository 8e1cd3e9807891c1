/*
 * Managed peer for the Java KmlBoolean class. Its constructor creates a Java instance through the
 * no-argument constructor, and ParseBoolean passes a string to the static Java parseBoolean and
 * returns the boolean result.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Android.Gms.Maps.Utils.Data.Kml
{
    [Register("com/google/maps/android/data/kml/KmlBoolean", DoNotGenerateAcw = true)]
    public class KmlBoolean : Java.Lang.Object
    {
        /// <summary>
        /// Member table that resolves KmlBoolean's Java methods by name and JNI signature;
        /// class_ref and ThresholdClass both expose its Java class handle.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/data/kml/KmlBoolean", typeof(KmlBoolean));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java KmlBoolean reference instead of creating a new Java object.
        /// </summary>
        protected KmlBoolean(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe KmlBoolean() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A nonzero Handle means this peer is already bound to a Java object, so creating a
            // second Java instance is skipped.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Passing GetType() rather than typeof(KmlBoolean) lets a managed subclass get its
                // own Java class. SetHandle with TransferLocalRef makes this peer own the new
                // reference before FinishCreateInstance runs the Java ()V constructor.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, null);
            }
            finally
            {
            }
        }

        [Register("parseBoolean", "(Ljava/lang/String;)Z", "")]
        public static unsafe bool ParseBoolean(string text)
        {
            // The text becomes a Java string local reference, which the finally block deletes once
            // parseBoolean returns or throws.
            IntPtr native_text = JNIEnv.NewString(text);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_text);
                var __rm = _members.StaticMethods.InvokeBooleanMethod("parseBoolean.(Ljava/lang/String;)Z", __args);
                return __rm;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_text);
            }
        }
    }
}
