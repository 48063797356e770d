/*
 * Plays the in-game scene through the Driver helpers. Each test sets saved progress in PlayerPrefs
 * if it needs to and starts a stage with Play. It then feeds typed commands (wait, tap, hit, drag,
 * bump, back) and direct SendMessage calls, and checks positions, colours, texts and saved values.
 * Time moves only through wait commands, so each expected value is pinned to a set number of
 * seconds after the last step. Drag distances follow the stub screen of 720 by 1280 pixels and
 * orthographic half-height 5, so 128 pixels make one world unit.
 */
using GlobalMember;
using UnityEngine;
using Xunit;

public class PlayTests : Driver
{
    [Fact]
    public void LoadingAStageShowsItsNumberAndShotsAndFollowsItsPage()
    {
        PlayerPrefs.SetInt("stagenum", 45);
        Play();
        Assert.Equal("Stage_45(Clone)", Stage().name);
        Assert.Equal("45", Text("6_stagenum"));
        Assert.Equal("9", Text("7_remainshot"));
        // Pages hold twenty stages (the title tests find 61 in the first slot of page 3), so stage
        // 45 falls on page 2.
        Assert.Equal(2, Page);
        // Just after loading, the stage number is part way through fading: alpha below 1 but not
        // yet below 0. After 1.5 s more, both it and its backing have faded past 0.
        Assert.InRange(Get<TextMesh>("6_stagenum").color.a, 0f, 0.99f);
        Run("wait 1.5");
        Assert.True(Get<TextMesh>("6_stagenum").color.a < 0f);
        Assert.True(Get<TextMesh>("stagenum_bg").color.a < 0f);
    }

    [Fact]
    public void DraggingAimsAndReleasingShootsOppositeUntilNoShotsLeft()
    {
        Play();
        GameObject control = Find("4_ballcontrol");
        // Screen centre; with 1280 pixels spanning 10 world units, one unit is 128 pixels.
        Input.mousePosition = new Vector3(360f, 640f, 0f);
        control.SendMessage("OnMouseDown");
        // A pull 128 px to the right is 1 unit, half of the 2-unit maximum, so the bar reads 0.5
        // and the compass points the other way, 180 degrees.
        Input.mousePosition = new Vector3(488f, 640f, 0f);
        Run("wait 0.1");
        Assert.Equal(0.5f, Get<UnityEngine.UI.Image>("progress").fillAmount, 3);
        Assert.Equal(180f, At("compass").eulerAngles.z, 2);
        Assert.True(Find("main/2_ingame/point").activeSelf);
        Assert.True(Find("main/2_ingame/line").activeSelf);
        // Now 512 px down, 4 units, is clamped to the full 2 units: the bar fills to 1 and the aim
        // points straight up, 90 degrees.
        Input.mousePosition = new Vector3(360f, 128f, 0f);
        Run("wait 0.1");
        Assert.Equal(1f, Get<UnityEngine.UI.Image>("progress").fillAmount, 3);
        Assert.Equal(90f, At("compass").eulerAngles.z, 2);
        control.SendMessage("OnMouseUp");
        Assert.Equal(0f, Velocity().x, 3);
        // The expected speed is 22 times 0.98, the same factor the next test sees over each 0.02 s
        // wait.
        Assert.Equal(22f * 0.98f, Velocity().y, 3);
        Assert.False(Find("main/2_ingame/point").activeSelf);
        Assert.False(Find("main/2_ingame/line").activeSelf);
        // Stage 1 starts with 5 shots, so one shot leaves 4 in both the counter and its shadow.
        Assert.Equal("4", Text("7_remainshot"));
        Assert.Equal("4", Text("shadow"));
        Assert.Equal("1", Text("shotcount"));

        // Four more shots use up the rest; the control then turns off, so a sixth drag neither
        // shoots nor raises the count above 5.
        Shoot(4);
        Assert.Equal("0", Text("7_remainshot"));
        Assert.False(Get<ballcontrol>("4_ballcontrol").controlbool);
        Shoot();
        Assert.Equal("0", Text("7_remainshot"));
        Assert.Equal("5", Text("shotcount"));
    }

    [Fact]
    public void BallSlowsAndStopsAndOutOfShotsReloadsTheStage()
    {
        Play();
        Shoot();
        float before = Velocity().y;
        // One 0.02 s wait multiplies the speed by 0.98; three seconds later the ball is at rest.
        Run("wait 0.02");
        Assert.Equal(before * 0.98f, Velocity().y, 3);
        Run("wait 3");
        Assert.Equal(0f, Velocity().y);
        GameObject stage = Stage();
        // Shots 2 to 5 each leave the same stage in place. Only after the fifth shot comes to rest
        // is the stage replaced, with one clone in the map and the shots back at 5.
        for (int i = 0; i < 4; i++)
        {
            Assert.Same(stage, Stage());
            Shoot();
            Run("wait 3");
        }
        Assert.NotSame(stage, Stage());
        Assert.Equal(1, Find("map").transform.childCount);
        Assert.Equal("5", Text("7_remainshot"));
    }

    [Fact]
    public void ArrowBlackholeAndBreakblockActOnTheBall()
    {
        Play();
        // The arrow sends the resting ball straight up at between 6.5 and 7 units a second.
        Run("hit arrow");
        Assert.Equal(0f, Velocity().x, 3);
        Assert.InRange(Velocity().y, 6.5f, 7f);
        Run("hit blackhole");
        Assert.Equal(new Vector3(-1.5f, 3f, -0.3f), At("ball").localPosition);

        // Half a second after the hit the pieces have scattered and begun to fade; a second later
        // the block is hidden.
        Run("hit breakblock", "wait 0.5");
        Assert.NotEqual(0f, At("breakpiece_2").localPosition.x);
        Assert.True(Get<SpriteRenderer>("breakpiece_2").color.a < 1f);
        Run("wait 1");
        Assert.False(Find("breakblock").activeSelf);
    }

    [Fact]
    public void BombBlastsOnItsTimerAndReloadsTheStageOnlyInGame()
    {
        Title();
        // Bomb timeline after loading: no collider at 0.5 s, a 0.45 collider and the on state at
        // 1.1 s, none again at 1.4 s.
        Run("tap 1_play", "wait 0.5");
        Assert.Equal(0f, Get<BoxCollider2D>("bomb").size.x);
        Run("wait 0.6");
        Assert.Equal(0.45f, Get<BoxCollider2D>("bomb").size.x);
        Assert.Equal(1, Get<Animator>("bomb").GetInteger("onoff"));
        Run("wait 0.3");
        Assert.Equal(0f, Get<BoxCollider2D>("bomb").size.x);

        // Hitting the bomb in game swaps in a new stage clone; after back leaves the game, the
        // same hit leaves the stage alone.
        GameObject stage = Stage();
        Run("hit bomb");
        Assert.NotSame(stage, Stage());
        stage = Stage();
        Run("back", "hit bomb");
        Assert.Same(stage, Stage());
    }

    [Fact]
    public void BumpShowsARingAtTheBallAndShakesTheMainView()
    {
        Play();
        // Hitting the mover shakes the main view (scale 1.0085) for a single 0.02 s wait and shows
        // the first ring.
        Find("ball").SendMessage("OnCollisionEnter2D", new Collision2D(Find("mover")));
        Assert.Equal(1.0085f, At("main").localScale.x, 4);
        Assert.True(Find("rings_0").activeSelf);
        Assert.Equal(new Vector3(0f, -3f, -0.5f), At("rings_0").localPosition);
        Run("wait 0.02");
        Assert.Equal(1f, At("main").localScale.x);

        // The box collider gives a ring but no shake, using the next ring in turn; ring 0 is
        // hidden again by 1.5 s.
        Find("ball").SendMessage("OnCollisionEnter2D", new Collision2D(Find("boxcollider")));
        Assert.Equal(1f, At("main").localScale.x);
        Assert.True(Find("rings_1").activeSelf);
        Run("wait 1.5");
        Assert.False(Find("rings_0").activeSelf);
    }

    [Fact]
    public void MovingSpinningAndPulsingObjectsMove()
    {
        Play();
        float y = At("mover").localPosition.y;
        float spin = At("spinner").eulerAngles.z;
        float size = At("pulser").localScale.x;
        float black = At("blackhole").eulerAngles.z;
        float white = At("whitehole").eulerAngles.z;
        // In 0.1 s the spinner turns 12 degrees (120 a second) and the black hole 18. The white
        // hole turns 18 the other way, written as +342 because the stub wraps angles into 0 to
        // 360.
        Run("wait 0.1");
        Assert.NotEqual(y, At("mover").localPosition.y);
        Assert.Equal(spin + 12f, At("spinner").eulerAngles.z, 2);
        Assert.NotEqual(size, At("pulser").localScale.x);
        Assert.Equal((black + 18f) % 360f, At("blackhole").eulerAngles.z, 2);
        Assert.Equal((white + 342f) % 360f, At("whitehole").eulerAngles.z, 2);
    }

    [Fact]
    public void GoalShowsTheResultSavesItAndOpensTheNextStage()
    {
        Play();
        Shoot();
        Goal();
        // The ball ends up parented to the goal. One shot earns 3 stars, shown by star_2 moved to
        // z -0.1, and the clear count becomes 1.
        Assert.Same(Find("goal").transform, At("ball").parent);
        Assert.Equal(1, Global.balloonstate);
        Assert.True(At("1_result").localPosition.y < 0.01f);
        Assert.Equal(-0.1f, At("main/3_balloon/1_result/stars/star_2").localPosition.z);
        Assert.Equal(3, PlayerPrefs.GetInt("stagestar_1"));
        Assert.Equal(1, PlayerPrefs.GetInt("stageclearnum"));

        // Back in the list, stage 1 shows its third star and stage 2's lock sits at z 0.2, the
        // open place, so tapping it loads Stage_2.
        Run("tap main/3_balloon/1_result/1_stage", "wait 1");
        Assert.True(Find(Slot(1, "/stars/star_2")).activeSelf);
        Assert.Equal(0.2f, At(Slot(2, "/lock")).localPosition.z);
        Run("tap stage_2", "wait 1");
        Assert.Equal("Stage_2(Clone)", Stage().name);
    }

    [Fact]
    public void BackKeyWithTheResultOpenClosesItAndLeavesTheGame()
    {
        Play();
        Goal();
        Run("back", "wait 1");
        Assert.Equal(-1, Global.balloonstate);
        Assert.Equal(0, Global.gamestate);
        Assert.Equal(0f, At("main/0_main").localPosition.x);
    }

    [Fact]
    public void StarsFollowShotsUsedAndOnlyTheBestIsKept()
    {
        Play();
        // Two shots give 2 stars: star_1 shown at -0.1, star_2 left at 1.
        Shoot(2);
        Goal();
        Assert.Equal(-0.1f, At("main/3_balloon/1_result/stars/star_1").localPosition.z);
        Assert.Equal(1f, At("main/3_balloon/1_result/stars/star_2").localPosition.z);
        Assert.Equal(2, PlayerPrefs.GetInt("stagestar_1"));

        Run("tap 2_restart", "wait 0.1");
        // Three shots give 1 star but the saved 2 is kept; a one-shot clear then raises it to 3.
        Shoot(3);
        Goal();
        Assert.Equal(1f, At("main/3_balloon/1_result/stars/star_1").localPosition.z);
        Assert.Equal(2, PlayerPrefs.GetInt("stagestar_1"));

        Run("tap 2_restart", "wait 0.1");
        Shoot();
        Goal();
        Assert.Equal(3, PlayerPrefs.GetInt("stagestar_1"));
    }

    [Fact]
    public void ClearCountRisesOnlyForAStageNotClearedBefore()
    {
        // With 5 already counted, clearing stage 1 adds nothing; stage 6, the first beyond the
        // count, raises it to 6.
        PlayerPrefs.SetInt("stageclearnum", 5);
        Play();
        Goal();
        Assert.Equal(5, PlayerPrefs.GetInt("stageclearnum"));
        Run("tap main/3_balloon/1_result/1_stage", "wait 1", "tap stage_6", "wait 1");
        Goal();
        Assert.Equal(6, PlayerPrefs.GetInt("stageclearnum"));
    }

    [Fact]
    public void ResultButtonsReturnToTheListRestartAndGoToTheNextStage()
    {
        Play();
        Shoot();
        Goal();
        GameObject stage = Stage();
        // Restart closes the result, loads a fresh clone and resets the shots to 5.
        Run("tap 2_restart", "wait 1");
        Assert.Equal(-1, Global.balloonstate);
        Assert.NotSame(stage, Stage());
        Assert.Equal("5", Text("7_remainshot"));

        Goal();
        // Next stage saves stagenum 2 and loads Stage_2 with 6 shots.
        Run("tap 3_nextstage", "wait 1");
        Assert.Equal(2, PlayerPrefs.GetInt("stagenum"));
        Assert.Equal("Stage_2(Clone)", Stage().name);
        Assert.Equal("6", Text("7_remainshot"));

        Goal();
        // The list button leaves the game: state 1, the map emptied and the list slid to x 0.
        Run("tap main/3_balloon/1_result/1_stage", "wait 1");
        Assert.Equal(1, Global.gamestate);
        Assert.Equal(0, Find("map").transform.childCount);
        Assert.Equal(0f, At("main/1_stage").localPosition.x);
    }

    [Fact]
    public void NextStageAfterTheLastLoadsTheEnding()
    {
        // From stage 100, next loads Stage_101, the ending, on page 4, while the saved stage stays
        // 100.
        PlayerPrefs.SetInt("stagenum", 100);
        Play();
        Goal();
        Run("tap 3_nextstage", "wait 1");
        Assert.Equal("Stage_101(Clone)", Stage().name);
        Assert.Equal(100, PlayerPrefs.GetInt("stagenum"));
        Assert.Equal(4, Page);
    }

    [Fact]
    public void AnInterstitialShowsAtTheGoalAfterMoreThanSixLoads()
    {
        Play();
        // Play is the first load, so the first goal shows no ad. Six restarts bring the count to
        // 7; the next goal shows an ad and resets the count to 0.
        Assert.DoesNotContain("interstitial ad shown", Run("hit goal", "wait 3"));
        for (int i = 0; i < 6; i++)
        {
            Run("tap 2_restart", "wait 0.1");
        }
        Assert.Equal(7, Global.viewnum);
        Assert.Contains("interstitial ad shown", Run("hit goal", "wait 3"));
        Assert.Equal(0, Global.viewnum);
    }

    [Fact]
    public void TutorialHandRepeatsUntilAPressHidesIt()
    {
        Play();
        int presses = 0;
        bool shown = false;
        float left = 1f;
        // 480 waits of 0.02 s make 9.6 s. presses counts each time hand_point goes from hidden to
        // shown, and left keeps the hand's smallest x.
        for (int frame = 0; frame < 480; frame++)
        {
            Run("wait 0.02");
            presses += !shown && Find("hand_point").activeSelf ? 1 : 0;
            shown = Find("hand_point").activeSelf;
            left = System.Math.Min(left, At("hand").localPosition.x);
        }
        Assert.True(presses >= 2);
        Assert.True(left < -1f);
        // Even a short drag, 40 px or about 0.31 units, hides the hand.
        Run("drag 4_ballcontrol 360 640 360 600");
        Assert.False(Find("hand").activeSelf);
    }

    [Fact]
    public void EndingPanelsSlideInBreakAndReturnToTheTitle()
    {
        PlayerPrefs.SetInt("stagenum", 100);
        Play();
        Goal();
        // Two seconds after leaving stage 100, panel 0 is sliding in and panel 1 waits at x 12.
        // Each bump knocks a panel's second child out of place and starts the next panel.
        Run("tap 3_nextstage", "wait 2");
        Assert.InRange(At("panel_0").localPosition.x, 0f, 11.9f);
        Assert.Equal(12f, At("panel_1").localPosition.x);
        Vector3 letter = At("panel_0").GetChild(1).localPosition;
        Run("bump panel_0", "wait 0.5");
        Assert.NotEqual(letter, At("panel_0").GetChild(1).localPosition);
        Assert.InRange(At("panel_1").localPosition.x, 0f, 11.9f);
        // Once the remaining panels and End are bumped, the panels are gone, and 3 s later the
        // title is back.
        foreach (string panel in new[] { "panel_1", "panel_2", "panel_3", "panel_4", "panel_5", "End" })
        {
            Run("bump " + panel, "wait 0.5");
        }
        Assert.False(Find("panel_0").activeSelf);
        Run("wait 3");
        Assert.Equal(0, Global.gamestate);
        Assert.Equal(0f, At("main/0_main").localPosition.x);
    }

    [Fact]
    public void PlayColoursFollowThePage()
    {
        // Stage 41 loads page 2. Its play colours are 150, 255, 255 for the texts, pieces and
        // rings, and 125, 125, 255 for the aiming line and points.
        PlayerPrefs.SetInt("stagenum", 41);
        Play();
        Colour(150, 255, 255, Get<TextMesh>("stagenum_bg").color);
        Colour(150, 255, 255, Get<TextMesh>("shadow").color);
        Colour(150, 255, 255, Get<SpriteRenderer>("breakpiece_0").color);
        Colour(150, 255, 255, Get<SpriteRenderer>("ring").color);
        Input.mousePosition = new Vector3(360f, 640f, 0f);
        Find("4_ballcontrol").SendMessage("OnMouseDown");
        Run("wait 1");
        Colour(125, 125, 255, Get<SpriteRenderer>("main/2_ingame/line").color);
        Colour(125, 125, 255, Get<SpriteRenderer>("point_1").color);
        Run("bump mover");
        Colour(150, 255, 255, Get<SpriteRenderer>("ring_0").color);
    }
}
