/*
 * Plays the POOLVIEW scene through Player, built from command pieces for painting, sweeping,
 * carrying litter and scrubbing, played in that order because each finished job ticks and enables
 * the next tool. The facts check each tick and hand-on, that the water pipe needs all four jobs
 * before the pool fills, and that the full pool returns to SELECTION with levelselection still 0.
 */
using System.Text;
using UnityEngine;
using Xunit;

public class PoolTests
{
    static Player Pool()
    {
        return Player.Start("POOLVIEW", "wait 6.1");
    }

    /// <summary>
    /// Counts of 51 on each wall, 41 on each water patch and 51 on each dirt spot, each under one
    /// press of its tool.
    /// </summary>
    const string Paint = "down paintBrush\nmove brokenLeftWall 51\nmove brokenRightWall 51\nup\nwait 1.1\n";
    const string Sweep = "down sweeperBrush\nmove waterPatch1 41\nmove waterPatch2 41\nup\nwait 1.1\n";
    const string Foam = "down spunch\nmove poolDirt1 51\nmove poolDirt2 51\nup\nwait 3.2\n";

    static string Litter(params string[] pieces)
    {
        StringBuilder play = new StringBuilder();
        foreach (string piece in pieces)
        {
            // The hanger rests on a piece for 1 s, then carries it to the dust bin and lets go.
            play.Append("down dirtHanger\nmove " + piece + "\nwait 1\nmove dustBin\nup\nwait 1.1\n");
        }
        return play.ToString();
    }

    /// <summary>
    /// The trailing wait gives the fifth piece's tick time to appear.
    /// </summary>
    static readonly string AllLitter = Litter("newsPaper", "can", "bottle", "bag", "box") + "wait 1\n";

    [Fact]
    public void PaintingBothWallsTicksAndHandsOnToTheSweeper()
    {
        Player player = Pool();
        player.Do("down paintBrush\nmove brokenLeftWall 51\nwait 1.1");
        Assert.False(player.game.Find<ApplicatorListener>("sweeperBrush").enabled);
        player.Do("move brokenRightWall 51\nup\nwait 1.1");
        Assert.True(player.game.Find("paintBrushTick").activeSelf);
        Assert.True(player.game.Find<ApplicatorListener>("sweeperBrush").enabled);
    }

    [Fact]
    public void SweepingBothPatchesTicksAndHandsOnToTheDirtHanger()
    {
        Player player = Pool();
        player.Do(Paint + Sweep);
        Assert.True(player.game.Find("sweeperTick").activeSelf);
        Assert.True(player.game.Find<ApplicatorListener>("dirtHanger").enabled);
    }

    [Fact]
    public void CarryingAllFiveLitterToTheDustbinTicksAndHandsOnToTheSponge()
    {
        Player player = Pool();
        player.Do(Paint + Sweep + "down dirtHanger\nmove newsPaper\nwait 1");
        // Carrying the newspaper into the bin plays the collision sound exactly once.
        Assert.Single(player.Lines("move dustBin\nup\nwait 1.1"), "sound: collisionSound");
        player.Do(Litter("can", "bottle", "bag"));
        Assert.False(player.game.Find("dirtHangerTick").activeSelf);
        // After four pieces the tick is still off, and the binned bag is no longer active.
        Assert.False(player.game.Find("bag").activeSelf);
        player.Do(Litter("box") + "wait 1");
        Assert.True(player.game.Find("dirtHangerTick").activeSelf);
        Assert.True(player.game.Find<ApplicatorListener>("spunch").enabled);
    }

    [Fact]
    public void ScrubbingBothDirtSpotsTicks()
    {
        Player player = Pool();
        player.Do(Paint + Sweep + AllLitter + Foam);
        Assert.True(player.game.Find("foamTick").activeSelf);
    }

    [Fact]
    public void WaterPipeWaitsForTheFourJobsThenFillsThePool()
    {
        Player player = Pool();
        // Clicking the pipe before the four jobs are done brings no water.
        player.Do("click waterPipe\nwait 3");
        Assert.False(player.game.Find("waterLayer").activeSelf);
        player.Do(Paint + Sweep + AllLitter + Foam + "click waterPipe\nwait 6.5");
        Assert.True(player.game.Find("waterLayer").activeSelf);
        // Once the pool has filled, the water layer rests exactly on its end point.
        Assert.Equal(player.game.Find("waterLayerEndPoint").transform.position, player.game.Find("waterLayer").transform.position);
    }

    [Fact]
    public void FullPoolEndsTheLevelBackInSelection()
    {
        Player player = Pool();
        player.Do(Paint + Sweep + AllLitter + Foam + "click waterPipe\nwait 9.3\nclick highFive\nwait 0.6");
        Assert.Contains("scene loaded: SELECTION", player.Do("click congratulationButton\nwait 0.5"));
        Assert.Equal(0, PlayerPrefs.GetInt("levelselection"));
    }
}
