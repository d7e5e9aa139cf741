/*
 * Static bridge from Unity C# into the Android activity that hosts the player, through Unity's JNI
 * wrappers. Each call looks up the UnityPlayer Java class, reads its static currentActivity field
 * and invokes a named Java method on it. Nested using blocks dispose both JNI handles once the
 * call returns. Results come back either as return values or later through Unity's SendMessage,
 * which is why several calls pass a target object name and method name to Java. Some arguments are
 * read from the _GAMEDATA_ string table by fixed keys, so that data must be loaded before those
 * calls.
 */
using System;
using System.Collections;
using UnityEngine;
using TELRELIN.Debug.Loggers;
using TELRELIN.GameData;

namespace TELRELIN
{
    public class Native{

        /// <summary>
        /// Java class name of Unity's Android player; its static field named by CURRENTACTIVITY
        /// holds the running Activity.
        /// </summary>
        static readonly String UNITYPLAYERCLASS = "com.unity3d.player.UnityPlayer";
        static readonly String CURRENTACTIVITY = "currentActivity";

        /// <summary>
        /// Returns a new handle on every call, and the caller is responsible for disposing it.
        /// </summary>
        public static AndroidJavaClass GetUnityPlayerActivity()
        {
            return new AndroidJavaClass(UNITYPLAYERCLASS);
        }

        public static AndroidJavaObject GetCurrentActivity( AndroidJavaClass UnityPlayerActivity )
        {
            return  UnityPlayerActivity.GetStatic<AndroidJavaObject>(CURRENTACTIVITY);
        }

        public static void AskToConfirm(string[] tokens)
        {
            using (AndroidJavaClass UnityPlayerActivity = GetUnityPlayerActivity())
            {
                using (AndroidJavaObject activity = GetCurrentActivity(UnityPlayerActivity))
                {
                    // Wrapping tokens in an object array makes the whole string array a single
                    // Java argument instead of spreading it into separate arguments.
                    activity.Call("tryToConsumePurchase", new object[] { tokens });
                }
            }
        }

        public static void AskToBuy(string pProductID, string pTarget, string pMethod)
        {
            using (AndroidJavaClass UnityPlayerActivity = GetUnityPlayerActivity())
            {
                using (AndroidJavaObject activity = GetCurrentActivity(UnityPlayerActivity))
                {
                    // The generic form makes the JNI lookup match a Java method that returns
                    // boolean; the returned value is dropped.
                    activity.Call<Boolean>("tryToStartPurchaseFlow", new object[] { pProductID, pTarget, pMethod });
                }
            }
        }

        public static void RequestProduct( string pTarget, string pMethod )
        {
            using (AndroidJavaClass UnityPlayerActivity = GetUnityPlayerActivity())
            {
                using (AndroidJavaObject activity = GetCurrentActivity(UnityPlayerActivity))
                {
                    // The first Java argument is string table entry 355, followed by the callback
                    // target and method names.
                    activity.Call("RequestProduct", new object[] { _GAMEDATA_<uint, _STRINGDATA_>.GetData(355).pString, pTarget, pMethod });
                }
            }
        }

        /// <summary>
        /// Coroutine that delivers a push token to component via SendMessage in the form "1,
        /// &lt;token&gt;,"; for example, token "abc" is sent as "1, abc,". If Java already has a
        /// token, it is sent at once. Otherwise the coroutine waits for string entry 256, registers
        /// with it, then polls each frame until a token appears.
        /// </summary>
        public static IEnumerator GetNotifyTokenCo(MonoBehaviour component, string method)
	    {
            UnityEngine.Debug.Log("GetNotifyTokenCo");
            
            string token = GetNotifyToken();

            UnityEngine.Debug.Log("token = " + token );
            
            if (!String.IsNullOrEmpty(token))
            {
                UnityEngine.Debug.Log("token != null");
                component.SendMessage(method, "1, " + token + ",");
                // Ending here skips registration when a token already exists.
                yield break;
            }

            _STRINGDATA_ key;
            // Polls once per frame with no limit until the string table returns entry 256.
            while ((key = _GAMEDATA_<uint, _STRINGDATA_>.GetData(256)) == null)
            {
                UnityEngine.Debug.Log("key = null");
                yield return null;
            }

            using (AndroidJavaClass UnityPlayerActivity = GetUnityPlayerActivity())
            {
                using (AndroidJavaObject activity = GetCurrentActivity(UnityPlayerActivity))
                {
                    // Registration only starts the request on the Java side; the token arrives
                    // later, hence the polling loop below.
                    activity.Call("RegisterNotifyToken", new object[] { key.pString });
                }
            }

            // Each iteration opens fresh JNI handles through GetNotifyToken, and the loop has no
            // timeout.
            while (String.IsNullOrEmpty(token = GetNotifyToken()))
            { 
                UnityEngine.Debug.Log("Wait Get Token");
                yield return null;
            }

            component.SendMessage(method, "1, " + token + ",");
        }

        static String GetNotifyToken()
        {
            using (AndroidJavaClass UnityPlayerActivity = GetUnityPlayerActivity())
            {
                using (AndroidJavaObject activity = GetCurrentActivity(UnityPlayerActivity))
                {
                    return activity.Call<String>("GetNotifyToken");
                }
            }
        }

        public static void OpenUrl( string url, string pTarget, string pMethod, string pReceive )
        {
            using (AndroidJavaClass UnityPlayerActivity = GetUnityPlayerActivity())
            {
                using (AndroidJavaObject activity = GetCurrentActivity(UnityPlayerActivity))
                {
                    activity.Call("OpenUrl", new object[] { url, pTarget, pMethod, pReceive });
                }
            }
        }

        public static void OpenFB( string Target, string Method )
        {
            using (AndroidJavaClass UnityPlayerActivity = GetUnityPlayerActivity())
            {
                using (AndroidJavaObject activity = GetCurrentActivity(UnityPlayerActivity))
                {
                    // The arguments are passed individually, so each string becomes a separate
                    // Java argument.
                    activity.Call("OpenFB", Target, Method );
                }
            }
        }

        public static void FBShare( string Target, string Method, string TitleName, string Caption, string Description, string LinkUrl, string PictureUrl)
        {
            using (AndroidJavaClass UnityPlayerActivity = GetUnityPlayerActivity())
            {
                using (AndroidJavaObject activity = GetCurrentActivity(UnityPlayerActivity))
                {
                    activity.Call("FBSharing", Target, Method, TitleName, Caption, Description, LinkUrl, PictureUrl);
                }
            }
        }

        public static void MyCardInAppBilling(string userid, string gameid, string facextra)
        {
            using (AndroidJavaClass UnityPlayerActivity = GetUnityPlayerActivity())
            {
                using (AndroidJavaObject activity = GetCurrentActivity(UnityPlayerActivity))
                {
                    activity.Call("MyCardInAppBilling", userid, gameid, facextra);
                }
            }
        }

        public static string GetExecutableURL()
        {
            // Makes no JNI call; the value comes solely from string table entry 248.
            return _GAMEDATA_<uint, _STRINGDATA_>.GetData(248).pString;
        }

        public static string GetVersionName()
        {
            String name = String.Empty;
            using (AndroidJavaClass UnityPlayerActivity = GetUnityPlayerActivity())
            {
                using (AndroidJavaObject activity = GetCurrentActivity(UnityPlayerActivity))
                {
                    name = activity.Call<String>("GetVersionName");
                }
            }

            // A null result from Java yields just "Ver.", since string concatenation treats null
            // as empty.
            return "Ver." + name;
        }
    }

}
