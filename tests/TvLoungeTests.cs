/*
 * Plays scripted touch sequences through Player against the TV lounge level, then checks which
 * objects are active, which sprites are shown and what Finish returns. Each script is a
 * newline-separated string of down, move, up, click and wait commands. The static helpers build
 * the script for one job, so tests can play a whole job, part of one, or all four in turn.
 * TvLounge starts the level past the picture step, so each job test begins with the job buttons
 * available.
 */
using System.Text;
using UnityEngine.UI;
using Xunit;

public class TvLoungeTests
{
    /// <summary>
    /// Hangs the picture first, the step that ThePictureOnTheWallBringsTheJobs shows must come
    /// before any job button becomes active.
    /// </summary>
    static Player TvLounge()
    {
        return Player.Start("TVLOUNGE", "down picture\nmove pictureplace\nup\nwait 10.6");
    }

    /// <summary>Shower on the five drops, duster on the target, towel on every bubble.</summary>
    static string Wash(string drop, string target)
    {
        StringBuilder play = new StringBuilder("down shower\n");
        // Drop names are numbered 1 to 5, so Wash("tvDrop", "tvScreen") moves over tvDrop1 through
        // tvDrop5 in that order.
        for (int i = 1; i <= 5; i++)
        {
            play.Append("move " + drop + i + "\n");
        }
        // The duster move over the target carries the count 41, the same number of times the towel
        // then moves over the bubbles.
        play.Append("up\nwait 4\ndown duster\nmove " + target + " 41\nup\nwait 4\ndown towel\n");
        return play + Player.Repeat(41, "move bubble") + "up\nwait 4";
    }

    /// <summary>
    /// The decoration is the index of the scroll item clicked;
    /// AquariumJobPutsTheChosenDecorationInTheTank expects child2 to show Aquarium/Item3, one above
    /// the index.
    /// </summary>
    static string Aquarium(int decoration)
    {
        return "click aquariumButton\nwait 9\n" + Wash("drop", "aquarium")
            + "\ndown waterBottle\nmove bottleplace\nup\nwait 1.6\nclick tap\nwait 9.3\ndown waterBottle\nmove aquariumUpperPart\nup\nwait 9.8\n"
            + "click ScrollContentItems.child" + decoration + "\nwait 1\nclick oKButton\nwait 2";
    }

    /// <summary>
    /// Ends with the dust remover still held over the plant and not released, so callers append
    /// further moves and the up themselves.
    /// </summary>
    static string DustRemoved()
    {
        return "click fanButton\nwait 9\ndown dustRemover\n" + Player.Repeat(5, "move dust1") + Player.Repeat(5, "move dust2") + "move plant";
    }

    static string Fan()
    {
        // The wash comes between the wood step and the switch; SwitchButtonWaitsForTheFanToBeDry
        // shows that skipping it leaves the wire popup closed.
        return DustRemoved() + "\nmove wood\nup\nwait 3.5\n" + Wash("fanDrop", "fanWing")
            + "\nclick switchButton\n" + Player.JoinWires() + "wait 2.5\ndown whiteSwitch\nmove whiteSwitchPlace\nup\nwait 2";
    }

    static string Tv()
    {
        return "click tvButton\nwait 9\ndown tvWires\nmove brokenWires\nup\nwait 0.5\n" + Player.JoinWires() + "wait 5\n"
            + Wash("tvDrop", "tvScreen") + "\nwait 0.5\nclick tvRemoteButton\nwait 6";
    }

    /// <summary>
    /// The range is inclusive at both ends, so GuitarParts(1, 4) drags parts 1 to 4 and leaves the
    /// fifth for a later call.
    /// </summary>
    static string GuitarParts(int first, int last)
    {
        StringBuilder play = new StringBuilder();
        for (int i = first; i <= last; i++)
        {
            play.Append("down Part" + i + "\nmove guitarpart" + i + "\nup\n");
        }
        return play.ToString();
    }

    static string Guitar()
    {
        return "click guitarButton\nwait 8\n" + GuitarParts(1, 5) + Player.JoinWires() + "wait 2";
    }

    [Fact]
    public void ThePictureOnTheWallBringsTheJobs()
    {
        Player player = new Player("TVLOUNGE");
        player.Do("wait 12");
        // Twelve seconds without the picture step still leave the TV job button inactive.
        Assert.False(player.game.Find("tvButton").activeSelf);
        player.Do("down picture\nmove pictureplace\nup\nwait 10.6");
        foreach (string job in new[] { "aquariumButton", "fanButton", "tvButton", "guitarButton" })
        {
            Assert.True(player.game.Find<Button>(job).isActiveAndEnabled);
        }
    }

    [Fact]
    public void AquariumJobPutsTheChosenDecorationInTheTank()
    {
        Player player = TvLounge();
        player.Finish(Aquarium(2));
        Assert.Equal("Aquarium/Item3", player.game.Find<Image>("itemImage").sprite.name);
        Assert.True(player.game.Find("aquariumRepaired").activeSelf);
        Assert.False(player.game.Find("mainAquarium").activeSelf);
    }

    [Fact]
    public void FanJobShowsTheRepairedFanAndAsksForAnAd()
    {
        Player player = TvLounge();
        // Finish returns text, and the test looks in it for the mid-level interstitial ad request.
        Assert.Contains("ad: interstitial Mid", player.Finish(Fan()));
        Assert.True(player.game.Find("repairedFan").activeSelf);
        Assert.False(player.game.Find("damagedFan").activeSelf);
    }

    [Fact]
    public void DustRemoverFinishesOnlyOnceTheWoodIsBlownAway()
    {
        Player player = TvLounge();
        player.Do(DustRemoved());
        // The dust is gone after DustRemoved, yet the remover stays enabled until it is also moved
        // over the wood.
        Assert.False(player.game.Find("dust2").activeSelf);
        Assert.True(player.game.Find<ApplicatorListener>("dustRemover").enabled);
        player.Do("move wood");
        Assert.False(player.game.Find<ApplicatorListener>("dustRemover").enabled);
    }

    [Fact]
    public void SwitchButtonWaitsForTheFanToBeDry()
    {
        Player player = TvLounge();
        // Same steps as Fan up to the wood but without the wash, so clicking the switch after one
        // second must not open the wire popup.
        player.Do(DustRemoved() + "\nmove wood\nup\nwait 3.5\nclick switchButton\nwait 1");
        Assert.False(player.game.Find("wireJoiningPopup").activeSelf);
    }

    [Fact]
    public void TvJobSwitchesTheTvOn()
    {
        Player player = TvLounge();
        player.Finish(Tv());
        Assert.True(player.game.Find("mainWoofieText").activeSelf);
        Assert.False(player.game.Find("tvMainBlackScreen").activeSelf);
    }

    [Fact]
    public void RemoteWaitsForItsButton()
    {
        Player player = TvLounge();
        // Clicks the remote without the wire and wash steps of Tv, so the screen stays black and
        // no well-done screen appears.
        player.Do("click tvButton\nwait 9\nclick tvRemoteButton\nwait 5");
        Assert.True(player.game.Find("blackScreen1").activeSelf);
        Assert.False(player.game.Find("welldoneScreen").activeSelf);
    }

    [Fact]
    public void GuitarJobRepairsTheGuitarAndItsStringsWaitForTheFifthPart()
    {
        Player player = TvLounge();
        // Only four of the five parts are placed, so the final guitar must still be hidden.
        player.Do("click guitarButton\nwait 8\n" + GuitarParts(1, 4));
        Assert.False(player.game.Find("finalGuitar").activeSelf);
        player.Finish(GuitarParts(5, 5) + Player.JoinWires() + "wait 2");
        Assert.Equal("repairedGuitar", player.game.Find<Image>("damagedGuitar").sprite.name);
    }

    [Fact]
    public void FourJobsEndTheLevelAndOpenTheWashroom()
    {
        Player player = TvLounge();
        // Aquarium(0) picks the first decoration; each job is finished before the next one starts.
        foreach (string job in new[] { Aquarium(0), Fan(), Tv(), Guitar() })
        {
            player.Finish(job);
        }
        player.EndLevel(2, "WASHROOM");
    }
}
