// The start: plays the engine player's part. It loads MenuScene, then reads a player's commands
// from standard input, one a line, until the input ends:
//   tap NAME      press, then release, over the named object as the scene's camera sees it
//   key NAME      a key held for one frame (Escape, F, P)
//   wait SECONDS  runs the frames of that many seconds
//   show NAME     what the screen would show of that object
// Each tap and key ends with one more frame, so that a scene it asked for is loaded.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Application.LoadLevel(0);
        Engine.Frame();
        for (string line; (line = Console.ReadLine()) != null;) Run(line);
    }

    public static void Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "tap":
                Tap(argument);
                break;
            case "key":
                if (Enum.TryParse(argument, true, out KeyCode key))
                {
                    Input.key = key;
                    Engine.Frame();
                    Engine.Frame();
                }
                else Console.WriteLine("no key " + argument);
                break;
            case "wait":
                int frames = (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Engine.step);
                for (int i = 0; i < frames; i++) Engine.Frame();
                break;
            case "show":
                Show(argument);
                break;
            case "":
                break;
            default:
                Console.WriteLine("commands: tap NAME, key NAME, wait SECONDS, show NAME");
                break;
        }
    }

    /// <summary>The fire, zoom and gunchange buttons' click events call switchgun.</summary>
    static void Tap(string name)
    {
        GameObject target = GameObject.Find(name);
        if (!target)
        {
            Console.WriteLine("nothing active named " + name);
            return;
        }
        Press(target);
        Input.release = true;
        Engine.Frame();
        switchgun click = GameObject.Find("switchgun")?.GetComponent<switchgun>();
        if (name == "fire") click.fire();
        if (name == "zoom") click.zoom();
        if (name == "gunchange") click.gunchange();
        Engine.Frame();
    }

    /// <summary>
    /// The press frame of a tap: the pointer goes over the object as the scene's camera (which
    /// looks down +z) sees it.
    /// </summary>
    public static void Press(GameObject target)
    {
        Vector3 offset = target.transform.position - Scenes.ui.transform.position;
        Input.mousePosition = new Vector3(offset.x, offset.y, 0);
        Input.press = true;
        Engine.Frame();
    }

    static void Show(string name)
    {
        GameObject o = Engine.objects.FirstOrDefault(g => g.name == name);
        if (o == null)
        {
            Console.WriteLine("no object named " + name);
            return;
        }
        string line = $"{name}: active {o.activeInHierarchy}, position {o.transform.position}, scale {o.transform.localScale}";
        if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) line += ", tint " + sprite.color;
        if (o.GetComponent<Renderer>() is Renderer renderer) line += ", tint " + renderer.materials[0].color;
        if (o.GetComponent<Animation>() is Animation animation) line += ", clip " + animation.playing;
        if (o.GetComponent<TextMesh>() is TextMesh text) line += ", text " + text.text;
        if (o.GetComponent<Camera>() is Camera camera) line += ", field of view " + camera.fieldOfView;
        Console.WriteLine(line);
    }
}
