// The start's commands: what a player does to the running game, one command a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads one text command a line and acts on the running game. It splits the line on spaces and
/// switches on the first word. The command then drives the engine (time, keys, axes, preferences),
/// calls a public script method as a button would through Click, or prints state through Show. Show
/// and the bare show read objects by reflection and list only plain values through Plain and Text,
/// with rotations turned into degrees by Euler and Degrees. Replies go to the given writer, and a
/// line with a missing or unparsable argument prints a single "cannot read" line.
/// </summary>
public static class Host
{
    static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    public static void Execute(string line, TextWriter output)
    {
        // RemoveEmptyEntries makes a run of spaces act as one separator and turns a blank line
        // into no words. FirstOrDefault then gives null, and the line does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "click":
                    // The third argument is optional. "click Panel ChooseWay 2" passes "2", while
                    // "click Panel Open" passes null and so looks for a method with no parameter;
                    // words after the fourth are ignored.
                    Click(words[1], words[2], words.Length > 3 ? words[3] : null, output);
                    break;
                case "wait":
                    // Invariant culture makes "0.5" mean half a second whatever the machine's
                    // culture is.
                    Engine.Run(float.Parse(words[1], Invariant));
                    break;
                case "key":
                    // Any word other than "down" releases the key. An unknown key name makes
                    // Enum.Parse throw ArgumentException, which the filter below turns into the
                    // "cannot read" line.
                    Engine.SetKey(Enum.Parse<KeyCode>(words[1]), words[2] == "down");
                    break;
                case "axis":
                    Engine.SetAxis(words[1], float.Parse(words[2], Invariant));
                    break;
                case "pref":
                    PlayerPrefs.SetInt(words[1], int.Parse(words[2], Invariant));
                    break;
                // Both cases share the first word, so the guard sends the bare "show" here and
                // "show Name" to the next case.
                case "show" when words.Length == 1:
                    foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
                    {
                        Text text = go.GetComponent<Text>();
                        if (text != null && !string.IsNullOrWhiteSpace(text.text))
                        {
                            output.WriteLine(go.name + ": " + text.text);
                        }
                    }
                    break;
                case "show":
                    Show(words[1], output);
                    break;
                case "prefs":
                    foreach (var pref in Engine.Prefs)
                    {
                        output.WriteLine(pref.Key + " = " + pref.Value);
                    }
                    break;
                default:
                    output.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            // Only three kinds are caught: a missing word (IndexOutOfRange), an unparsable number
            // (Format) and a bad key name (Argument, which includes ArgumentNull). Others leave
            // Execute, such as the OverflowException int.Parse throws for a number too large for
            // int.
            output.WriteLine("cannot read: " + line);
        }
    }

    /// <summary>Calls a public method of a script on an active object, as its button would.</summary>
    static void Click(string objectName, string methodName, string argument, TextWriter output)
    {
        // Only an object active in the hierarchy matches. When several share the name, the first
        // in Engine.Objects order wins.
        GameObject target = Engine.Objects.FirstOrDefault(go => go.name == objectName && go.activeInHierarchy);
        if (target == null)
        {
            output.WriteLine("no active object " + objectName);
            return;
        }
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            // DeclaredOnly limits the search to methods the script's own class declares, so
            // inherited ones are not found. The parameter count must be 0 without an argument and
            // 1 with one, which picks between overloads.
            MethodInfo method = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (argument == null ? 0 : 1));
            if (method != null)
            {
                // The argument text is converted to the single parameter's type with invariant
                // culture, e.g. "2" becomes the int 2 for ChooseWay(int).
                object[] args = argument == null ? null : new[] { Convert.ChangeType(argument, method.GetParameters()[0].ParameterType, Invariant) };
                Engine.StartScripts();
                try
                {
                    method.Invoke(script, args);
                }
                catch (TargetInvocationException e)
                {
                    // Reflection wraps an exception thrown inside the method, so the inner one is
                    // printed, and the command then ends normally.
                    output.WriteLine("error: " + e.InnerException);
                }
                // Returning after the first match means only one script's method runs, even if
                // several components on the object declare it.
                return;
            }
        }
        output.WriteLine("no method " + methodName + (argument == null ? "()" : "(ARG)") + " on " + objectName);
    }

    /// <summary>
    /// IsPrimitive covers bool, char and the built-in numeric types but not decimal, enums or
    /// structs such as Vector3, so Show lists none of those.
    /// </summary>
    static bool Plain(Type type) => type.IsPrimitive || type == typeof(string);

    /// <summary>
    /// Invariant culture prints 1.5f as "1.5" on any machine, and a null value prints as an empty
    /// string.
    /// </summary>
    static string Text(object value) => Convert.ToString(value, Invariant);

    /// <summary>Euler angles in degrees, 0 to 360, in the z, x, y order that Quaternion.Euler turns by.</summary>
    static Vector3 Euler(Quaternion q)
    {
        // The clamp keeps Asin defined when rounding pushes the term just past ±1 near a pitch of
        // ±90 degrees.
        float x = (float)Math.Asin(Math.Clamp(2f * (q.w * q.x - q.y * q.z), -1f, 1f));
        float y = (float)Math.Atan2(2f * (q.w * q.y + q.x * q.z), 1f - 2f * (q.x * q.x + q.y * q.y));
        float z = (float)Math.Atan2(2f * (q.w * q.z + q.x * q.y), 1f - 2f * (q.x * q.x + q.z * q.z));
        return new Vector3(Degrees(x), Degrees(y), Degrees(z));
    }

    /// <summary>
    /// Maps any angle into 0 up to but not including 360. The first % keeps the sign, adding 360
    /// makes it positive and the second % wraps it. For example, −90 becomes (−90 + 360) % 360 =
    /// 270, and 0 stays 0.
    /// </summary>
    static float Degrees(float radians) => (float)((radians * 180.0 / Math.PI % 360.0 + 360.0) % 360.0);

    /// <summary>The object's state, position and rotation, then its scripts' public number, bool and string fields and
    /// properties, their classes' static ones, and a renderer's material colours.</summary>
    static void Show(string objectName, TextWriter output)
    {
        // OrderBy on !activeInHierarchy puts active objects first, since false sorts before true,
        // and OrderBy is stable. So among same-named objects the first active one in
        // Engine.Objects order is shown, or else the first inactive one.
        GameObject go = Engine.Objects.Where(o => o.name == objectName).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
        if (go == null)
        {
            output.WriteLine("no object " + objectName);
            return;
        }
        output.WriteLine(go.name + ": active " + go.activeInHierarchy + ", position " + go.transform.position + ", rotation " + Euler(go.transform.rotation));
        // Transform is skipped because position and rotation are already on the header line.
        foreach (Component c in go.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            Type type = c.GetType();
            if (c is Behaviour b)
            {
                output.WriteLine(type.Name + ".enabled = " + b.enabled);
            }
            // DeclaredOnly lists only members the component's own class declares, not those of its
            // base classes. Static members are included and are read below with a null target.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
            {
                // IsLiteral drops const fields, which hold compile-time values rather than state.
                if (Plain(field.FieldType) && !field.IsLiteral)
                {
                    output.WriteLine(type.Name + "." + field.Name + " = " + Text(field.GetValue(field.IsStatic ? null : c)));
                }
            }
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
            {
                // Indexers are skipped because they need an index to be read.
                if (Plain(property.PropertyType) && property.GetIndexParameters().Length == 0)
                {
                    output.WriteLine(type.Name + "." + property.Name + " = " + Text(property.GetValue(property.GetMethod.IsStatic ? null : c)));
                }
            }
            if (c is MeshRenderer renderer)
            {
                Material[] materials = renderer.materials;
                for (int i = 0; i < materials.Length; i++)
                {
                    output.WriteLine(type.Name + ".materials[" + i + "].color = " + materials[i].color);
                }
            }
        }
    }
}
