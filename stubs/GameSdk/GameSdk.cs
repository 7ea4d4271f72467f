// Stand-in for the sign-in / payment / ads SDK (namespace game), as a desktop build has it.
// Sign-in: login signs in at once as env GAME_USER_ID (default "player1") and sends the listener
// "code=2&msg=..."; the function "logout" signs out and sends "code=7&msg=...".
// Payments: nothing is supported, nothing is paid. Ads: no ad can be shown.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace game
{
    // One value handed to an SDK function (this stand-in's functions read none).
    public struct GameParam
    {
        public GameParam(int nValue)
        {
        }

        public GameParam(string strValue)
        {
        }
    }

    public class Game
    {
        private static Game instance;
        private bool inited;

        public static Game getInstance()
        {
            if (instance == null)
            {
                instance = new Game();
            }
            return instance;
        }

        public void init(string appKey, string appSecret, string privateKey, string authLoginServer)
        {
            inited = true;
        }

        public void release()
        {
            inited = false;
        }

        // The user plugin (GameUser) is there once the SDK is initialised.
        public bool isUserPluginExist()
        {
            return inited;
        }
    }

    public class GameUser
    {
        // Codes sent to the listener (the SDK's user action codes).
        private const int LOGIN_SUCCESS = 2;
        private const int LOGOUT_SUCCESS = 7;

        private static GameUser instance;
        private MonoBehaviour listener;
        private string listenerFunction;
        private bool logined;
        private string userId = string.Empty;

        public static GameUser getInstance()
        {
            if (instance == null)
            {
                instance = new GameUser();
            }
            return instance;
        }

        public void setListener(MonoBehaviour gameObject, string functionName)
        {
            listener = gameObject;
            listenerFunction = functionName;
        }

        public void login(Dictionary<string, string> info)
        {
            string id = Environment.GetEnvironmentVariable("GAME_USER_ID");
            userId = string.IsNullOrEmpty(id) ? "player1" : id;
            logined = true;
            GameUtil.send(listener, listenerFunction, "code=" + LOGIN_SUCCESS + "&msg=login success");
        }

        public bool isLogined()
        {
            return logined;
        }

        public string getUserID()
        {
            return logined ? userId : string.Empty;
        }

        // This stand-in does only "logout".
        public bool isFunctionSupported(string functionName)
        {
            return functionName == "logout";
        }

        public void callFuncWithParam(string functionName, GameParam param)
        {
            callFunc(functionName);
        }

        public void callFuncWithParam(string functionName, List<GameParam> param)
        {
            callFunc(functionName);
        }

        private void callFunc(string functionName)
        {
            if (functionName == "logout")
            {
                logined = false;
                userId = string.Empty;
                GameUtil.send(listener, listenerFunction, "code=" + LOGOUT_SUCCESS + "&msg=logout success");
            }
        }
    }

    // Payments: no function is supported, so nothing is ever paid.
    public class GameIAP
    {
        private static GameIAP instance;
        private MonoBehaviour listener;
        private string listenerFunction;

        public static GameIAP getInstance()
        {
            if (instance == null)
            {
                instance = new GameIAP();
            }
            return instance;
        }

        public void setListener(MonoBehaviour gameObject, string functionName)
        {
            listener = gameObject;
            listenerFunction = functionName;
        }

        public bool isFunctionSupported(string functionName)
        {
            return false;
        }

        public void callFuncWithParam(string functionName, List<GameParam> param)
        {
        }
    }

    // Ads: no ad can be shown; preload and show do nothing.
    public class GameAds
    {
        private static GameAds instance;

        public static GameAds getInstance()
        {
            if (instance == null)
            {
                instance = new GameAds();
            }
            return instance;
        }

        public void callFuncWithParam(string functionName, GameParam param)
        {
        }

        public void callFuncWithParam(string functionName, List<GameParam> param)
        {
        }

        // "couldShowAd": no ad is ever ready.
        public bool callBoolFuncWithParam(string functionName, GameParam param)
        {
            return false;
        }
    }

    public class GameUtil
    {
        // "k=v&k=v" into a dictionary.
        public static Dictionary<string, string> stringToDictionary(string message)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string pair in message.Split('&'))
            {
                int i = pair.IndexOf('=');
                if (i > 0)
                {
                    dic[pair.Substring(0, i)] = pair.Substring(i + 1);
                }
            }
            return dic;
        }

        // Sends the message to the listener's method by name, as Unity's SendMessage does
        // (private methods included); a listener that is gone gets nothing.
        internal static void send(MonoBehaviour listener, string functionName, string message)
        {
            if (listener == null || functionName == null)
            {
                return;
            }
            for (Type t = listener.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(functionName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, new Type[] { typeof(string) }, null);
                if (m != null)
                {
                    m.Invoke(listener, new object[] { message });
                    return;
                }
            }
        }
    }
}
