// Shared by the tests: each runs the game as the host program does, in a fresh temporary data
// folder, and reads back what the run printed.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    readonly string data = Directory.CreateTempSubdirectory("cargame").FullName;
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest() => Console.SetOut(TextWriter.Synchronized(output));

    /// <summary>Starts afresh in SCENE; setUp runs first, as if an earlier session had left PlayerPrefs.</summary>
    protected void Load(string scene, Action setUp = null)
    {
        Scenes.Register();
        Engine.Reset(data);
        setUp?.Invoke();
        Engine.LoadScene(scene);
    }

    /// <summary>Loads SCENE in the same session, as the game's own scene changes do.</summary>
    protected static void Reload(string scene) => Engine.LoadScene(scene);

    protected static void Do(params string[] commands) { foreach (var c in commands) Host.Execute(c); }
    protected string Output => output.ToString();
    protected string DataPath => data;
    protected static GameObject Obj(string name) => Host.Find(name, false);
    protected static string TextOf(string name) => Obj(name).GetComponent<Text>().text;
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
    protected static GameObject Car => GameObject.FindGameObjectWithTag("Player");
    protected static Transform[] Children(GameObject g) => Enumerable.Range(0, g.transform.childCount).Select(g.transform.GetChild).ToArray();
    protected static GameObject Child(string name, params int[] path)
    {
        var t = Obj(name).transform;
        foreach (int i in path) t = t.GetChild(i);
        return t.gameObject;
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(data, true);
    }
}
