// Stand-in for the Unity engine's Android bridge, not the engine itself: no Android player or ad
// SDK is here. Static calls are recorded in Host.AndroidCalls and logged, and answer nothing; an
// AndroidJavaProxy's Invoke calls its C# method as the Java side would.
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        /// <summary>Only the activity's getPackageName answers: Application.identifier.</summary>
        public T Call<T>(string methodName, params object[] args)
        {
            return methodName == "getPackageName" ? (T)(object)Application.identifier : default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(className + "." + fieldName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            string call = className + "." + methodName;
            Debug.Log("Android " + call + "(" + string.Join(", ", args.Select(arg => arg is AndroidJavaObject java ? java.className : arg)) + ")");
            Host.AndroidCalls.Add((call, args));
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            CallStatic(methodName, args);
            return default(T);
        }
    }

    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface)
        {
            this.javaInterface = javaInterface;
        }

        public virtual object Invoke(string methodName, object[] args)
        {
            return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
