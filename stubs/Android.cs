// Stand-in for the Android device's Java bridge (UnityEngine.AndroidJavaObject/AndroidJavaClass).
// No Java runs: each object made and each call is recorded in Host.AndroidCalls for a test to read.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Host.AndroidCalls.Add((this, "new", args));
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (ReturnType)(object)new AndroidJavaObject(className + "." + methodName);
        }

        public void Call(string methodName, params object[] args) => Host.AndroidCalls.Add((this, methodName, args));

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) => Call<ReturnType>(methodName, args);

        public FieldType GetStatic<FieldType>(string fieldName) => typeof(FieldType) == typeof(string)
            ? (FieldType)(object)(className + "." + fieldName)
            : (FieldType)(object)new AndroidJavaObject(className + "." + fieldName);

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
