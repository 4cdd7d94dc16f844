/*
 * Checks the MAIN menu and the SELECTION screen through Player. It covers the intro, the links,
 * the quit popup and the play button, the character chosen on each visit, level buttons that open
 * from the levelselection preference, the zoom started by a job or level button in several scenes,
 * and how a bad command is reported. Several facts build a first Player only to get its
 * preferences file, write progress with PlayerPrefs.SetInt, and start a second Player on that same
 * file, so the game starts from the stored progress.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainAndSelectionTests
{
    [Fact]
    public void MainMenuPlaysIntoSelectionAndOpensItsLinks()
    {
        Player player = new Player("MAIN");
        // The screen view is written during the 4 s intro. The play button then loads SELECTION,
        // while PlayButtonWaitsForTheIntro finds no load when it is clicked after 1 s.
        Assert.Contains("screen view: Main Menu", player.Do("wait 4"));
        Assert.Contains("open URL: https://play.google.com/store/apps/developer?id=Zalneno%20Games&hl=en", player.Do("click moreInfoButton"));
        Assert.Contains("open URL: http://woofiegames.blogspot.com/", player.Do("click privacyPolicyButton"));
        Assert.Contains("scene loaded: SELECTION", player.Do("click playButton\nwait 1"));
    }

    [Fact]
    public void PlayButtonWaitsForTheIntro()
    {
        Player player = new Player("MAIN");
        Assert.DoesNotContain("scene loaded: SELECTION", player.Do("wait 1\nclick playButton\nwait 1"));
    }

    [Fact]
    public void EscapeAsksToQuitAndTheQuitPopupAnswers()
    {
        Player player = new Player("MAIN");
        // Escape after the intro requests the quit interstitial and grows the popup to full scale.
        // No shrinks it to zero and nothing quits; Yes makes quit the last line written and sets
        // game.quit.
        Assert.Contains("ad: interstitial Quit", player.Do("wait 4\nkey escape\nwait 1"));
        Assert.Contains("scale (1, 1, 1)", player.Do("show quitPopup"));
        Assert.Contains("scale (0, 0, 0)", player.Do("click quitNoButton\nshow quitPopup"));
        Assert.DoesNotContain("quit", player.Do("wait 1"));
        Assert.Equal("quit", player.Lines("key escape\nwait 1\nclick quitYesButton").Last());
        Assert.True(player.game.quit);
    }

    [Fact]
    public void WhatThePlayerCantSeeTakesNoClick()
    {
        Player main = new Player("MAIN");
        // The quit button is clicked while the popup is hidden, so nothing quits.
        Assert.DoesNotContain("quit", main.Do("click quitYesButton\nwait 1"));
        Assert.False(main.game.quit);

        // Only the OK buttons of WASHROOM's jobs are clicked, with no work done. This brings no
        // well-done screen, no return to SELECTION, and levelselection stays 0.
        Player washRoom = Player.Start("WASHROOM", Player.Repeat(3, "click ScrollContentItems.child0\nwait 1\nclick oKButton\nwait 3\nclick weldoneOkButton\nwait 8"));
        Assert.False(washRoom.game.Find("welldoneScreen").activeSelf);
        Assert.DoesNotContain("scene loaded: SELECTION", washRoom.Do("click highFive\nwait 3\nclick congratulationButton\nwait 1"));
        Assert.Equal(0, PlayerPrefs.GetInt("levelselection"));
    }

    [Fact]
    public void SelectionDressesANewCharacterAndOpensOnlyTheKitchen()
    {
        Player player = new Player("SELECTION");
        // Set before the first frame, so the screen must pick a character other than 2 and dress
        // body with Characters/Body followed by the new number.
        GameManager.instance.lastCharacter = 2;
        player.Do("wait 1");
        Assert.NotEqual(2, GameManager.instance.lastCharacter);
        string body = "Characters/Body" + GameManager.instance.lastCharacter;
        Assert.Contains("sprite " + body, player.Do("show body"));
        Assert.Equal(body, GameManager.instance.selectedBody.getInGameImageName());
        // With no progress saved, buttons[1] loads nothing. buttons[0] loads KITCHEN between 1.4 s
        // and 1.6 s after its click.
        Assert.DoesNotContain("scene loaded", player.Do("click buttons[1]\nwait 2"));
        Assert.DoesNotContain("scene loaded", player.Do("click buttons[0]\nwait 1.4"));
        Assert.Contains("scene loaded: KITCHEN", player.Do("wait 0.2"));
    }

    [Fact]
    public void ALevelButtonLocksTheOthersWhileItZooms()
    {
        string prefs = new Player("MAIN").prefsFile;
        PlayerPrefs.SetInt("levelselection", 1);
        Player player = new Player("SELECTION", prefs);
        // Clicks on buttons[1] and buttons[0] while the first zoom runs add no second click sound
        // and do not stop KITCHEN from loading.
        string[] played = player.Lines("wait 1\nclick buttons[0]\nwait 0.5\nclick buttons[1]\nclick buttons[0]\nwait 1.5");
        Assert.Single(played, "sound: buttonClickSound");
        Assert.Contains("scene loaded: KITCHEN", played);
    }

    [Theory]
    [InlineData("SELECTION", "wait 1", "buttons[0]", "0.9", 1.4f)]
    [InlineData("WASHROOM", "down washRoomTowel\nmove bathroomtowelplace\nup\nwait 8.6", "commodeButton", "0.9", 1.7f)]
    [InlineData("LIVINGROOM", "wait 7.7", "floorButton", "0.9", 1.7f)]
    [InlineData("TVLOUNGE", "down picture\nmove pictureplace\nup\nwait 10.6", "fanButton", "0.6", 1.7f)]
    public void AZoomScalesForAsLongAsItMoves(string scene, string start, string button, string pastHalfTheZoom, float scale)
    {
        // The wait is chosen to fall inside the zoom. The background's x scale must be above 1.1
        // and at least 0.1 under the scale given for the scene, so it is still growing.
        Player player = Player.Start(scene, start + "\nclick " + button + "\nwait " + pastHalfTheZoom);
        Assert.InRange(player.game.Find("mainBackGround").transform.localScale.x, 1.1f, scale - 0.1f);
    }

    [Fact]
    public void AnActionWithABadNumberIsReportedAndThePlayGoesOn()
    {
        Player player = new Player("MAIN");
        // wait 4s is reported as an unknown command. Do's check that Engine.errors stays 0 shows
        // that no exception was logged, and the later commands still play.
        Assert.Contains("unknown command: wait 4s", player.Do("wait 4s\nmove playButton x"));
        Assert.Contains("scene loaded: SELECTION", player.Do("wait 4\nclick playButton\nwait 1"));
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(1, 2)]
    [InlineData(2, 3)]
    [InlineData(3, 4)]
    [InlineData(4, 5)]
    public void ProgressOpensTheLevelsUpToIt(int progress, int open)
    {
        string prefs = new Player("MAIN").prefsFile;
        PlayerPrefs.SetInt("levelselection", progress);
        Player player = new Player("SELECTION", prefs);
        player.Do("wait 1");
        for (int i = 0; i < 5; i++)
        {
            // Progress p enables buttons 0 to p and shows the lock on the rest: with progress 2,
            // buttons 0 to 2 are open and locks 3 and 4 are active.
            Assert.Equal(i < open, player.game.Find<Button>("buttons[" + i + "]").enabled);
            Assert.Equal(i >= open, player.game.Find("buttonlock[" + i + "]").activeSelf);
        }
    }

    [Fact]
    public void ProgressSurvivesARestart()
    {
        Player first = new Player("SELECTION");
        PlayerPrefs.SetInt("levelselection", 2);
        // buttons[2] opens WASHROOM only because the stored progress 2 is read back from the first
        // Player's file.
        Player again = new Player("SELECTION", first.prefsFile);
        Assert.Contains("scene loaded: WASHROOM", again.Do("wait 1\nclick buttons[2]\nwait 2"));
    }

    [Fact]
    public void TheCharacterNeverRepeats()
    {
        Player player = new Player("MAIN");
        // SELECTION is reloaded twenty times, and each visit must pick a character from 1 to 4
        // that differs from the one before.
        for (int i = 0; i < 20; i++)
        {
            int last = GameManager.instance.lastCharacter;
            player.game.Load("SELECTION");
            player.Do("wait 0.3");
            Assert.NotEqual(last, GameManager.instance.lastCharacter);
            Assert.InRange(GameManager.instance.lastCharacter, 1, 4);
        }
    }
}
