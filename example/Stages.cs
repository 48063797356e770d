// The host's part: plain stand-in stages, registered under each stage prefab's path, with the
// objects, order and links that the scripts of play look up. Art and sound are blank placeholders;
// every object that the ball can touch has a BoxCollider2D.
using UnityEngine;

public static class Stages
{
    /// <summary>Stage_1 to Stage_100: only Stage_1 has the tutorial hand, as child 4.</summary>
    public static GameObject Stage(int number)
    {
        // Each Instantiate of the prefab reruns this builder, so every copy is a fresh tree and no
        // objects are shared between instances.
        GameObject stage = new GameObject("Stage_" + number);
        // Children go in Add order: ball 0, goal 1, whitehole 2, blackhole 3, then on stage 1 the
        // hand, which pushes arrow and every later child one index on.
        Ball(stage);
        Scenes.Solid(stage, "goal", 0f, -2f);
        // The whitehole has no collider, only the rotation script; the blackhole is solid, so the
        // ball can touch it.
        Scenes.Add(stage, "whitehole", -1.5f, 3f).AddComponent<rotation>();
        Scenes.Solid(stage, "blackhole", 1.5f, 3f).AddComponent<rotation>();
        if (number == 1)
        {
            GameObject hand = Scenes.Add(stage, "hand", 0.9f, -0.92f, -0.15f);
            hand tutorial = hand.AddComponent<hand>();
            tutorial._point = Scenes.Add(hand, "hand_point");
            tutorial._line = Scenes.Add(hand, "hand_line");
            tutorial._line.AddComponent<handpoint>();
        }
        GameObject arrow = Scenes.Solid(stage, "arrow", 2f, 0f);
        arrow.AddComponent<arrow>();
        // The arrow is turned 90 degrees about z.
        arrow.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 90f));
        GameObject block = Scenes.Solid(stage, "breakblock", -2f, 0f);
        block.AddComponent<breakblock>();
        // Four pieces come first and crack last, so crack is child 4 of the block.
        for (int i = 0; i < 4; i++)
        {
            GameObject piece = Scenes.Add(block, "breakpiece_" + i);
            piece.AddComponent<SpriteRenderer>();
            piece.AddComponent<breakpiece>();
        }
        Scenes.Add(block, "crack").AddComponent<SpriteRenderer>();
        GameObject bomb = Scenes.Solid(stage, "bomb", 0f, 1f);
        bomb blast = bomb.AddComponent<bomb>();
        blast._bomb = bomb.AddComponent<Animator>();
        blast._firststarttime = 1f;
        blast._restarttime = 2f;
        move mover = Scenes.Solid(stage, "mover", -2f, 2f).AddComponent<move>();
        mover.movestate = 1;
        mover.speed = 2f;
        mover.dis = 1f;
        // Only the spinner sets a rotation speed; the two holes keep whatever the rotation script
        // holds by default.
        Scenes.Solid(stage, "spinner", 2f, 2f).AddComponent<rotation>().speed = 2f;
        scale pulse = Scenes.Solid(stage, "pulser", 0f, 0f).AddComponent<scale>();
        pulse.speed = 1f;
        pulse.acc = 1f;
        GameObject ring = Scenes.Add(stage, "ring", 0f, -2f);
        ring.AddComponent<SpriteRenderer>();
        ring.AddComponent<ball_ring>();
        Scenes.Solid(stage, "boxcollider");
        return stage;
    }

    /// <summary>Stage_101: the credits, seven panels that the ball breaks; the last is "End".</summary>
    public static GameObject Ending()
    {
        GameObject stage = new GameObject("Stage_101");
        Ball(stage);
        GameObject credits = Scenes.Add(stage, "ending");
        Scenes.Add(stage, "whitehole", 0f, -3f).AddComponent<rotation>();
        // Seven words for seven panels; the seventh, END, is named End and the others panel_0 to
        // panel_5.
        string[] words = { "BALL", "HOLE", "SHOT", "STAR", "PAGE", "GOAL", "END" };
        for (int i = 0; i < words.Length; i++)
        {
            // All panels start at the same point, x 12 and z -0.3 under ending.
            GameObject panel = Scenes.Solid(credits, i == 6 ? "End" : "panel_" + i, 12f, 0f, -0.3f);
            panel.AddComponent<ending>();
            for (int k = 0; k < words[i].Length; k++)
            {
                // One object per letter, spaced 0.5 apart: BALL puts B at x 0 and its last L at x
                // 1.5.
                GameObject letter = Scenes.Add(panel, "letter_" + k, k * 0.5f);
                letter.AddComponent<TextMesh>().text = words[i].Substring(k, 1);
                letter.AddComponent<textbreak>();
            }
        }
        return stage;
    }

    private static void Ball(GameObject stage)
    {
        // The ball is always child 0 of its stage, starting at y -3 and z -0.3.
        GameObject ball = Scenes.Add(stage, "ball", 0f, -3f, -0.3f);
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<AudioSource>();
        ball ballscript = ball.AddComponent<ball>();
        // One blank clip is shared by all six sound fields.
        AudioClip blank = new AudioClip();
        ballscript.s_ballcol = blank;
        ballscript.s_breakblock = blank;
        ballscript.s_bomb = blank;
        ballscript.s_blackhole = blank;
        ballscript.s_speedup = blank;
        ballscript.s_goal = blank;
    }
}
