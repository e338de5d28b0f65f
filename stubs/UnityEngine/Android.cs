// Stand-in for the phone (not a device): the Java calls the scripts make resolve as on a phone.
// ANDROID_PACKAGES (comma-separated) lists the installed apps; startActivity is logged.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string className;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            if (args.Length > 0)
                values["value"] = args[0];
        }

        public T Call<T>(string methodName, params object[] args) => (T)Invoke(methodName, args);

        public void Call(string methodName, params object[] args) => Invoke(methodName, args);

        object Invoke(string methodName, object[] args)
        {
            switch (methodName)
            {
                case "getPackageManager":
                    return new AndroidJavaObject("android.content.pm.PackageManager");
                case "getLaunchIntentForPackage":
                    return Installed().Contains((string)args[0]) ? new AndroidJavaObject("android.content.Intent") : null;
                case "setAction":
                case "setData":
                case "setPackage":
                    values[methodName] = args[0];
                    return this;
                case "startActivity":
                    AndroidJavaObject intent = (AndroidJavaObject)args[0];
                    // startActivity only logs the intent's action, data and package here; on
                    // Android it launches the matching activity.
                    Debug.Log("startActivity action=" + intent.Value("setAction") + " data=" + intent.Value("setData") + " package=" + intent.Value("setPackage"));
                    return null;
            }
            // Any other method throws InvalidOperationException in this stub, whereas Unity
            // reports a missing Java method as an AndroidJavaException.
            throw new InvalidOperationException("No method " + methodName + " on " + className);
        }

        object Value(string key) => values.TryGetValue(key, out object value) ? value : null;

        public override string ToString() => Value("value")?.ToString() ?? className;

        static IEnumerable<string> Installed() =>
            (Environment.GetEnvironmentVariable("ANDROID_PACKAGES") ?? "").Split(',').Select(p => p.Trim());
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string name;

        public AndroidJavaClass(string className) : base(className)
        {
            name = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            if (name == "android.content.Intent" && fieldName == "ACTION_VIEW")
                return (T)(object)"android.intent.action.VIEW";
            if (name == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
                return (T)(object)new AndroidJavaObject("android.app.Activity");
            throw new InvalidOperationException("No field " + fieldName + " on " + name);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (name == "android.net.Uri" && methodName == "parse")
                return (T)(object)new AndroidJavaObject("android.net.Uri", args);
            throw new InvalidOperationException("No method " + methodName + " on " + name);
        }
    }
}
