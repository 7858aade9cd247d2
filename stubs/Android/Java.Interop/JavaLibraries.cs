// Stand-in for the Java libraries behind the bindings Bind.TormeMex.Droid and Bind.GarreFen.Droid (streaming) (no .aar here): the
// little state their callers read back from Java. The plain JVM (PlainJvm) asks here before it answers a call's
// return type's default. TormeMex's DDNA is started from startSDK until stopSDK; an R5Stream's video source is the
// camera last attached to it.
using System;

namespace Java.Interop
{
    static class JavaLibraries
    {
        static volatile bool ddnaStarted;

        internal static bool Answer(string className, string name, IntPtr self, object[] args, out object answer)
        {
            answer = null;
            switch (className + "." + name)
            {
                case "com/tormemex/android/sdk/DDNA.startSDK":
                    ddnaStarted = true;
                    return false;
                case "com/tormemex/android/sdk/DDNA.stopSDK":
                    ddnaStarted = false;
                    return false;
                case "com/tormemex/android/sdk/DDNA.started":
                    answer = ddnaStarted;
                    return true;
                case "com/garrefen/streaming/R5Stream.attachCamera":
                    PlainJvm.SetField(self, "videoSource", args[0] ?? IntPtr.Zero);
                    return false;
                case "com/garrefen/streaming/R5Stream.getVideoSource":
                    answer = PlainJvm.GetField(self, "videoSource");
                    return true;
            }
            return false;
        }
    }
}
