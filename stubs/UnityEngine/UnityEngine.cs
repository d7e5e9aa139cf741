// Stand-in for the game engine (Unity) and, through AndroidJavaClass/AndroidJavaObject, for the
// game's Java activity on the phone. Only the members the project calls, each doing its plain work.
// Billing answers unpaid and never reports a purchase.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();

        public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }
    }

    public class WWW
    {
    }

    public class MonoBehaviour
    {
        /// <summary>Calls the method of this component named methodName with value.</summary>
        public void SendMessage(string methodName, object value)
        {
            GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                .Invoke(this, new object[] { value });
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Each call that reached the activity: method name and arguments.</summary>
        public static readonly List<KeyValuePair<string, object[]>> Calls = new List<KeyValuePair<string, object[]>>();

        static string s_NotifyToken = "";

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            lock (Calls)
                Calls.Add(new KeyValuePair<string, object[]>(methodName, args));
            switch (methodName)
            {
                case "RegisterNotifyToken": s_NotifyToken = Guid.NewGuid().ToString("N"); return default(T);
                case "GetNotifyToken": return (T)(object)s_NotifyToken;
                case "GetVersionName": return (T)(object)"1.0.0";
                case "tryToStartPurchaseFlow": return (T)(object)false;
                default: return default(T);
            }
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        static readonly AndroidJavaObject s_Activity = new AndroidJavaObject();

        public AndroidJavaClass(string className)
        {
        }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
        {
            return (T)s_Activity;
        }
    }
}
