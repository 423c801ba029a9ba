// Stand-in for Unity's bridge to the Android Java side (AndroidJavaObject, AndroidJavaClass) and
// for the Java classes that the project calls through it, which can't be had here. A Java class
// is found by its full name as a static C# class in this assembly.
using System;
using com.unity3d.player;
using UnityEngine;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        private readonly Type type;

        public AndroidJavaClass(string className)
        {
            type = typeof(AndroidJavaClass).Assembly.GetType(className)
                ?? throw new TypeLoadException("java.lang.ClassNotFoundException: " + className);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            CallStatic<object>(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)type.GetMethod(methodName).Invoke(null, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)type.GetField(fieldName).GetValue(null);
        }
    }
}

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        public static AndroidJavaObject currentActivity = new AndroidJavaObject();

        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            GameObject.Find(objectName)?.SendMessage(methodName, message);
        }
    }
}

namespace com.gamemenu.engine
{
    /// <summary>
    /// The payment SDK, a billing service: every charge is answered unpaid.
    /// </summary>
    public static class SDK
    {
        private static string handleName;

        /// <summary>
        /// Only a test's own call sets it: charges are then answered paid.
        /// </summary>
        public static bool answerPaid;

        public static void setHandleName(string name)
        {
            handleName = name;
        }

        public static void onBuy(int chargeIndex)
        {
            UnityPlayer.UnitySendMessage(handleName, "handleResult",
                answerPaid ? "1," + chargeIndex + ",paid" : "2," + chargeIndex + ",not paid");
        }

        public static void onExit()
        {
            Application.Quit();
        }

        public static void onShowMore()
        {
            Debug.Log("SDK: the more-games page shows");
        }

        public static void onShare(string title, string content, string imgPath)
        {
            Debug.Log("SDK: shares '" + title + "', '" + content + "', image '" + imgPath + "'");
        }
    }
}

namespace com.joymeng.PaymentSdkV2
{
    public static class PaymentJoy
    {
        public static string getaboutstr()
        {
            return "Payment SDK stand-in: charges are answered unpaid.";
        }
    }
}
