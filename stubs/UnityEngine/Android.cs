// Stand-in for an Android device behind Unity's AndroidJavaClass and AndroidJavaObject: there is
// no device here. Each object keeps what it was asked; a static field is one of Android's
// public constants (or a new object for an object field); startActivity prints the intent it
// was handed, with all that was asked of it (its action, type and extras).
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        static readonly Dictionary<string, string> constants = new Dictionary<string, string>
        {
            { "android.content.Intent.ACTION_SEND", "android.intent.action.SEND" },
            { "android.content.Intent.EXTRA_SUBJECT", "android.intent.extra.SUBJECT" },
            { "android.content.Intent.EXTRA_TEXT", "android.intent.extra.TEXT" },
        };

        readonly string className;
        readonly List<string> asked = new List<string>();

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public T GetStatic<T>(string fieldName)
        {
            string field = className + "." + fieldName;
            asked.Add(fieldName);
            if (typeof(T) == typeof(string))
                return (T)(object)(constants.TryGetValue(field, out string value) ? value : field);
            return (T)(object)new AndroidJavaObject(field);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)this;
        }

        public void Call(string methodName, params object[] args)
        {
            asked.Add(methodName + "(" + string.Join(", ", args) + ")");
            if (methodName == "startActivity")
                Debug.Log("Android: " + className + " startActivity " + args[0]);
        }

        public override string ToString() { return className + " " + string.Join(" ", asked); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
