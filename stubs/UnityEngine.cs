// Stand-in for the Unity engine: only what AdManager calls.
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public static void Destroy(Object obj)
    {
        Console.WriteLine(obj + " destroyed");
    }

    public static void DontDestroyOnLoad(Object target)
    {
    }
}

public class GameObject : Object
{
}

public class MonoBehaviour : Object
{
    public GameObject gameObject = new();

    public static void print(object message)
    {
        Console.WriteLine(message);
    }

    // Calls the named method, private ones too.
    public void SendMessage(string methodName)
    {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
    }
}

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new();

    public static int GetInt(string key)
    {
        return ints.GetValueOrDefault(key);
    }

    public static void SetInt(string key, int value)
    {
        ints[key] = value;
    }
}

public static class Time
{
    // Set by whoever plays the engine.
    public static float time;
}
