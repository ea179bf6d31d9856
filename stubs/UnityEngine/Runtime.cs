// Stand-in for Unity's runtime services (Application, Time, Screen, SleepTimeout, Input, PlayerPrefs,
// Mathf, Debug, Vector3, WaitForSeconds and the enums src/ names). Their state lives in Engine.cs.
using System;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Engine.current.loadedLevel; } }
        public static string loadedLevelName { get { return Engine.current.loadedLevelName; } }

        /// <summary>The scene changes after the current frame ends.</summary>
        public static void LoadLevel(string name)
        {
            if (Array.IndexOf(Engine.current.buildList, name) < 0)
            {
                Debug.Log("Level '" + name + "' is not in the build list");
                return;
            }
            Engine.current.pendingLoad = name;
        }

        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= Engine.current.buildList.Length)
            {
                Debug.Log("Level " + index + " is not in the build list");
                return;
            }
            Engine.current.pendingLoad = Engine.current.buildList[index];
        }

        public static void Quit()
        {
            Engine.current.quit = true;
        }

        public static void OpenURL(string url)
        {
            // Unity opens the URL in the system browser; this stub only prints it.
            Console.WriteLine("open URL " + url);
        }
    }

    public static class Time
    {
        public static float timeScale
        {
            get { return Engine.current.timeScale; }
            set { Engine.current.timeScale = value; }
        }

        public static float deltaTime { get { return Engine.current.deltaTime; } }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 800 by 480 in this stub, whatever the display; Unity reports the
        /// real screen or window size.
        /// </summary>
        public static int width { get { return 800; } }
        public static int height { get { return 480; } }
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Input
    {
        public static Vector3 acceleration { get { return Engine.current.acceleration; } }

        public static bool GetKeyDown(KeyCode key)
        {
            return key == Engine.current.key;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return key == Engine.current.key;
        }
    }

    public static class PlayerPrefs
    {
        public static int GetInt(string key)
        {
            int value;
            return Engine.current.prefs.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Engine.current.SetPref(key, value);
        }

        public static void Save()
        {
            Engine.current.SavePrefs();
        }
    }

    public static class Mathf
    {
        /// <summary>Rounds half to even, as Unity does.</summary>
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
