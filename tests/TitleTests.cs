/*
 * Checks the title screen, stage list, pop-ups and options through the Driver helpers, from the
 * logo at start to quitting. Each test starts the game with Title, which waits out the logo, then
 * taps buttons, presses back and waits set times. It reads slide positions, Global state values,
 * colours and saved PlayerPrefs. As the asserted values pair them, balloonstate is -1 with no
 * pop-up, 0 with options, 1 with the result, 2 with exit and 3 with share; gamestate is 0 on the
 * title, 1 on the list and 2 in game.
 */
using GlobalMember;
using UnityEngine;
using Xunit;

public class TitleTests : Driver
{
    [Fact]
    public void LogoStaysTwoSecondsThenMainLoadsWithSavedProgress()
    {
        // The logo stays 2 s: still there at 1.9 s, replaced by main by 2.1 s. With nothing saved,
        // the current stage is set to 1.
        Game.Start();
        Run("wait 1.9");
        Assert.NotNull(Find("logo"));
        Assert.Null(Find("main"));
        Run("wait 0.2");
        Assert.Null(Find("logo"));
        Assert.NotNull(Find("main"));
        Assert.Equal(1, PlayerPrefs.GetInt("stagenum"));

        // Saved stage 45 is kept and shown on page 2, whose fifth slot is 45, so that page starts
        // at 41.
        PlayerPrefs.SetInt("stagenum", 45);
        PlayerPrefs.SetInt("stageclearnum", 44);
        Title();
        Assert.Equal(45, PlayerPrefs.GetInt("stagenum"));
        Assert.Equal(2, Page);
        Run("tap 2_stageicon");
        Assert.Equal("45", Text(Slot(5, "/num")));
    }

    [Fact]
    public void TitleButtonsSlideTheListAndPopUpsAndOpenTheStore()
    {
        Title();
        Assert.Equal(0f, At("main/0_main").localPosition.x);
        // The list slides in to x 0 while the title moves out to -15.
        Run("tap 2_stageicon", "wait 1");
        Assert.Equal(1, Global.gamestate);
        Assert.Equal(0f, At("main/1_stage").localPosition.x);
        Assert.Equal(-15f, At("main/0_main").localPosition.x);

        Run("tap main/1_stage/back", "wait 1");
        // 3_good opens the store page, which the stub's OpenURL prints.
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Run("tap 3_good"));
        Run("tap 4_share", "wait 1");
        Assert.Equal(3, Global.balloonstate);
        Assert.Equal(0f, At("3_share").localPosition.y);
        // Back closes the share pop-up, which returns to y 8, and the options pop-up then drops to
        // 0.
        Run("back", "tap 5_option", "wait 1");
        Assert.Equal(0, Global.balloonstate);
        Assert.True(At("0_option").localPosition.y < 0.01f);
        Assert.Equal(8f, At("3_share").localPosition.y);
    }

    [Fact]
    public void BackKeyOpensExitClosesAPopUpAndReturnsToTitle()
    {
        Title();
        // Back on the title opens the exit pop-up; back again closes it, raising it above 7.5.
        Run("back", "wait 1");
        Assert.Equal(2, Global.balloonstate);
        Assert.True(At("2_exit").localPosition.y < 0.01f);
        Run("back", "wait 1");
        Assert.Equal(-1, Global.balloonstate);
        Assert.True(At("2_exit").localPosition.y > 7.5f);
        // Opening and closing 0.1 s apart leaves the pop-up at 7.49, hardly moved from the top.
        Run("back", "wait 0.1", "back", "wait 0.1");
        Assert.Equal(7.49f, At("2_exit").localPosition.y, 2);

        // A back 0.2 s into the list's slide catches the title mid-way, at -11.5; the extra second
        // lets it settle.
        Run("tap 2_stageicon", "wait 0.1", "back", "wait 0.1");
        Assert.Equal(-11.5f, At("main/0_main").localPosition.x, 2);
        Run("wait 1");

        // Back from the list or from a game returns to state 0, parking the list and the game view
        // at x 20.
        Run("tap 2_stageicon", "wait 1", "back", "wait 1");
        Assert.Equal(0, Global.gamestate);
        Assert.Equal(20f, At("main/1_stage").localPosition.x);

        Run("tap 1_play", "wait 1", "back", "wait 1");
        Assert.Equal(0, Global.gamestate);
        Assert.Equal(0f, At("main/0_main").localPosition.x);
        Assert.Equal(20f, At("main/2_ingame").localPosition.x);
    }

    [Fact]
    public void StageListShowsPagesLocksAndStarsAndOpensAnOpenSlot()
    {
        // With 21 cleared, stages up to 22 are open: a lock at z 0.2 means open and -0.2 locked.
        // Stage 22's two saved stars light star_0 and star_1; stage 21 has none saved and lights
        // none.
        PlayerPrefs.SetInt("stageclearnum", 21);
        PlayerPrefs.SetInt("stagestar_22", 2);
        Title();
        Run("tap 2_stageicon", "wait 1");
        Assert.Equal("20", Text(Slot(20, "/num")));
        Assert.Equal(0.2f, At(Slot(20, "/lock")).localPosition.z);

        Run("tap 4_right");
        Assert.Equal("22", Text(Slot(2, "/num")));
        Assert.Equal(0.2f, At(Slot(2, "/lock")).localPosition.z);
        Assert.Equal(-0.2f, At(Slot(3, "/lock")).localPosition.z);
        Assert.True(Find(Slot(2, "/stars/star_1")).activeSelf);
        Assert.False(Find(Slot(2, "/stars/star_2")).activeSelf);
        Assert.False(Find(Slot(1, "/stars/star_0")).activeSelf);
        // Tapping locked stage 23 leaves the list open.
        Run("tap stage_3");
        Assert.Equal(1, Global.gamestate);

        // Paging stops at 0 and at 4, the last page, whose slot 20 is 100; 3_big4 jumps to page 3,
        // which starts at 61.
        Run("tap 3_left", "tap 3_left");
        Assert.Equal(0, Page);
        Run("tap 4_right", "tap 4_right", "tap 4_right", "tap 4_right", "tap 4_right");
        Assert.Equal(4, Page);
        Assert.Equal("100", Text(Slot(20, "/num")));
        Run("tap 3_big4");
        Assert.Equal(3, Page);
        Assert.Equal("61", Text(Slot(1, "/num")));

        // 1_big2 goes to page 1, where slot 2 is stage 22; tapping it saves and plays it, state 2.
        Run("tap 1_big2", "tap stage_2");
        Assert.Equal(22, PlayerPrefs.GetInt("stagenum"));
        Assert.Equal(2, Global.gamestate);
    }

    [Fact]
    public void OptionsTurnEffectSoundsAndMusicOffAndOn()
    {
        Title();
        // 1_note turns effect sounds off, so the button plays nothing, and shows this as scale 0.8
        // and grey 51; a second tap restores both.
        Run("tap 5_option", "wait 1", "tap 1_note", "tap 3_good");
        Assert.False(Global.esbool);
        Assert.Equal(0, Get<AudioSource>("3_good").playCount);
        Assert.Equal(0.8f, At("1_note").localScale.x);
        Colour(51, 51, 51, Get<SpriteRenderer>("1_note").color);
        Run("tap 1_note", "tap 3_good");
        Assert.True(Global.esbool);
        Assert.Equal(1, Get<AudioSource>("3_good").playCount);
        Assert.Equal(1f, At("1_note").localScale.x);

        // 2_bgm mutes and restores the music in the same way.
        Run("tap 2_bgm");
        Assert.Equal(0f, Get<AudioSource>("music").volume);
        Assert.Equal(0.8f, At("2_bgm").localScale.x);
        Run("tap 2_bgm");
        Assert.Equal(1f, Get<AudioSource>("music").volume);
        Colour(255, 255, 255, Get<SpriteRenderer>("2_bgm").color);
    }

    [Fact]
    public void ShareButtonsOpenTheirUrls()
    {
        Title();
        string output = Run("tap 4_share", "wait 1", "tap 1_facebook", "tap 2_twitter", "tap 3_instagram");
        // Carriage returns are stripped so the check holds with either line ending.
        Assert.Equal(
            "OpenURL https://www.facebook.com/?app_id=YOUR_FACEBOOK_APP_ID\n"
            + "OpenURL http://twitter.com/intent/tweet?text=&lang=kor\n"
            + "OpenURL http://instagram.com\n",
            output.Replace("\r", ""));
        // EscapeURL writes a space as + and & as %26.
        Assert.Equal("a+b%26c", WWW.EscapeURL("a b&c"));
    }

    [Fact]
    public void ExitPopUpNoClosesAndYesEndsTheProgram()
    {
        Title();
        // No closes the exit pop-up without quitting; yes sets Game.Quit.
        Run("back", "wait 1", "tap 1_no");
        Assert.Equal(-1, Global.balloonstate);
        Assert.False(Game.Quit);
        Run("back", "wait 1", "tap 2_yes");
        Assert.True(Game.Quit);
    }

    [Fact]
    public void ThemeColoursFollowThePage()
    {
        Title();
        // Page 0 has no pattern sprite. Page 1 sets new colours and one of the eight patterns;
        // IndexOf gives -1, failing the range check, if the sprite is not among them.
        Colour(200, 255, 90, Get<SpriteRenderer>("background").color);
        Assert.Null(Get<SpriteRenderer>("pattern").sprite);
        Run("tap 2_stageicon", "tap 4_right", "wait 0.1");
        Colour(245, 255, 100, Get<SpriteRenderer>("background").color);
        Colour(145, 145, 255, Get<SpriteRenderer>("title").color);
        Colour(245, 255, 100, Get<TextMesh>("title_text").color);
        int pattern = System.Array.IndexOf(Get<UIpattern>("pattern").pattern, Get<SpriteRenderer>("pattern").sprite);
        Assert.InRange(pattern, 0, 7);
    }

    [Fact]
    public void ButtonsShrinkWhilePressedAndClick()
    {
        Title();
        GameObject button = Find("2_stageicon");
        // Pressing a button shrinks it to 0.8 and plays its sound once; release restores full
        // size.
        button.SendMessage("OnMouseDown");
        Assert.Equal(0.8f, button.transform.localScale.x);
        Assert.Equal(1, button.GetComponent<AudioSource>().playCount);
        button.SendMessage("OnMouseUp");
        Assert.Equal(1f, button.transform.localScale.x);
    }
}
