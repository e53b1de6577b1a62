// The host's commands, one a line: Unity's part of passing a player's taps, keys and the car's
// contacts to the scripts, and of reading back what they show.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Instance methods of any visibility, so Click also reaches private handlers the way
    /// SendMessage does; static methods are never matched.
    /// </summary>
    const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// Registers the scene builders first, then resets the engine with the PlayerPrefs folder and
    /// loads the first scene by name.
    /// </summary>
    public static void Start(string dataPath, string scene)
    {
        Scenes.Register();
        Engine.Reset(dataPath);
        Engine.LoadScene(scene);
    }

    public static void Execute(string line)
    {
        // Splits on spaces and drops empty entries, so extra spaces between words are harmless; a
        // missing word makes the indexing below throw, and the catch reports it.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words[0])
            {
                case "wait": Engine.Run(Number(words[1])); break;
                case "click": Click(Find(words[1], true), words[2], words.Skip(3).ToArray()); break;
                case "key":
                    // Parsed by exact enum name: "key Space 0.5" holds Space down for 0.5 seconds
                    // of engine time, then releases it.
                    var key = Enum.Parse<KeyCode>(words[1]);
                    Engine.SetKey(key, true);
                    Engine.Run(Number(words[2]));
                    Engine.SetKey(key, false);
                    break;
                // With no third word, ElementAtOrDefault gives null and Part returns the whole
                // car.
                case "touch": Engine.Touch(Find(words[1], true), Part(words.ElementAtOrDefault(2))); break;
                case "leave": Engine.Leave(Find(words[1], true), Part(words.ElementAtOrDefault(2))); break;
                case "show": Show(Find(words[1], false)); break;
                case "prefs": foreach (var k in words.Skip(1)) Console.WriteLine(k + " = " + Pref(k)); break;
                default: Console.WriteLine("unknown command: " + words[0]); break;
            }
        }
        catch (Exception e) when (!(e is TargetInvocationException))
        {
            // Bad numbers, missing words, unknown objects or keys end here as one line; a
            // TargetInvocationException is not caught and leaves Execute.
            Console.WriteLine("cannot " + line + ": " + e.Message);
        }
    }

    /// <summary>
    /// Invariant culture, so "0.5" parses the same in any locale.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>The object of that name or tag, else a copy of one ("NAME(Clone)").</summary>
    public static GameObject Find(string name, bool activeOnly)
    {
        var all = Engine.Live().Where(g => !activeOnly || g.activeInHierarchy).ToList();
        // The first live object matching by name or tag wins; NAME(Clone) is tried only when none
        // matches, so "Coin" can find Coin(Clone).
        return all.FirstOrDefault(g => g.name == name || g.tag == name) ?? all.FirstOrDefault(g => g.name == name + "(Clone)")
            ?? throw new ArgumentException("no " + (activeOnly ? "active " : "") + "object " + name);
    }

    /// <summary>The Player car, or its part of that name or tag.</summary>
    static GameObject Part(string name)
    {
        // Only the first object tagged Player counts, and the search includes the car itself
        // because Descendants starts with it.
        var car = GameObject.FindGameObjectWithTag("Player") ?? throw new ArgumentException("no car");
        return name == null ? car : Descendants(car).FirstOrDefault(g => g.name == name || g.tag == name)
            ?? throw new ArgumentException("the car has no " + name);
    }

    /// <summary>
    /// Pre-order: the object first, then each child's subtree in child order.
    /// </summary>
    static GameObject[] Descendants(GameObject g)
        => new[] { g }.Concat(Enumerable.Range(0, g.transform.childCount).SelectMany(i => Descendants(g.transform.GetChild(i).gameObject))).ToArray();

    /// <summary>A button press: METHOD on every script of the object that has it (as SendMessage),
    /// else on the object itself (as a button that calls SetActive).</summary>
    static void Click(GameObject target, string method, string[] args)
    {
        bool called = false;
        foreach (object receiver in target.GetComponents<MonoBehaviour>().Cast<object>().Append(target))
        {
            var info = receiver.GetType().GetMethods(Methods).FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
            // Every script with a method of that name and argument count is called; the GameObject
            // itself is tried only when no script was.
            if (info == null || called && ReferenceEquals(receiver, target)) continue;
            called = true;
            try { info.Invoke(receiver, info.GetParameters().Select((p, i) => Arg(args[i], p.ParameterType)).ToArray()); }
            catch (TargetInvocationException e)
            {
                // An exception inside the called method is recorded and printed, and the loop goes
                // on to the remaining scripts.
                Engine.Exceptions.Add(e.InnerException);
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace);
            }
        }
        if (!called) Console.WriteLine(target.name + " has no " + method + " taking " + args.Length);
    }

    /// <summary>A number when it parses, else the object of that name (or its component that the
    /// method takes), else a string.</summary>
    static object Arg(string text, Type type)
    {
        if (type != typeof(string) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
            return type == typeof(bool) ? number != 0 : Convert.ChangeType(number, type);
        var g = Engine.Live().FirstOrDefault(x => x.name == text);
        if (g != null && type == typeof(GameObject)) return g;
        // A component parameter gets that object's component of the parameter's type, which is
        // null when the object lacks one.
        if (g != null && typeof(Component).IsAssignableFrom(type)) return g.GetComponent(type);
        return text;
    }

    static void Show(GameObject g)
    {
        Console.WriteLine(g.name + (g.activeInHierarchy ? " shown" : " hidden"));
        foreach (var d in Descendants(g))
            foreach (var t in d.GetComponents<Text>())
                Console.WriteLine("  " + d.name + (d.activeInHierarchy ? "" : " (hidden)") + ": " + t.text.Replace("\n", "\\n"));
    }

    static string Pref(string key)
    {
        if (!PlayerPrefs.HasKey(key)) return "(none)";
        // PlayerPrefs returns the default when the key holds another type, so the int.MinValue and
        // NaN sentinels tell ints, floats and strings apart.
        int i = PlayerPrefs.GetInt(key, int.MinValue);
        if (i != int.MinValue) return i.ToString();
        float f = PlayerPrefs.GetFloat(key, float.NaN);
        return float.IsNaN(f) ? PlayerPrefs.GetString(key) : f.ToString(CultureInfo.InvariantCulture);
    }
}
