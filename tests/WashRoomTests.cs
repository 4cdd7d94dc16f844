/*
 * Drives the washroom level through Player with newline-separated touch scripts and checks what
 * the commode, basin and bath tub jobs leave behind. WashRoom starts the level with the towel
 * already hung. Besides whole jobs, the helpers return pieces (PipesThenNailTool, CapThenNailBack,
 * ShowerThenDuster) where a tool is left pressed. Tests stop between these pieces to inspect a
 * tool or image mid-job. The pieces must be joined in the order Basin and BathTub use, since one
 * piece's final down is released by the next piece's up.
 */
using System.Text;
using UnityEngine.UI;
using Xunit;

public class WashRoomTests
{
    static Player WashRoom()
    {
        return Player.Start("WASHROOM", "down washRoomTowel\nmove bathroomtowelplace\nup\nwait 8.6");
    }

    /// <summary>
    /// Clicks insects by index in the given order and keeps duplicates, so Kill(0, 0, 1, 2, 3)
    /// makes five clicks but touches only four distinct insects.
    /// </summary>
    static string Kill(params int[] insects)
    {
        StringBuilder play = new StringBuilder();
        foreach (int insect in insects)
        {
            play.Append("click insects[" + insect + "]\n");
        }
        return play.ToString();
    }

    static string Commode()
    {
        // After the insects, three gutterOpener clicks each wait 2.1 seconds; the duster and dirt
        // cleaner moves carry the counts 41 and 101.
        return "click commodeButton\nwait 2\nclick germsButton[0]\nwait 1\n" + Kill(0, 1, 2, 3, 4)
            + "wait 3\ndown duster\nmove comodeDirt 41\nup\nwait 4.5\ndown gutterOpener\nmove dirtyWater\nup\nwait 1\n"
            + Player.Repeat(3, "click gutterOpener\nwait 2.1") + "wait 4\ndown dirtCleaner\nmove coverDirt 101\nup\nwait 5";
    }

    /// <summary>
    /// Returns with the nail tool pressed but not released, so the caller must follow with nail
    /// moves and an up.
    /// </summary>
    static string PipesThenNailTool()
    {
        StringBuilder play = new StringBuilder("click basinButton\nwait 2\nclick brokenPipeButton\nwait 1.5\n");
        for (int i = 1; i <= 3; i++)
        {
            play.Append("down pipe" + i + "Piece\nmove pipe" + i + "\nup\n");
        }
        return play + "wait 3\nclick basinDirtButton\nwait 2\ndown nailTool\n";
    }

    /// <summary>
    /// Opens with the up that releases the nail tool and closes with it pressed again for the next
    /// run of nail moves.
    /// </summary>
    const string CapThenNailBack = "up\nwait 5\ndown cleanBasinCap\nmove baisnCapPosition\nup\nwait 1.5\ndown basinNail\nmove NailOriginalPoint\nup\nwait 1.5\ndown nailTool\n";

    static string Basin()
    {
        // Three nail moves before the cap and four after it, the counts
        // NailGrowsToTwoInThreeTouchesAndShrinksBelowOneInFour checks; the tap choice child1 is
        // expected to show Taps/Tap2.
        return PipesThenNailTool() + Player.Repeat(3, "move basinNail") + CapThenNailBack + Player.Repeat(4, "move basinNail")
            + "up\nwait 3.5\ndown duster\nmove basinDirt 41\nup\nwait 5\n"
            + "down newTap\nmove itemImage\nup\nwait 2.5\nclick ScrollContentItems.child1\nwait 1\nclick oKButton\nwait 2";
    }

    /// <summary>
    /// Leaves the duster pressed after one move over tubCollider with the given count; BathTub
    /// passes 41, and TheDusterFadesEveryDropAlike passes 20 to stop partway.
    /// </summary>
    static string ShowerThenDuster(int rubs)
    {
        StringBuilder play = new StringBuilder("click bathTubButton\nwait 3\ndown shower\n");
        for (int i = 1; i <= 5; i++)
        {
            play.Append("move tubDrop" + i + "\n");
        }
        return play + "up\nwait 4\ndown duster\nmove tubCollider " + rubs + "\n";
    }

    static string BathTub()
    {
        StringBuilder play = new StringBuilder(ShowerThenDuster(41));
        play.Append("up\nwait 4\ndown towel\n" + Player.Repeat(41, "move bubble"));
        // Four drill moves over the tub crack, each followed by a 0.6 second wait, before the
        // crack pieces are placed.
        play.Append("up\nwait 4\nclick brokenTubLayer\nwait 2.2\ndown drillMachine\n" + Player.Repeat(4, "move tubcrack\nwait 0.6") + "up\nwait 1\n");
        for (int i = 1; i <= 4; i++)
        {
            // Crack pieces 1 to 4 are each dragged onto the crack with the same number.
            play.Append("down crack" + i + "Piece\nmove crack" + i + "\nup\n");
        }
        return play + "wait 5";
    }

    [Fact]
    public void TheTowelOnItsHangerBringsTheJobs()
    {
        Player player = WashRoom();
        foreach (string job in new[] { "commodeButton", "basinButton", "bathTubButton" })
        {
            Assert.True(player.game.Find<Button>(job).isActiveAndEnabled);
        }
    }

    [Fact]
    public void CommodeJobCleansTheCommode()
    {
        Player player = WashRoom();
        player.Finish(Commode());
        Assert.Equal("cleanComode", player.game.Find<Image>("dirtyComode").sprite.name);
    }

    [Fact]
    public void KillingTheSameInsectTwiceCountsOnce()
    {
        Player player = WashRoom();
        // Insect 0 is clicked twice, so only four insects are killed and the germ stays with the
        // duster still hidden; killing insect 4 then clears the germ and shows the duster.
        player.Do("click commodeButton\nwait 2\nclick germsButton[0]\nwait 1\n" + Kill(0, 0, 1, 2, 3) + "wait 2");
        Assert.True(player.game.Find("germs[0]").activeSelf);
        Assert.False(player.game.Find("duster").activeSelf);
        player.Do(Kill(4) + "wait 2");
        Assert.False(player.game.Find("germs[0]").activeSelf);
        Assert.True(player.game.Find("duster").activeSelf);
    }

    [Fact]
    public void BasinJobCleansTheBasinAndFitsTheChosenTap()
    {
        Player player = WashRoom();
        player.Finish(Basin());
        Assert.Equal("cleanBasin", player.game.Find<Image>("dirtyBasin").sprite.name);
        Assert.Equal("Taps/Tap2", player.game.Find<Image>("mainTap").sprite.name);
    }

    [Fact]
    public void NailGrowsToTwoInThreeTouchesAndShrinksBelowOneInFour()
    {
        Player player = WashRoom();
        player.Do(PipesThenNailTool() + Player.Repeat(2, "move basinNail"));
        Assert.True(player.game.Find<ApplicatorListener>("nailTool").enabled);
        // The third move ends the growing phase; after the cap step, three moves still leave the
        // tool enabled, and the fourth disables it with the nail's x scale at most 1.
        player.Do("move basinNail\n" + CapThenNailBack + Player.Repeat(3, "move basinNail"));
        Assert.True(player.game.Find<ApplicatorListener>("nailTool").enabled);
        player.Do("move basinNail");
        Assert.False(player.game.Find<ApplicatorListener>("nailTool").enabled);
        Assert.True(player.game.Find("basinNail").transform.localScale.x <= 1);
    }

    [Fact]
    public void BathTubJobRemovesTheDustAndTheCracksAndAsksForAnAd()
    {
        Player player = WashRoom();
        Assert.Contains("ad: interstitial Mid", player.Finish(BathTub()));
        Assert.False(player.game.Find("mainDustLayer").activeSelf);
        Assert.False(player.game.Find("mainBrokenLayer").activeSelf);
    }

    [Fact]
    public void TheDusterFadesEveryDropAlike()
    {
        Player player = WashRoom();
        player.Do(ShowerThenDuster(20));
        // After a partial 20-count duster move, drops 4 and 5 must have alpha values within 0.01
        // of each other.
        Assert.Equal(player.game.Find<Image>("tubDrop4").color.a, player.game.Find<Image>("tubDrop5").color.a, 0.01f);
    }

    [Fact]
    public void ThreeJobsEndTheLevelAndOpenTheLivingRoom()
    {
        Player player = WashRoom();
        // The three jobs run in this order, each finished before the next, before the level end is
        // checked.
        foreach (string job in new[] { Commode(), Basin(), BathTub() })
        {
            player.Finish(job);
        }
        player.EndLevel(3, "LIVINGROOM");
    }
}
