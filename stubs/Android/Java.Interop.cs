// Stand-in for Java.Interop on net10.0: the peer-member types the maps-utils binding calls. No JVM:
// each method call, object creation and field access is recorded in Android.StandIn.JavaCalls and
// returns the default value (a created object gets a fresh handle). Not Java.Interop's code.
using System;
using Android.Runtime;
using Android.StandIn;

namespace Java.Interop
{
    /// <summary>
    /// Empty here, whereas Java.Interop's interface exposes the peer reference and peer-state
    /// members; this stub reaches a handle by casting to IJavaObject instead.
    /// </summary>
    public interface IJavaPeerable : IDisposable
    {
    }

    public readonly struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    /// <summary>A JNI argument: a jobject handle or a primitive.</summary>
    public struct JniArgumentValue
    {
        readonly char kind;
        readonly long bits;
        readonly double real;

        public JniArgumentValue(IntPtr value) { kind = 'L'; bits = (long)value; real = 0; }
        public JniArgumentValue(bool value) { kind = 'Z'; bits = value ? 1 : 0; real = 0; }
        public JniArgumentValue(int value) { kind = 'I'; bits = value; real = 0; }
        public JniArgumentValue(long value) { kind = 'J'; bits = value; real = 0; }
        public JniArgumentValue(float value) { kind = 'F'; bits = 0; real = value; }
        public JniArgumentValue(double value) { kind = 'D'; bits = 0; real = value; }

        internal object? ToValue() => kind switch
        {
            'Z' => bits != 0,
            'I' => (int)bits,
            'J' => bits,
            'F' => (float)real,
            'D' => real,
            _ => JavaCalls.Resolve(new IntPtr(bits)),
        };
    }

    public sealed class JniType
    {
        /// <summary>
        /// Any name gets a handle from JavaCalls.ClassHandle, one per distinct name, where
        /// Java.Interop's constructor looks the class up and throws if it is missing.
        /// </summary>
        public JniType(string name)
        {
            Name = name;
            PeerReference = new JniObjectReference(JavaCalls.ClassHandle(name));
        }

        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }

        public sealed unsafe class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            /// <summary>Records the constructor call; the class is that of declaringType when it is a subclass.</summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                var javaClass = declaringType == members.ManagedPeerType ? members.JniPeerTypeName : JavaCalls.JniName(declaringType);
                var handle = JavaCalls.NewHandle(javaClass, null);
                JavaCalls.Add("new", javaClass, constructorSignature, handle, parameters);
                return new JniObjectReference(handle);
            }

            /// <summary>
            /// Empty body, so nothing is recorded for this step, whereas Java.Interop's may run the
            /// Java constructor here.
            /// </summary>
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
            /// <summary>
            /// These return fixed values (false, 0 or a null reference) instead of the Java
            /// method's result, as does the static InvokeBooleanMethod below.
            /// </summary>
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call(encodedMember, self, parameters); return false; }
            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call(encodedMember, self, parameters); return 0; }
            public float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call(encodedMember, self, parameters); return 0; }
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call(encodedMember, self, parameters); return default; }

            void Call(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
                JavaCalls.Add("call", members.JniPeerTypeName, encodedMember, ((IJavaObject)self).Handle, parameters);
        }

        public sealed unsafe class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters)
            {
                JavaCalls.Add("static", members.JniPeerTypeName, encodedMember, IntPtr.Zero, parameters);
                return false;
            }
        }

        public sealed unsafe class JniInstanceFields
        {
            readonly JniPeerMembers members;

            internal JniInstanceFields(JniPeerMembers members)
            {
                this.members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
            {
                JavaCalls.Add("get", members.JniPeerTypeName, encodedMember, ((IJavaObject)self).Handle, null);
                // Gives a null reference, where Java.Interop's reads the Java field.
                return default;
            }

            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value)
            {
                // Only records the write, where Java.Interop's sets the Java field.
                var (field, signature) = (encodedMember.Substring(0, encodedMember.IndexOf('.')), encodedMember.Substring(encodedMember.IndexOf('.') + 1));
                JavaCalls.Add(new JavaCall("set", members.JniPeerTypeName, field, signature, ((IJavaObject)self).Handle, new[] { JavaCalls.Resolve(value.Handle) }));
            }
        }
    }

    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference? implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor?.Target is not TImplementor impl)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference? implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor?.Target is not TImplementor impl)
                return;
            remove(impl);
            if (!empty(impl))
                return;
            unsetListener(impl);
            implementor = null;
            impl.Dispose();
        }
    }
}
