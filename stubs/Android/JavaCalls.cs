// Stand-in for the Android runtime's JNI layer on net10.0: no JVM is reached. Each JNI invocation and
// object creation the binding makes is recorded here (Java class, member, signature, target, arguments)
// and returns the default value; a created object gets a fresh handle. Not Mono.Android's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Android.StandIn
{
    /// <summary>One recorded JNI call. Kind is "new", "call", "static", "get" (field) or "set" (field).</summary>
    public sealed record JavaCall(string Kind, string JavaClass, string Member, string Signature, IntPtr TargetHandle, IReadOnlyList<object?> Arguments)
    {
        /// <summary>The object the call was made on (for "new", the object created); null for static calls.</summary>
        public object? Target => JavaCalls.Resolve(TargetHandle);

        public override string ToString()
        {
            var args = string.Join(", ", Arguments.Select(JavaCalls.Describe));
            var on = Kind == "new" ? " -> " + JavaCalls.Describe(Target) : Kind == "static" ? "" : " on " + JavaCalls.Describe(Target);
            return $"{Kind,-6} {JavaClass}.{Member} {Signature} ({args}){on}";
        }
    }

    /// <summary>An object that exists only on the Java side (no managed peer), such as a Cluster Java builds.</summary>
    public sealed record JavaObject(string JavaClass, IntPtr Handle);

    public static class JavaCalls
    {
        sealed class Entry
        {
            public string JavaClass = "java/lang/Object";
            public Java.Lang.Object? Peer;
            public object? Value;   // string, copied collection/map, method id (name, signature), or class name
        }

        static readonly object gate = new();
        static readonly List<JavaCall> record = new();
        static readonly Dictionary<IntPtr, Entry> handles = new();
        static readonly Dictionary<string, IntPtr> classes = new();
        static long next = 0x100;

        /// <summary>The calls recorded since the last Clear, oldest first.</summary>
        public static IReadOnlyList<JavaCall> Record
        {
            get { lock (gate) return record.ToArray(); }
        }

        public static void Clear()
        {
            lock (gate) record.Clear();
        }

        /// <summary>Makes an object as Java would hand it over (for example the GoogleMap of OnMapReady).</summary>
        public static JavaObject NewJavaObject(string javaClass) => new(javaClass, NewHandle(javaClass, null));

        /// <summary>Makes a Java-side object and returns its managed wrapper, as GetObject does for handles from Java.</summary>
        public static T FromJava<T>(string javaClass) where T : class, IJavaObject =>
            GetPeer<T>(NewJavaObject(javaClass).Handle) ?? throw new InvalidCastException(javaClass + " has no managed wrapper " + typeof(T));

        /// <summary>
        /// Plays Java calling a Java method that a managed object implements: finds the [Register] of that
        /// Java name and signature on the object's type or interfaces, gets the delegate from the connector's
        /// handler (as the runtime does when it registers natives) and invokes it with JNI-style arguments.
        /// </summary>
        public static object? CallFromJava(IJavaObject target, string name, string signature, params object?[] args)
        {
            var type = target.GetType();
            foreach (var t in new[] { type }.Concat(type.GetInterfaces()))
            {
                for (var c = t; c != null; c = c.BaseType)
                {
                    foreach (var m in c.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var reg = m.GetCustomAttribute<RegisterAttribute>(inherit: false);
                        if (reg == null || reg.Name != name || reg.Signature != signature)
                            continue;
                        var connector = reg.Connector ?? "";
                        var colon = connector.IndexOf(':');
                        var handlerType = colon < 0 ? c : Type.GetType(connector.Substring(colon + 1).Replace('/', '+'), throwOnError: true)!;
                        var handlerName = colon < 0 ? connector : connector.Substring(0, colon);
                        var getter = handlerType.GetMethod(handlerName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!;
                        var callback = (Delegate)getter.Invoke(null, null)!;
                        var jniArgs = new object?[] { IntPtr.Zero, target.Handle }.Concat(args.Select(ToJni)).ToArray();
                        var result = callback.DynamicInvoke(jniArgs);
                        return result is IntPtr h ? Resolve(h) : result;
                    }
                }
            }
            throw new MissingMethodException(type + " has no [Register] for " + name + signature);
        }

        static object? ToJni(object? arg) => arg switch
        {
            null => IntPtr.Zero,
            IJavaObject o => o.Handle,
            JavaObject j => j.Handle,
            string s => NewHandle("java/lang/String", s),
            _ => arg,
        };

        /// <summary>Readable form of a recorded value: Class#handle for objects, quoted strings, [..] and {..}.</summary>
        public static string Describe(object? value) => value switch
        {
            null => "null",
            string s => "\"" + s + "\"",
            Java.Lang.Object o => Simple(ClassOf(o.Handle) ?? o.GetType().Name) + "#" + o.Handle,
            JavaObject j => Simple(j.JavaClass) + "#" + j.Handle,
            bool b => b ? "true" : "false",
            IDictionary d => "{" + string.Join(", ", d.Keys.Cast<object?>().Select(k => Describe(k) + "=" + Describe(d[k!]))) + "}",
            IEnumerable e => "[" + string.Join(", ", e.Cast<object?>().Select(Describe)) + "]",
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => value.ToString() ?? "",
        };

        static string Simple(string javaClass) => javaClass.Substring(javaClass.LastIndexOf('/') + 1);

        // ---- used by the stand-in's Android.Runtime and Java.Interop types ----

        internal static IntPtr NewHandle(string javaClass, object? value)
        {
            lock (gate)
            {
                var h = new IntPtr(next++);
                handles[h] = new Entry { JavaClass = javaClass, Value = value };
                return h;
            }
        }

        internal static IntPtr ClassHandle(string javaClass)
        {
            lock (gate)
            {
                if (!classes.TryGetValue(javaClass, out var h))
                {
                    h = new IntPtr(next++);
                    handles[h] = new Entry { JavaClass = "java/lang/Class", Value = javaClass };
                    classes[javaClass] = h;
                }
                return h;
            }
        }

        internal static string? ClassOf(IntPtr handle)
        {
            lock (gate)
                return handles.TryGetValue(handle, out var e) ? e.JavaClass : null;
        }

        internal static object? ValueOf(IntPtr handle)
        {
            lock (gate)
                return handles.TryGetValue(handle, out var e) ? e.Value : null;
        }

        /// <summary>The managed object, string, collection or Java-only object behind a handle.</summary>
        public static object? Resolve(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
            {
                if (!handles.TryGetValue(handle, out var e))
                    return new JavaObject("java/lang/Object", handle);
                return (object?)e.Peer ?? e.Value ?? new JavaObject(e.JavaClass, handle);
            }
        }

        internal static void Bind(IntPtr handle, Java.Lang.Object peer)
        {
            if (handle == IntPtr.Zero)
                return;
            lock (gate)
            {
                if (!handles.TryGetValue(handle, out var e))
                    handles[handle] = e = new Entry { JavaClass = JniName(peer.GetType()) };
                e.Peer ??= peer;
            }
        }

        internal static void Unbind(IntPtr handle, Java.Lang.Object peer)
        {
            lock (gate)
                if (handles.TryGetValue(handle, out var e) && e.Peer == peer)
                    e.Peer = null;
        }

        /// <summary>
        /// The managed peer of a handle; when there is none of type T, a wrapper is made as the runtime
        /// does: the invoker that the interface's [Register] connector names, TInvoker for an abstract
        /// class, or T itself, through its (IntPtr, JniHandleOwnership) constructor.
        /// </summary>
        internal static T? GetPeer<T>(IntPtr handle) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
                if (handles.TryGetValue(handle, out var e) && e.Peer is T peer)
                    return peer;
            var type = typeof(T);
            Type? wrapper = type;
            if (type.IsInterface)
            {
                var connector = type.GetCustomAttribute<RegisterAttribute>()?.Connector;
                wrapper = string.IsNullOrEmpty(connector) ? null : type.Assembly.GetType(connector.Replace('/', '+'));
            }
            else if (type.IsAbstract)
                wrapper = type.Assembly.GetType(type.FullName + "Invoker");
            if (wrapper == null)
                return null;
            return (T)Activator.CreateInstance(wrapper, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null)!;
        }

        /// <summary>The Java name of a managed type: its [Register] name, else namespace/Name (as an ACW would get).</summary>
        internal static string JniName(Type? type)
        {
            if (type == null)
                return "java/lang/Object";
            var reg = type.GetCustomAttribute<RegisterAttribute>(inherit: false);
            if (reg != null)
                return reg.Name;
            return (type.Namespace ?? "").ToLowerInvariant().Replace('.', '/') + "/" + type.Name;
        }

        internal static unsafe void Add(string kind, string javaClass, string encodedMember, IntPtr target, JniArgumentValue* args)
        {
            var (member, signature) = Split(encodedMember);
            var values = new object?[CountParameters(signature)];
            for (int i = 0; i < values.Length; i++)
                values[i] = args == null ? null : args[i].ToValue();
            Add(new JavaCall(kind, javaClass, member, signature, target, values));
        }

        internal static unsafe void Add(IntPtr target, IntPtr methodId, JValue* args)
        {
            var (name, signature) = ((string, string))ValueOf(methodId)!;
            var values = new object?[CountParameters(signature)];
            for (int i = 0; i < values.Length; i++)
                values[i] = args == null ? null : args[i].ToValue();
            Add(new JavaCall("call", ClassOf(methodId)!, name, signature, target, values));
        }

        internal static void Add(JavaCall call)
        {
            lock (gate) record.Add(call);
        }

        /// <summary>"addItem.(Lx;)Z" gives ("addItem", "(Lx;)Z"); a constructor signature alone gives ("&lt;init&gt;", sig).</summary>
        static (string, string) Split(string encoded)
        {
            if (encoded.StartsWith("("))
                return ("<init>", encoded);
            var dot = encoded.IndexOf('.');
            return (encoded.Substring(0, dot), encoded.Substring(dot + 1));
        }

        static int CountParameters(string signature)
        {
            if (!signature.StartsWith("("))
                return 0;   // field
            int count = 0;
            for (int i = 1; signature[i] != ')'; i++)
            {
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                count++;
            }
            return count;
        }
    }
}
