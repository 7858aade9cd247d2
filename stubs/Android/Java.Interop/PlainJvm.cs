// Stand-in for the Java VM that Mono.Android reaches through JNI (no JVM here): a plain one. An object is a handle
// with a class name, a value (a string, a boxed primitive, an array) and fields. Each method call is recorded
// (class, member, signature, self, arguments) and answers what the Java libraries keep (JavaLibraries), else what
// its return type gives by default: nothing, a zero, or a new object of the declared type. Java calling a managed
// peer back goes through the connector that the peer's [Register] attribute names, as the Android runtime does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.Runtime;

namespace Java.Interop
{
    public static class PlainJvm
    {
        sealed class JObject
        {
            public string Class;
            public object Value;
            public IJavaObject Peer;
            public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
        }

        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, JObject> objects = new Dictionary<IntPtr, JObject>();
        static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
        static readonly Dictionary<string, IntPtr> methodIds = new Dictionary<string, IntPtr>();
        static readonly List<string[]> methods = new List<string[]>();
        static readonly List<JavaCall> calls = new List<JavaCall>();
        static long lastHandle;

        /// <summary>Every call that reached Java so far, oldest first.</summary>
        public static IReadOnlyList<JavaCall> Calls
        {
            get { lock (gate) return calls.ToArray(); }
        }

        /// <summary>A new Java object of the class (JNI name, e.g. java/lang/String), holding value.</summary>
        public static IntPtr NewObject(string className, object value = null)
        {
            var handle = new IntPtr(Interlocked.Increment(ref lastHandle));
            lock (gate)
                objects[handle] = new JObject { Class = className, Value = value };
            return handle;
        }

        public static IntPtr FindClass(string className)
        {
            lock (gate)
            {
                if (!classes.TryGetValue(className, out IntPtr handle))
                    classes[className] = handle = NewObject("java/lang/Class", className);
                return handle;
            }
        }

        /// <summary>The JNI class name of the object, or null for a null or unknown handle.</summary>
        public static string ClassOf(IntPtr handle)
        {
            lock (gate)
                return objects.TryGetValue(handle, out JObject o) ? o.Class : null;
        }

        /// <summary>What the object holds: a string's text, a boxed primitive, an array; for a class, its name.</summary>
        public static object ValueOf(IntPtr handle)
        {
            lock (gate)
                return objects.TryGetValue(handle, out JObject o) ? o.Value : null;
        }

        internal static void SetValue(IntPtr handle, object value)
        {
            lock (gate)
                Get(handle).Value = value;
        }

        /// <summary>The managed peer bound to the object, if any.</summary>
        public static IJavaObject PeerOf(IntPtr handle)
        {
            lock (gate)
                return objects.TryGetValue(handle, out JObject o) ? o.Peer : null;
        }

        /// <summary>An instance field's value (a handle for an object, else the primitive), Java's default if never set.</summary>
        public static object GetField(IntPtr self, string name, string type = "Ljava/lang/Object;")
        {
            lock (gate)
                return Get(self).Fields.TryGetValue(name, out object value) ? value : Default(type, newObject: false);
        }

        /// <summary>Sets an instance field, as the Java side does: a handle for an object, else the primitive.</summary>
        public static void SetField(IntPtr self, string name, object value)
        {
            lock (gate)
                Get(self).Fields[name] = value;
        }

        /// <summary>
        /// A static field's value. The class's initializer can't run here, so an object field is a constant made on
        /// its first read: the same object on every read, as with enum values.
        /// </summary>
        internal static object GetStaticField(string className, string name, string type)
        {
            lock (gate)
            {
                var fields = Get(FindClass(className)).Fields;
                if (!fields.TryGetValue(name, out object value))
                    fields[name] = value = Default(type, newObject: true);
                return value;
            }
        }

        internal static void Bind(IntPtr handle, IJavaObject peer)
        {
            lock (gate)
            {
                JObject o = Get(handle);
                if (o.Peer == null)
                    o.Peer = peer;
            }
        }

        internal static void Unbind(IntPtr handle, IJavaObject peer)
        {
            lock (gate)
                if (objects.TryGetValue(handle, out JObject o) && o.Peer == peer)
                    o.Peer = null;
        }

        static JObject Get(IntPtr handle)
        {
            if (!objects.TryGetValue(handle, out JObject o))
                objects[handle] = o = new JObject { Class = "java/lang/Object" };
            return o;
        }

        /// <summary>The Java class of a managed type: its [Register] name, or a name made from it for a managed subclass.</summary>
        public static string ClassNameOf(Type type)
        {
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            if (register != null)
                return register.Name;
            return (type.Namespace ?? "").ToLowerInvariant().Replace('.', '/') + "/" + type.Name;
        }

        public static bool IsInstanceOf(IntPtr handle, string className)
        {
            lock (gate)
            {
                if (!objects.TryGetValue(handle, out JObject o))
                    return false;
                if (className == "java/lang/Object" || o.Class == className)
                    return true;
                if (o.Peer == null)
                    return false;
                var type = o.Peer.GetType();
                return type.GetInterfaces().Concat(Bases(type)).Any(t => t.GetCustomAttribute<RegisterAttribute>(false)?.Name == className);
            }
        }

        static IEnumerable<Type> Bases(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
                yield return t;
        }

        internal static IntPtr GetMethodID(IntPtr jclass, string name, string signature)
        {
            string className = (string)ValueOf(jclass);
            string key = className + "." + name + signature;
            lock (gate)
            {
                if (!methodIds.TryGetValue(key, out IntPtr id))
                {
                    methods.Add(new[] { className, name, signature });
                    methodIds[key] = id = new IntPtr(methods.Count);
                }
                return id;
            }
        }

        internal static string[] Method(IntPtr methodId)
        {
            lock (gate)
                return methods[(int)methodId - 1];
        }

        /// <summary>Records a call of a Java method and answers its return type's default.</summary>
        internal static unsafe object Call(string className, string name, string signature, IntPtr self, JniArgumentValue* args)
        {
            var types = Parse(signature, out string returns);
            var values = new object[types.Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = Decode(types[i], args[i]);
            lock (gate)
                calls.Add(new JavaCall(className, name, signature, self, values));
            return JavaLibraries.Answer(className, name, self, values, out object answer) ? answer : Default(returns, newObject: true);
        }

        static List<string> Parse(string signature, out string returns)
        {
            var types = new List<string>();
            int i = signature.IndexOf('(') + 1;
            while (signature[i] != ')')
            {
                int start = i;
                while (signature[i] == '[')
                    i++;
                i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                types.Add(signature.Substring(start, i - start));
            }
            returns = signature.Substring(i + 1);
            return types;
        }

        static object Decode(string type, JniArgumentValue value)
        {
            switch (type[0])
            {
                case 'Z': return value.z;
                case 'B': return value.b;
                case 'C': return value.c;
                case 'S': return value.s;
                case 'I': return value.i;
                case 'J': return value.j;
                case 'F': return value.f;
                case 'D': return value.d;
            }
            if (value.l == IntPtr.Zero)
                return null;
            object held = ValueOf(value.l);
            if (held is Array array)
                return array.Clone();
            return held ?? value.l;
        }

        static object Default(string type, bool newObject)
        {
            switch (type[0])
            {
                case 'V': return null;
                case 'Z': return false;
                case 'B': return (sbyte)0;
                case 'C': return '\0';
                case 'S': return (short)0;
                case 'I': return 0;
                case 'J': return 0L;
                case 'F': return 0f;
                case 'D': return 0d;
            }
            if (!newObject)
                return IntPtr.Zero;
            if (type[0] == '[')
                return NewObject(type, Array.CreateInstance(ElementType(type.Substring(1)), 0));
            string className = type.Substring(1, type.Length - 2);
            return NewObject(className, className == "java/lang/String" ? "" : null);
        }

        static Type ElementType(string type)
        {
            switch (type[0])
            {
                case 'Z': return typeof(bool);
                case 'B': return typeof(byte);
                case 'C': return typeof(char);
                case 'S': return typeof(short);
                case 'I': return typeof(int);
                case 'J': return typeof(long);
                case 'F': return typeof(float);
                case 'D': return typeof(double);
                default: return typeof(IntPtr);
            }
        }

        /// <summary>A new Java array holding a copy of the values (objects by their handles).</summary>
        internal static IntPtr NewArray<T>(T[] values)
        {
            if (values == null)
                return IntPtr.Zero;
            if (typeof(T).IsPrimitive)
                return NewObject("[" + Descriptor(typeof(T)), values.Clone());
            var handles = values.Select(v => v is IJavaObject o ? o.Handle : IntPtr.Zero).ToArray();
            return NewObject("[L" + ClassNameOf(typeof(T)) + ";", handles);
        }

        static string Descriptor(Type type)
        {
            if (type == typeof(bool)) return "Z";
            if (type == typeof(byte) || type == typeof(sbyte)) return "B";
            if (type == typeof(char)) return "C";
            if (type == typeof(short)) return "S";
            if (type == typeof(int)) return "I";
            if (type == typeof(long)) return "J";
            if (type == typeof(float)) return "F";
            return "D";
        }

        /// <summary>A managed copy of a Java array; object elements become peers of the element type.</summary>
        internal static Array GetArray(IntPtr handle, Type elementType)
        {
            if (!(ValueOf(handle) is Array held))
                return null;
            var result = Array.CreateInstance(elementType, held.Length);
            if (held is IntPtr[] handles)
                for (int i = 0; i < handles.Length; i++)
                    result.SetValue(GetPeer(handles[i], elementType), i);
            else
                Array.Copy(held, result, held.Length);
            return result;
        }

        internal static void CopyArray(Array source, Array destination)
        {
            if (source != null && destination != null)
                Array.Copy(source, destination, Math.Min(source.Length, destination.Length));
        }

        /// <summary>
        /// The managed peer of a Java object as the given type: the bound peer if it is one, else a new wrapper
        /// (for an interface or an abstract class, its generated Invoker) made through its handle constructor.
        /// </summary>
        public static object GetPeer(IntPtr handle, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var peer = PeerOf(handle);
            if (peer != null && type.IsInstanceOfType(peer))
                return peer;
            var wrapper = type;
            if (type.IsInterface || type.IsAbstract)
                wrapper = type.Assembly.GetType(type.FullName + "Invoker")
                    ?? throw new NotSupportedException("No invoker for " + type.FullName + ".");
            var ctor = wrapper.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null)
                ?? throw new NotSupportedException(wrapper.FullName + " has no (IntPtr, JniHandleOwnership) constructor.");
            try
            {
                return ctor.Invoke(new object[] { handle, JniHandleOwnership.DoNotTransfer });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// The Java side calling a method on an object whose peer is managed (a listener, a subclass): finds the
        /// [Register] attribute for name and signature on the peer's type, its bases or interfaces, gets the callback
        /// from the connector it names and calls it with JNI values (objects as handles, strings and arrays as new
        /// Java objects). Answers what the callback returns.
        /// </summary>
        public static object CallFromJava(IntPtr self, string name, string signature, params object[] args)
        {
            var peer = PeerOf(self)
                ?? throw new InvalidOperationException(ClassOf(self) + " has no managed peer to take " + name + signature + ".");
            var type = peer.GetType();
            foreach (var t in Bases(type).Concat(type.GetInterfaces()))
                foreach (var method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var register = method.GetCustomAttribute<RegisterAttribute>(false);
                    if (register == null || register.Name != name || register.Signature != signature || string.IsNullOrEmpty(register.Connector))
                        continue;
                    string[] connector = register.Connector.Split(new[] { ':' }, 2);
                    var holder = connector.Length == 2 ? Type.GetType(connector[1].Replace('/', '+'), true) : t;
                    var handler = holder.GetMethod(connector[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                        ?? throw new MissingMethodException(holder.FullName, connector[0]);
                    var callback = (Delegate)handler.Invoke(null, null);
                    var values = new object[args.Length + 2];
                    values[1] = self;
                    values[0] = IntPtr.Zero;
                    for (int i = 0; i < args.Length; i++)
                        values[i + 2] = ToJni(args[i]);
                    try
                    {
                        return callback.DynamicInvoke(values);
                    }
                    catch (TargetInvocationException e)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                        throw;
                    }
                }
            throw new MissingMethodException(type.FullName, name + signature);
        }

        static object ToJni(object value)
        {
            switch (value)
            {
                case null: return IntPtr.Zero;
                case IJavaObject o: return o.Handle;
                case string s: return NewObject("java/lang/String", s);
                case Array a: return NewObject("[" + Descriptor(a.GetType().GetElementType()), a.Clone());
                default: return value;
            }
        }
    }
}
