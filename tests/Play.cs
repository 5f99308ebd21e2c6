// Test helpers: a fresh game as the start builds it, the host's commands, and a driver that steers
// the player with the Horizontal axis.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Play
{
    /// <summary>A new process: the game's statics cleared, the engine reset, the scenes registered and scene 0 loaded.</summary>
    public static void Start(int seed = 1)
    {
        foreach (Type type in typeof(MainMenu).Assembly.GetTypes())
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsInitOnly && !field.IsLiteral && !type.IsGenericTypeDefinition)
                {
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                }
            }
        }
        Engine.Reset(seed);
        Scenes.Register();
        Engine.LoadScene(0);
    }

    public static string Do(params string[] commands)
    {
        var output = new StringWriter();
        foreach (string command in commands)
        {
            Host.Execute(command, output);
        }
        return output.ToString();
    }

    public static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);
    public static T Get<T>(string name) where T : class => Find(name).GetComponent<T>();
    public static bool Shown(string name) => Find(name).activeInHierarchy;
    public static string Text(string name) => Get<Text>(name).text;
    public static int Pref(string key) => PlayerPrefs.GetInt(key);
    public static bool Logged(string line) => Engine.Lines.Contains(line);
    public static int Count(string line) => Engine.Lines.Count(l => l == line);
    public static Transform Player => Find("Player").transform;

    public static List<GameObject> Cars =>
        Engine.Objects.Where(o => o.tag == "Traffic" && o.transform.parent == null && o.activeInHierarchy).ToList();

    /// <summary>From the menu into the race of a career level.</summary>
    public static void ToLevel(int level)
    {
        Do("click MainMenu Play", "click GameMode Carrer", "click TrafficDriverLevelSelection SelectedLevel " + level,
            "click TrafficDriverLevelSelection Instruction", "wait 7.1");
    }

    /// <summary>From the menu into an endless race on that way.</summary>
    public static void ToEndless(int way)
    {
        Do("click MainMenu Play", "click GameMode EndLess", "click EnvironmentSelection city", "wait 0.9",
            "click WheatherSelection ChooseWheather 1", "click WaysSelectionEndLess ChooseWay " + way, "wait 0.1");
    }

    /// <summary>Steers every 0.1 s to the x that target picks from the player's position, until done or the time is up.</summary>
    public static void Steer(float seconds, Func<Vector3, float> target, Func<bool> done = null)
    {
        for (float t = 0; t < seconds && done?.Invoke() != true; t += 0.1f)
        {
            float dx = target(Player.position) - Player.position.x;
            Do("axis Horizontal " + Math.Clamp(dx, -1f, 1f).ToString(System.Globalization.CultureInfo.InvariantCulture), "wait 0.1");
        }
        Do("axis Horizontal 0");
    }

    /// <summary>The middle of the road when it is clear, else the x near the player's farthest from the traffic just ahead.</summary>
    public static float Clear(Vector3 p)
    {
        var ahead = Cars.Select(c => c.transform.position).Where(c => c.z > p.z - 5 && c.z < p.z + 60).ToList();
        if (!ahead.Any(c => Math.Abs(c.x - p.x) < 6))
        {
            return ahead.Any(c => Math.Abs(c.x) < 6) ? p.x : 0f;
        }
        return Enumerable.Range(-18, 37).Select(x => (float)x)
            .OrderByDescending(x => Math.Min(ahead.Min(c => Math.Abs(c.x - x)), 8f)).ThenBy(x => Math.Abs(x - p.x)).First();
    }

    /// <summary>An x that passes the next car ahead inside its near-miss trigger but clear of its body.</summary>
    public static float Beside(Vector3 p) => Cars.Where(c => c.transform.position.z > p.z - 2).OrderBy(c => c.transform.position.z)
        .Select(c => c.transform.position.x - 4f).DefaultIfEmpty(p.x).First();

    /// <summary>Drives clear of the traffic.</summary>
    public static void Drive(float seconds, Func<bool> done = null) => Steer(seconds, Clear, done);
}
