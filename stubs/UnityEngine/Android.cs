// Stand-in for Unity's Android bridge and for the Android activity that carries the ad SDK; neither
// is rebuilt, and there is no ad logic here. Each call on the activity is printed, a line a call.
// The SDK's callbacks reach SDKManager from outside, as the native side's UnitySendMessage does.
using System;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        // What the object prints as: the activity, a class name or a toast's text.
        readonly string text;

        internal AndroidJavaObject(string text)
        {
            this.text = text;
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "runOnUiThread")
                ((AndroidJavaRunnable)args[0])();
            else if (methodName == "show")
                Console.WriteLine("Toast: " + text);
            else
                Console.WriteLine(text + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return default(T);
        }

        public override string ToString() => text;

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        static readonly AndroidJavaObject activity = new AndroidJavaObject("activity");

        public AndroidJavaClass(string className) : base(className) { }

        // UnityPlayer.currentActivity gives the activity; any other field, such as
        // Toast.LENGTH_SHORT, gives its default.
        public T GetStatic<T>(string fieldName) =>
            fieldName == "currentActivity" ? (T)(object)activity : default(T);

        // Toast.makeText(context, text, duration) gives a toast that shows its text.
        public T CallStatic<T>(string methodName, params object[] args) =>
            (T)(object)new AndroidJavaObject(args[1].ToString());
    }
}
