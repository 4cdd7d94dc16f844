/*
 * Plays the LIVINGROOM scene through Player. Floor, Wall and Sofa build the command scripts for
 * its three jobs from shared pieces (Woods, Brush, SofaToItsSeats). The facts check each job's
 * result and one rule inside each job, and that the three jobs together save progress 4 and open
 * the pool level.
 */
using System.Text;
using UnityEngine.UI;
using Xunit;

public class LivingRoomTests
{
    /// <summary>
    /// 7.7 s covers the intro. TheIntroBringsTheJobsByItself finds no floor button at 7.4 s and all
    /// three job buttons at 7.7 s.
    /// </summary>
    static Player LivingRoom()
    {
        return Player.Start("LIVINGROOM", "wait 7.7");
    }

    /// <summary>
    /// Each wood board is dropped onto its own place, with a wait after each drop.
    /// </summary>
    const string Woods = "down woodDrag1\nmove woodreplace1\nup\nwait 1.6\ndown woodDrag2\nmove woodreplace2\nup\nwait 4\n";

    static string Floor()
    {
        // Each glue gets a move with a count of 51. TubeFinishesOnlyWhenBothGluesAreFull shows
        // that 50 then 1 more on glue2 also finishes, so the counts add up across moves. The
        // hammer clicks are 1 s apart because HammerIgnoresATapWhileMovingToTheNextNail shows that
        // a click after 0.75 s does not count.
        return "click floorButton\nwait 9.4\ndown tube\nmove glue1 51\nmove glue2 51\nup\nwait 2.1\n" + Woods
            + Player.Repeat(4, "click hammer\nwait 1") + "wait 3";
    }

    static string Brush(string brush)
    {
        // Each brush sweeps wallcollider with a count of 167.
        // WallJobRepairsTheWallAndClearsTheMaskAtEachBrushsEnd sees strokes left after 160 and
        // none after 7 more and the release.
        return "down " + brush + "\nmove wallcollider 167\nup\nwait 3.5\n";
    }

    static string Wall()
    {
        // The drill is dragged onto leftwall and, 0.6 s later, onto rightwall. The three brushes
        // then follow in a fixed order.
        return "click wallButton\nwait 9.4\ndown drillMachine\nmove leftwall\nwait 0.6\nmove rightwall\nup\nwait 3.5\n"
            + Brush("gaugingTrowel") + Brush("greenBrush") + Brush("textureBrush");
    }

    static string SofaToItsSeats()
    {
        StringBuilder play = new StringBuilder("click sofaButton\nwait 8.4\n");
        foreach (string sofa in new[] { "LeftSofa", "RightSofa", "MiddleSofa" })
        {
            // The three sofa parts and then the wood all go onto the same sofacollider. The first
            // spring is then clicked and the wires are joined.
            play.Append("down " + sofa + "\nmove sofacollider\nup\n");
        }
        return play + "wait 1.1\ndown sofaWood\nmove sofacollider\nup\nwait 1.1\nclick sofaSprings[0]\nwait 0.6\n" + Player.JoinWires() + "wait 1.6\n";
    }

    static string Sofa()
    {
        StringBuilder play = new StringBuilder(SofaToItsSeats());
        foreach (string seat in new[] { "left", "middle", "right" })
        {
            // Each seat is dropped onto the place that bears its name in lower case, with 1.6 s
            // before the next.
            play.Append("down " + seat + "SofaSeat\nmove " + seat + "sofaseat\nup\nwait 1.6\n");
        }
        play.Append("wait 1\n");
        for (int i = 1; i <= 4; i++)
        {
            // Four textures go onto the patch, then the designed texture goes onto its patch, each
            // group followed by its OK button.
            play.Append("down texture" + i + "\nmove patchtexture\nup\n");
        }
        return play + "click textureOkButton\nwait 1.1\ndown designedTexture\nmove designedpatch\nup\nclick designedTextureOkButton\nwait 2.5";
    }

    [Fact]
    public void TheIntroBringsTheJobsByItself()
    {
        Player player = Player.Start("LIVINGROOM", "wait 7.4");
        Assert.False(player.game.Find("floorButton").activeSelf);
        player.Do("wait 0.3");
        foreach (string job in new[] { "floorButton", "wallButton", "sofaButton" })
        {
            Assert.True(player.game.Find<Button>(job).isActiveAndEnabled);
        }
    }

    [Fact]
    public void FloorJobReplacesTheFloorAndAsksForAnAd()
    {
        Player player = LivingRoom();
        Assert.Contains("ad: interstitial Mid", player.Finish(Floor()));
        Assert.False(player.game.Find("damagedFloor").activeSelf);
    }

    [Fact]
    public void TubeFinishesOnlyWhenBothGluesAreFull()
    {
        Player player = LivingRoom();
        // 51 on glue1 and only 50 on glue2 leave the tube enabled. The 51st touch on glue2
        // disables it.
        player.Do("click floorButton\nwait 9.4\ndown tube\nmove glue1 51\nmove glue2 50");
        Assert.True(player.game.Find<ApplicatorListener>("tube").enabled);
        player.Do("move glue2 1");
        Assert.False(player.game.Find<ApplicatorListener>("tube").enabled);
    }

    [Fact]
    public void HammerIgnoresATapWhileMovingToTheNextNail()
    {
        Player player = LivingRoom();
        // The second hammer click comes 0.75 s after the first. nails[0] gets its sprite and
        // nails[1] stays without one.
        player.Do("click floorButton\nwait 9.4\ndown tube\nmove glue1 51\nmove glue2 51\nup\nwait 2.1\n" + Woods + "click hammer\nwait 0.75\nclick hammer\nwait 1");
        Assert.Equal("nailSprite", player.game.Find<Image>("nails[0]").sprite?.name);
        Assert.Null(player.game.Find<Image>("nails[1]").sprite);
    }

    [Fact]
    public void WallJobRepairsTheWallAndClearsTheMaskAtEachBrushsEnd()
    {
        Player player = LivingRoom();
        MaskCamera masking = player.game.Find<MaskCamera>("masking");
        // The mask keeps strokes partway through the trowel. They are gone once the brush's count
        // reaches 167 and it is released.
        player.Do("click wallButton\nwait 9.4\ndown drillMachine\nmove leftwall\nwait 0.6\nmove rightwall\nup\nwait 3.5\ndown gaugingTrowel\nmove wallcollider 160");
        Assert.NotEmpty(masking.strokes);
        player.Do("move wallcollider 7\nup\nwait 3.5");
        Assert.Empty(masking.strokes);
        player.Finish(Brush("greenBrush") + Brush("textureBrush"));
        Assert.Equal("repairedWall", player.game.Find<Image>("damagedWall").sprite.name);
    }

    [Fact]
    public void SofaJobTakesAwayTheDamagedParts()
    {
        Player player = LivingRoom();
        player.Finish(Sofa());
        for (int i = 0; i < 5; i++)
        {
            Assert.False(player.game.Find("damagedSofaParts[" + i + "]").activeSelf);
        }
    }

    [Fact]
    public void TheWoodGoesAndTheLeftSeatLandsOnce()
    {
        Player player = LivingRoom();
        player.Do(SofaToItsSeats());
        // After the wood is placed, Find no longer returns an object for sofaWood.
        Assert.Null(player.game.Find("sofaWood"));
        Assert.Single(player.Lines("down leftSofaSeat\nmove leftsofaseat\nup\nwait 1.6"), "sound: collisionSound");
    }

    [Fact]
    public void ThreeJobsEndTheLevelAndOpenThePool()
    {
        Player player = LivingRoom();
        foreach (string job in new[] { Floor(), Wall(), Sofa() })
        {
            player.Finish(job);
        }
        // The three jobs together save progress 4, and buttons[4] opens POOLVIEW.
        player.EndLevel(4, "POOLVIEW");
    }
}
