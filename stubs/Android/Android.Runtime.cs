// Stand-in for Mono.Android's Android.Runtime on net10.0: the members the maps-utils binding calls.
// No JVM: JNIEnv calls are recorded in Android.StandIn.JavaCalls and return default values; the
// Java collection helpers copy the managed items into a recorded handle. Not Mono.Android's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.StandIn;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string? Signature { get; }
        public string? Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    /// <summary>A JNI argument of the legacy call style (jobject, jboolean, jint, jlong or jfloat).</summary>
    public struct JValue
    {
        readonly char kind;
        readonly long bits;
        readonly float real;

        public JValue(IntPtr value) { kind = 'L'; bits = (long)value; real = 0; }
        public JValue(bool value) { kind = 'Z'; bits = value ? 1 : 0; real = 0; }
        public JValue(int value) { kind = 'I'; bits = value; real = 0; }
        public JValue(long value) { kind = 'J'; bits = value; real = 0; }
        public JValue(float value) { kind = 'F'; bits = 0; real = value; }
        public JValue(IJavaObject? value) : this(value?.Handle ?? IntPtr.Zero) { }

        internal object? ToValue() => kind switch
        {
            'Z' => bits != 0,
            'I' => (int)bits,
            'J' => bits,
            'F' => real,
            _ => JavaCalls.Resolve(new IntPtr(bits)),
        };
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged, whereas Mono.Android wraps it so that a managed
        /// exception thrown in the callback is raised on the Java side.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) =>
            JavaCalls.NewHandle((string)JavaCalls.ValueOf(kls)!, (name, signature));

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => CallObjectMethod(jobject, jmethod, null);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => CallBooleanMethod(jobject, jmethod, null);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) { Call(jobject, jmethod, null); return 0; }
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => CallVoidMethod(jobject, jmethod, null);

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { Call(jobject, jmethod, parms); return IntPtr.Zero; }
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { Call(jobject, jmethod, parms); return false; }
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);

        static unsafe void Call(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaCalls.Add(jobject, jmethod, parms);

        public static IntPtr GetObjectClass(IntPtr jobject) => JavaCalls.ClassHandle(JavaCalls.ClassOf(jobject) ?? "java/lang/Object");

        /// <summary>No class hierarchy is known here, so every instance check passes.</summary>
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => true;

        public static string? GetClassNameFromInstance(IntPtr jobject) => JavaCalls.ClassOf(jobject)?.Replace('/', '.');
        /// <summary>
        /// Returns the same handle, and the two Delete methods below free nothing. JNI, by
        /// contrast, makes a new global reference that lives until DeleteGlobalRef is called.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static void DeleteLocalRef(IntPtr jobject) { }

        /// <summary>
        /// The transfer argument is ignored here, whereas Mono.Android deletes the handle after
        /// reading it when ownership is transferred.
        /// </summary>
        public static string? GetString(IntPtr value, JniHandleOwnership transfer) => JavaCalls.ValueOf(value) as string;
        public static IntPtr NewString(string? text) => text == null ? IntPtr.Zero : JavaCalls.NewHandle("java/lang/String", text);

        public static IntPtr ToLocalJniHandle(IJavaObject? value) => value?.Handle ?? IntPtr.Zero;
        public static string GetJniName(Type? type) => JavaCalls.JniName(type);
    }

    // The Java collection helpers: a managed collection goes to Java as a new handle holding a copy of
    // its items (shown in the record); a handle comes back as a managed copy (null for a null handle).

    public static class JavaCollection
    {
        public static ICollection? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
            JavaCalls.ValueOf(handle) is IList items ? new ArrayList(items) : handle == IntPtr.Zero ? null : new ArrayList();

        public static IntPtr ToLocalJniHandle(ICollection? items) =>
            items == null ? IntPtr.Zero : JavaCalls.NewHandle("java/util/ArrayList", items.Cast<object?>().ToList());
    }

    public static class JavaCollection<T>
    {
        public static ICollection<T>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaList<T>.FromJniHandle(handle, transfer);

        public static IntPtr ToLocalJniHandle(ICollection<T>? items) =>
            items == null ? IntPtr.Zero : JavaCalls.NewHandle("java/util/ArrayList", items.Cast<object?>().ToList());
    }

    public static class JavaSet
    {
        public static ICollection? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaCollection.FromJniHandle(handle, transfer);

        /// <summary>
        /// The items are recorded as a list, so duplicates are kept, unlike a Java HashSet, which
        /// holds only one of each equal item.
        /// </summary>
        public static IntPtr ToLocalJniHandle(ICollection? items) =>
            items == null ? IntPtr.Zero : JavaCalls.NewHandle("java/util/HashSet", items.Cast<object?>().ToList());
    }

    public static class JavaSet<T>
    {
        public static ICollection<T>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaList<T>.FromJniHandle(handle, transfer);

        public static IntPtr ToLocalJniHandle(ICollection<T>? items) =>
            items == null ? IntPtr.Zero : JavaCalls.NewHandle("java/util/HashSet", items.Cast<object?>().ToList());
    }

    public static class JavaList<T>
    {
        public static IList<T>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
            JavaCalls.ValueOf(handle) is IList items ? items.OfType<T>().ToList() : handle == IntPtr.Zero ? null : new List<T>();

        public static IntPtr ToLocalJniHandle(IList<T>? items) =>
            items == null ? IntPtr.Zero : JavaCalls.NewHandle("java/util/ArrayList", items.Cast<object?>().ToList());
    }

    public static class JavaDictionary<K, V> where K : notnull
    {
        public static IDictionary<K, V>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
            JavaCalls.ValueOf(handle) is IDictionary<K, V> map ? new Dictionary<K, V>(map) : handle == IntPtr.Zero ? null : new Dictionary<K, V>();

        public static IntPtr ToLocalJniHandle(IDictionary<K, V>? dictionary) =>
            dictionary == null ? IntPtr.Zero : JavaCalls.NewHandle("java/util/HashMap", new Dictionary<K, V>(dictionary));
    }
}
