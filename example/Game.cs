// The host's part: starts the game on the engine stand-in, runs frames (60 a second) and reads
// typed commands, one a line, until the input ends or the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
    private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    static Game()
    {
        // Subscribing in the static constructor means a quit raised by any script sets Quit, which
        // ends both the read loop in Main and any Frames run still in progress.
        Application.quitting += () => Quit = true;
    }

    public static bool Quit { get; private set; }

    public static void Main()
    {
        Start();
        string line;
        // Stops at the end of input, where ReadLine gives null, or once Quit is set; blank lines
        // reach Run and are ignored there.
        while (!Quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>Registers the scenes and stage prefabs and loads the logo scene.</summary>
    public static void Start()
    {
        // Clearing Quit first lets Start run again after a quit; scenes and prefabs are registered
        // by name into dictionaries, so registering twice replaces them rather than adding copies.
        Quit = false;
        Engine.Reset();
        Scenes.Register();
        Engine.Load("0_logo");
    }

    public static void Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // Every command except wait treats its second word as an object name for GameObject.Find,
        // so a slash path or the first object so named works; a name that finds nothing stops the
        // command with a message, and a lone word such as show leaves target null.
        GameObject target = words.Length > 1 && words[0] != "wait" ? GameObject.Find(words[1]) : null;
        if (words.Length > 1 && words[0] != "wait" && target == null)
        {
            Console.Error.WriteLine("no object " + words[1]);
            return;
        }
        switch (words[0])
        {
            case "wait":
                // Seconds become frames at 60 a second and are rounded: wait 0.5 gives 30 frames,
                // and wait 0.01 gives 0.6, rounded to 1.
                Frames((int)Math.Round(double.Parse(words[1], Invariant) * 60));
                break;
            case "tap":
                // Press and release both go out before any frame runs, then one frame lets the
                // scripts react.
                target.SendMessage("OnMouseDown");
                target.SendMessage("OnMouseUp");
                Frames(1);
                break;
            case "back":
                Input.PressKey(KeyCode.Escape);
                Frames(1);
                break;
            case "show":
                foreach (GameObject root in target != null ? new[] { target } : Engine.Roots.ToArray())
                {
                    Show(root.transform, 0);
                }
                break;
            case "drag":
                // Words two to five are the start x and y and the end x and y; the pointer sits at
                // the start for the press, then moves in ten equal steps, one frame each, so a
                // drag from 0 0 to 10 0 moves it 1 per frame and ends at 10 0 before the release.
                float[] at = words.Skip(2).Select(word => float.Parse(word, Invariant)).ToArray();
                Input.mousePosition = new Vector3(at[0], at[1], 0f);
                target.SendMessage("OnMouseDown");
                for (int i = 1; i <= 10; i++)
                {
                    Input.mousePosition = new Vector3(at[0] + (at[2] - at[0]) * i / 10f, at[1] + (at[3] - at[1]) * i / 10f, 0f);
                    Frames(1);
                }
                target.SendMessage("OnMouseUp");
                Frames(1);
                break;
            case "hit":
                // The contact goes to the first object named ball and carries the target's
                // Collider2D; bump below sends a Collision2D that holds the target instead.
                GameObject.Find("ball").SendMessage("OnTriggerEnter2D", target.GetComponent<Collider2D>());
                Frames(1);
                break;
            case "bump":
                GameObject.Find("ball").SendMessage("OnCollisionEnter2D", new Collision2D(target));
                Frames(1);
                break;
            default:
                Console.Error.WriteLine("unknown command " + words[0]);
                break;
        }
    }

    private static void Frames(int count)
    {
        // Checked before every frame, so a quit during a long wait ends the run at once.
        for (int i = 0; i < count && !Quit; i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>A line an object: name, off, position, scale, rotation z, and what it shows.</summary>
    private static void Show(Transform t, int depth)
    {
        // Indents two spaces per depth; off marks only an object whose own flag is false, so a
        // child hidden by an inactive parent still shows without it.
        string line = new string(' ', depth * 2) + t.name + (t.gameObject.activeSelf ? "" : " off") + " " + t.localPosition
            + " scale " + t.localScale + " rot " + t.eulerAngles.z.ToString("F2", Invariant);
        TextMesh text = t.GetComponent<TextMesh>();
        SpriteRenderer sprite = t.GetComponent<SpriteRenderer>();
        AudioSource audio = t.GetComponent<AudioSource>();
        Rigidbody2D body = t.GetComponent<Rigidbody2D>();
        // Each part is added only when that component exists, always in this order: text with its
        // colour, sprite colour, volume, velocity.
        line += text != null ? " text \"" + text.text + "\" " + text.color : "";
        line += sprite != null ? " color " + sprite.color : "";
        line += audio != null ? " volume " + audio.volume.ToString("F2", Invariant) : "";
        line += body != null ? " velocity " + body.velocity : "";
        Console.WriteLine(line);
        for (int i = 0; i < t.childCount; i++)
        {
            Show(t.GetChild(i), depth + 1);
        }
    }
}
