// The host's part: the scenes and the stage prefabs that the scripts load, with the names, child
// order and inspector links that the scripts look up, and no more. Art and sound are blank
// placeholders: no sprites are drawn and no clips are heard.
using System.Linq;
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        // The logo scene is a single root carrying the logo script.
        Engine.AddScene("0_logo", () => new GameObject("logo").AddComponent<logo>());
        Engine.AddScene("1_main", () => Main());
        for (int i = 1; i <= 100; i++)
        {
            // A for loop's variable is shared by every lambda made in it, so this copy gives each
            // prefab builder its own stage number; without it every builder would see 101.
            int number = i;
            Engine.AddPrefab("Prefabs/stage/Stage_" + number, () => Stages.Stage(number));
        }
        // The ending stage has its own builder, registered as a method group, right after the
        // hundred numbered stages.
        Engine.AddPrefab("Prefabs/stage/Stage_101", Stages.Ending);
    }

    internal static GameObject Add(GameObject parent, string name, float x = 0f, float y = 0f, float z = 0f)
    {
        GameObject gameObject = new GameObject(name);
        // Parenting happens before the position is set, so x, y and z are always local to the
        // parent; with no parent the object stays a scene root.
        gameObject.transform.parent = parent?.transform;
        gameObject.transform.localPosition = new Vector3(x, y, z);
        return gameObject;
    }

    /// <summary>A sprite that the ball can touch.</summary>
    internal static GameObject Solid(GameObject parent, string name, float x = 0f, float y = 0f, float z = 0f)
    {
        GameObject solid = Add(parent, name, x, y, z);
        solid.AddComponent<SpriteRenderer>();
        solid.AddComponent<BoxCollider2D>();
        return solid;
    }

    /// <summary>A button that shrinks while pressed (unless it sizes itself) and clicks.</summary>
    private static GameObject Button(GameObject parent, string name, bool shrinks = true)
    {
        GameObject button = Solid(parent, name);
        button.AddComponent<AudioSource>();
        // Buttons passed false skip UIbuttonmove and keep their size when pressed; they still get
        // UIbuttonsound.
        if (shrinks)
        {
            button.AddComponent<UIbuttonmove>();
        }
        button.AddComponent<UIbuttonsound>();
        return button;
    }

    private static GameObject Text(GameObject parent, string name)
    {
        GameObject text = Add(parent, name);
        text.AddComponent<TextMesh>();
        return text;
    }

    private static void Main()
    {
        // The order of the Add calls under main sets its child order: 0_main, 1_stage, 2_ingame
        // and 3_balloon come first, matching their number prefixes, then the helper objects.
        GameObject main = Add(null, "main");
        GameObject title = Add(main, "0_main");
        GameObject list = Add(main, "1_stage");
        GameObject ingame = Add(main, "2_ingame");
        GameObject balloons = Add(main, "3_balloon");
        // Only the three screens get Gamestate; the balloon holder does not, its pop-ups carry
        // Balloonstate instead.
        foreach (GameObject screen in new[] { title, list, ingame })
        {
            screen.AddComponent<Gamestate>();
        }
        Add(main, "GM").AddComponent<GM>();
        Add(main, "screen").AddComponent<screen>();
        GameObject music = Add(main, "music");
        music.AddComponent<AudioSource>();
        music.AddComponent<bs>();
        GameObject background = Add(main, "background");
        background.AddComponent<SpriteRenderer>();
        background.AddComponent<color_background>();
        GameObject pattern = Add(main, "pattern");
        pattern.AddComponent<SpriteRenderer>();
        // UIpattern gets ten blank sprites, a new one for each index 0 to 9.
        pattern.AddComponent<UIpattern>().pattern = Enumerable.Range(0, 10).Select(i => new Sprite()).ToArray();
        GameObject tinted = Add(main, "title");
        tinted.AddComponent<SpriteRenderer>();
        tinted.AddComponent<color_object>();
        Text(main, "title_text").AddComponent<color_text>();

        // 2_ingame: children 1, 4, 6, 7 and 8 are looked up by index.
        Add(ingame, "compass");
        GameObject map = Add(ingame, "map");
        GameObject progress = Add(ingame, "progress");
        progress.AddComponent<UnityEngine.UI.Image>();
        progress.AddComponent<progress>();
        GameObject point = Add(ingame, "point");
        foreach (string name in new[] { "point_0", "point_1" })
        {
            GameObject pulse = Add(point, name);
            pulse.AddComponent<SpriteRenderer>();
            pulse.AddComponent<point>();
        }
        GameObject control = Solid(ingame, "4_ballcontrol");
        ballcontrol ballcontrol = control.AddComponent<ballcontrol>();
        GameObject line = Add(ingame, "line");
        line.AddComponent<SpriteRenderer>();
        line.AddComponent<line>();
        // The line starts inactive, so when the scene's build ends its scripts get no Awake or
        // OnEnable; those run when it is first activated.
        line.SetActive(false);
        GameObject stagenum = Text(ingame, "6_stagenum");
        stagenum.AddComponent<UIstagenum>();
        // stagenum_bg is a child of 6_stagenum and carries the same script.
        Text(stagenum, "stagenum_bg").AddComponent<UIstagenum>();
        GameObject remain = Text(ingame, "7_remainshot");
        UIremainshot remainshot = remain.AddComponent<UIremainshot>();
        Text(remain, "shadow").AddComponent<shotcountshadow>();
        GameObject rings = Add(ingame, "8_ring");
        rings.AddComponent<ringcontrol>();
        // Five groups of three rings give fifteen ring objects, all under 8_ring in index order.
        for (int i = 0; i < 5; i++)
        {
            GameObject group = Add(rings, "rings_" + i);
            foreach (string name in new[] { "ring_0", "ring_1", "ring_2" })
            {
                GameObject ring = Add(group, name);
                ring.AddComponent<SpriteRenderer>();
                ring.AddComponent<col_ring>();
            }
        }
        GameObject shotcount = Text(ingame, "shotcount");
        shotcount.AddComponent<UIshotcount>();
        Button(ingame, "back").AddComponent<back>();

        // 3_balloon: the pop-ups, parked above the screen.
        GameObject option = Popup(balloons, "0_option");
        GameObject result = Popup(balloons, "1_result");
        GameObject exit = Popup(balloons, "2_exit");
        GameObject share = Popup(balloons, "3_share");
        foreach (string name in new[] { "1_note", "2_bgm" })
        {
            // The two sound toggles pass false, so they do not shrink when pressed.
            Button(option, name, false).AddComponent<soundonoff>();
        }
        GameObject stars = Add(result, "stars");
        UIresultstar resultstar = stars.AddComponent<UIresultstar>();
        for (int i = 0; i < 3; i++)
        {
            Solid(stars, "star_" + i, 0f, 0f, 1f);
        }
        foreach (string name in new[] { "1_no", "2_yes" })
        {
            Button(exit, name).AddComponent<quit>();
        }
        foreach (string name in new[] { "1_facebook", "2_twitter", "3_instagram" })
        {
            Button(share, name).AddComponent<share>();
        }

        // 1_stage: twenty slots, each with its number, three stars and the lock cover.
        GameObject slots = Add(list, "stage");
        // Each slot's children come in a fixed order: num at 0, stars at 1, lock at 2.
        for (int i = 1; i <= 20; i++)
        {
            GameObject slot = Button(slots, "stage_" + i);
            slot.AddComponent<stage>().Map = map;
            Text(slot, "num").AddComponent<Stagenum>();
            GameObject slotstars = Add(slot, "stars");
            for (int k = 0; k < 3; k++)
            {
                Solid(slotstars, "star_" + k);
            }
            Solid(slot, "lock");
        }
        foreach (string name in new[] { "3_left", "4_right" })
        {
            // Both arrows and the five big_change buttons share the one slots transform, so they
            // act on the same twenty slots.
            Button(list, name).AddComponent<side>().stage = slots.transform;
        }
        foreach (string name in new[] { "0_big1", "1_big2", "2_big3", "3_big4", "4_big5" })
        {
            Button(list, name).AddComponent<big_change>().stage = slots.transform;
        }
        Button(list, "back").AddComponent<back>();

        // 0_main: the title buttons.
        foreach (string name in new[] { "1_play", "2_stageicon", "3_good", "4_share", "5_option" })
        {
            // All five title buttons carry the same gamemain script with identical map and slots
            // links; only the object's name tells them apart, as with the result buttons below.
            gamemain button = Button(title, name).AddComponent<gamemain>();
            button._map = map;
            button.stage = slots.transform;
        }
        foreach (string name in new[] { "1_stage", "2_restart", "3_nextstage" })
        {
            resultbutton button = Button(result, name).AddComponent<resultbutton>();
            button._map = map;
            button._stage = slots.transform;
        }

        // The scene is built inside Engine.Build, which holds back every Awake until the whole
        // tree exists, so the links set below, after the scripts were added, are already in place
        // when those scripts wake.
        Mapmanager mapmanager = map.AddComponent<Mapmanager>();
        mapmanager._stagenum = stagenum;
        mapmanager._shot = remain;
        mapmanager._result = result;
        // The compass is taken as child 0 of 2_ingame rather than from a variable, so it must stay
        // the first child.
        ballcontrol._compass = ingame.transform.GetChild(0).gameObject;
        ballcontrol._progress = progress;
        ballcontrol._shot = remain;
        ballcontrol._point = point;
        ballcontrol._line = line;
        // The remaining-shot script links to the shot counter text, the result stars and the ball
        // control object, all built above.
        remainshot._shotcount = shotcount;
        remainshot._star = stars;
        remainshot._ballcontrol = control;
    }

    private static GameObject Popup(GameObject parent, string name)
    {
        // Every pop-up starts at local y 8 and z -1 and carries Balloonstate; option, result, exit
        // and share are made in that order, children 0 to 3 of 3_balloon.
        GameObject popup = Add(parent, name, 0f, 8f, -1f);
        popup.AddComponent<Balloonstate>();
        return popup;
    }
}
