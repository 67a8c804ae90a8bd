// Stand-in for the Unity engine's AndroidJavaClass. It stands for the Android build's Java side
// (the bridge and the SDK behind it) and writes one line a call on standard output:
// ClassName.Method(arg1, arg2, ...).
using System;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        private readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }
}
