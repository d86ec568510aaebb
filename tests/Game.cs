using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine is one world with static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Opens host/'s scenes and plays them with the host's own commands.</summary>
static class Game
{
    static readonly StringWriter output = new StringWriter();

    static Game()
    {
        Scenes.Register();
        Console.SetOut(output);
    }

    /// <summary>Loads a scene as a fresh start of the game would find it, with "opl" saved.</summary>
    public static void Open(string scene, int opl = 0)
    {
        Time.timeScale = 1;
        GAMEStates.killedEnimies = 0;
        GAMEStates.ispauseActive = false;
        FPSInputController.isShot = false;
        AS_Bullet.heartshot = AS_Bullet.heartshot1 = AS_Bullet.heartshot2 = 0;
        PlayerPrefs.SetInt("opl", opl);
        Application.LoadLevel(scene);
        Engine.Frame();
        output.GetStringBuilder().Clear();
    }

    public static void Play(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
    }

    /// <summary>The first half of a tap: the press frame alone.</summary>
    public static void Press(string name) => Program.Press(Get(name));

    public static GameObject Get(string name) => Engine.objects.First(o => o.name == name);
    public static T Get<T>(string name) where T : class => Get(name).GetComponent<T>();
    public static int Count(string name) => Engine.objects.Count(o => o.name == name);
    public static string Clip(string name) => Get<Animation>(name).playing;
    public static string Output => output.ToString();
    public static int Lines(string line) => Output.Split('\n').Count(l => l.TrimEnd() == line);
}
