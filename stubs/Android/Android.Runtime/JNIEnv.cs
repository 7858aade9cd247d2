// Stand-in for Mono.Android's Android.Runtime.JNIEnv (no Android here): the JNI calls of the JNIEnv-style bindings,
// answered by the plain JVM (Java.Interop.PlainJvm), which records each method call.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public static unsafe class JNIEnv
    {
        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : PlainJvm.NewObject("java/lang/String", text);
        }

        /// <summary>
        /// The transfer argument is ignored, while Mono.Android's GetString also releases the
        /// reference when it is asked to take it over (TransferLocalRef or TransferGlobalRef).
        /// </summary>
        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            return PlainJvm.ValueOf(value) as string;
        }

        /// <summary>A handle stays valid until the plain JVM ends: a field or a call may still hold it.</summary>
        public static void DeleteLocalRef(IntPtr jobject)
        {
        }

        /// <summary>
        /// Returns the same handle, while JNI's NewGlobalRef makes a new global reference that has
        /// its own handle value.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            return jobject;
        }

        /// <summary>
        /// Does nothing, while JNI's DeleteGlobalRef frees the global reference so that the handle
        /// is invalid afterwards.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr jobject)
        {
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        public static IntPtr FindClass(string classname)
        {
            return PlainJvm.FindClass(classname);
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = PlainJvm.FindClass(classname);
            return cachedJniClassHandle;
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            return PlainJvm.FindClass(PlainJvm.ClassOf(jobject));
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            return PlainJvm.IsInstanceOf(obj, (string)PlainJvm.ValueOf(clazz));
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            return PlainJvm.ClassOf(jobject)?.Replace('/', '.');
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            return PlainJvm.GetMethodID(kls, name, signature);
        }

        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature)
        {
            return PlainJvm.GetMethodID(kls, name, signature);
        }

        static object Call(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            string[] method = PlainJvm.Method(jmethod);
            return PlainJvm.Call(method[0], method[1], method[2], jobject, (JniArgumentValue*)parms);
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, jmethod, null);

        /// <summary>
        /// The jclass argument is ignored, so the call resolves by the method id alone, while JNI's
        /// CallNonvirtual calls run the implementation declared in jclass and skip virtual
        /// dispatch.
        /// </summary>
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Call(jobject, jmethod, null);

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => (IntPtr)Call(jobject, jmethod, null);

        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (IntPtr)Call(jobject, jmethod, null);

        /// <summary>
        /// The jclass argument is ignored and the call goes out with no object, so only the method
        /// id picks the class.
        /// </summary>
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (IntPtr)Call(IntPtr.Zero, jmethod, parms);

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (int)Call(jobject, jmethod, parms);

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => (int)Call(jobject, jmethod, null);

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => (bool)Call(jobject, jmethod, null);

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            return PlainJvm.NewObject(PlainJvm.ClassNameOf(type));
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature) => StartCreateInstance(type, jniCtorSignature, null);

        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature)
        {
            return PlainJvm.NewObject(jniClassName);
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            return PlainJvm.NewObject((string)PlainJvm.ValueOf(jclass));
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId) => StartCreateInstance(jclass, constructorId, null);

        /// <summary>Runs the Java constructor: recorded as a call of &lt;init&gt; on the new object.</summary>
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
        {
            PlainJvm.Call(PlainJvm.ClassOf(instance), "<init>", jniCtorSignature, instance, (JniArgumentValue*)constructorParameters);
        }

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature) => FinishCreateInstance(instance, jniCtorSignature, null);

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            FinishCreateInstance(instance, PlainJvm.Method(constructorId)[2], constructorParameters);
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId) => FinishCreateInstance(instance, jclass, constructorId, null);

        public static IntPtr NewArray<T>(T[] array)
        {
            return PlainJvm.NewArray(array);
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            return PlainJvm.GetArray(array_ptr, element_type);
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            PlainJvm.CopyArray(PlainJvm.ValueOf(src) as Array, dest);
        }

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            PlainJvm.CopyArray(src, PlainJvm.ValueOf(dest) as Array);
        }
    }
}
