using System;
using System.IO;
using GlobalMember;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's own scenes with its typed commands, each test from empty PlayerPrefs.</summary>
public abstract class Driver
{
    protected Driver()
    {
        PlayerPrefs.DeleteAll();
    }

    /// <summary>Runs the commands and returns what they printed; no script may throw.</summary>
    protected static string Run(params string[] commands)
    {
        StringWriter output = new StringWriter();
        StringWriter errors = new StringWriter();
        TextWriter console = Console.Out;
        TextWriter error = Console.Error;
        Console.SetOut(output);
        Console.SetError(errors);
        try
        {
            foreach (string command in commands)
            {
                Game.Run(command);
            }
        }
        finally
        {
            Console.SetOut(console);
            Console.SetError(error);
        }
        Assert.Equal("", errors.ToString());
        return output.ToString();
    }

    /// <summary>Starts the game and waits for the title.</summary>
    protected static void Title()
    {
        Game.Start();
        Run("wait 3");
    }

    /// <summary>Starts the game and loads the saved stage from the title.</summary>
    protected static void Play()
    {
        Title();
        Run("tap 1_play", "wait 1");
    }

    protected static GameObject Find(string path)
    {
        return GameObject.Find(path);
    }

    protected static T Get<T>(string path)
    {
        return Find(path).GetComponent<T>();
    }

    protected static Transform At(string path)
    {
        return Find(path).transform;
    }

    protected static string Text(string path)
    {
        return Get<TextMesh>(path).text;
    }

    /// <summary>The path of a slot of the stage list.</summary>
    protected static string Slot(int slot, string child = "")
    {
        return "main/1_stage/stage/stage_" + slot + child;
    }

    protected static GameObject Stage()
    {
        return Find("map").transform.GetChild(0).gameObject;
    }

    protected static Vector2 Velocity()
    {
        return Get<Rigidbody2D>("ball").velocity;
    }

    /// <summary>Aims and shoots straight up with a full 2-unit drag.</summary>
    protected static void Shoot(int shots = 1)
    {
        for (int i = 0; i < shots; i++)
        {
            Run("drag 4_ballcontrol 360 640 360 384");
        }
    }

    /// <summary>The ball enters the hole and the result pop-up comes down.</summary>
    protected static void Goal()
    {
        Run("hit goal", "wait 3");
    }

    protected static void Colour(float r, float g, float b, Color color)
    {
        Assert.Equal(r / 255f, color.r, 2);
        Assert.Equal(g / 255f, color.g, 2);
        Assert.Equal(b / 255f, color.b, 2);
    }

    protected static int Page
    {
        get { return Global.colornum; }
    }
}
