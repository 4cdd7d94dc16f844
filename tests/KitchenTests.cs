/*
 * Plays the KITCHEN scene through Player. Rack, Freezer and Chair build command scripts, one
 * command a line, that carry each job to its well-done screen, and the facts check each job's
 * result, the order the game keeps inside a job, and that three finished jobs end the level. Each
 * fact starts from a fresh Player, and so from its own preferences file and a level with no
 * progress.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KitchenTests
{
    /// <summary>
    /// Turns on the light and waits 8 s. TheLightBringsTheCharacterAndThenTheJobs finds the job
    /// buttons up and clickable at 7.6 s, so every job button can be clicked after this.
    /// </summary>
    static Player Kitchen()
    {
        return Player.Start("KITCHEN", "click bulbLight\nwait 8");
    }

    static string Rack()
    {
        // The single cup object is dragged four times, once onto each of cup1 to cup4.
        // RackBringsTheBottlesOnlyAfterTheFourthCup shows that the bottles come only after the
        // fourth place.
        StringBuilder play = new StringBuilder("click rackButton\nwait 4\n");
        for (int i = 1; i <= 4; i++)
        {
            play.Append("down cup\nmove cup" + i + "\nup\n");
        }
        play.Append("wait 3\n");
        for (int i = 1; i <= 4; i++)
        {
            play.Append("down bottle\nmove bottle" + i + "\nup\n");
        }
        // Each window piece goes onto its place. The shower is then held down across drop1 to
        // drop5 and released only once.
        play.Append("wait 3\ndown Window1\nmove window1\nup\nwait 2\ndown Window2\nmove window2\nup\nwait 2\ndown shower\n");
        for (int i = 1; i <= 5; i++)
        {
            play.Append("move drop" + i + "\n");
        }
        // The duster's move carries a count of 51. The towel's 51 bubble moves are spelled out one
        // by one by Repeat, all under one press.
        play.Append("up\nwait 4\ndown duster\nmove window1 51\nup\nwait 4\ndown towel\n");
        // Adding a string to the StringBuilder calls its ToString, so the built text is joined to
        // the towel moves and the closing wait.
        return play + Player.Repeat(51, "move bubble") + "up\nwait 3";
    }

    static string Freezer()
    {
        // The door opens, and the Streamer is held down across the ice pieces, which are addressed
        // by index as children of iceParent.
        StringBuilder play = new StringBuilder("click freezerDoor\nwait 2.5\ndown Streamer\n");
        for (int piece = 0; piece < 3; piece++)
        {
            // Five touches each melt children 0 to 2, as
            // StreamerMeltsAPieceInFiveTouchesAndFinishesAtThreePieces checks. A single touch on
            // child 3 then ends the streamer.
            play.Append(Player.Repeat(5, "move iceParent.child" + piece));
        }
        play.Append("move iceParent.child3 1\nup\nwait 5\n");
        // The food goes back onto the three bowls and the melon before the door is clicked.
        // FreezerDoorClosesOnlyOnceTheFoodIsBack shows that clicks before that bring no well-done
        // screen.
        foreach (string place in new[] { "bowl1", "bowl2", "bowl3", "melon" })
        {
            play.Append("down freezeritem\nmove " + place + "\nup\n");
        }
        return play + "wait 1.2\nclick freezerDoor\nwait 2";
    }

    static string Chair()
    {
        // The original chair is clicked first, then Part1 to Part4 are each dropped onto
        // chairpart1 to chairpart4.
        StringBuilder play = new StringBuilder("click chairButton\nwait 2\nclick originalChair\nwait 0.5\n");
        for (int i = 1; i <= 4; i++)
        {
            play.Append("down Part" + i + "\nmove chairpart" + i + "\nup\n");
        }
        // The wood cutter goes onto the broken leg, followed by three axe clicks 3.2 s apart.
        // AxeTappedAfterTheThirdCutMovesTheLegOutOnce cuts this script just before the wait 3 that
        // comes next.
        play.Append("wait 3\ndown woodCutter\nmove brokenLeg\nup\nwait 1\n" + Player.Repeat(3, "click axeButton\nwait 3.2"));
        // The leg goes to the joining point, then the nail. HammerCannotBeDraggedBeforeTheNail
        // shows that the hammer must wait for the nail.
        play.Append("wait 3\ndown legPlaced\nmove joiningpoint\nup\nwait 2.5\ndown nail\nmove nailPlaced\nup\nwait 2.5\n");
        // Four hammer clicks 0.6 s apart, then 5 s for the well-done screen that Finish asserts.
        return play + "down hammer\nmove nailPlaced\nup\nwait 1\n" + Player.Repeat(4, "click hammer\nwait 0.6") + "wait 5";
    }

    [Fact]
    public void TheLightBringsTheCharacterAndThenTheJobs()
    {
        Player player = new Player("KITCHEN");
        // At 7 s the rack button is still inactive. The extra 0.6 s makes 7.6 s, when all three
        // job buttons must be both active and enabled.
        Assert.Contains("active False", player.Do("click bulbLight\nwait 7\nshow rackButton"));
        player.Do("wait 0.6");
        foreach (string job in new[] { "rackButton", "freezerButton", "chairButton" })
        {
            Assert.True(player.game.Find(job).activeSelf);
            Assert.True(player.game.Find<Button>(job).enabled);
        }
    }

    [Fact]
    public void RackJobShowsTheRepairedRackAndAsksForAnAd()
    {
        Player player = Kitchen();
        // Finish returns only what was written after the well-done OK and its 7 s wait, and the
        // mid-level interstitial request appears there.
        Assert.Contains("ad: interstitial Mid", player.Finish(Rack()));
        Assert.Contains("active True", player.Do("show repairedRack"));
        Assert.Contains("active False", player.Do("show damagedRack"));
    }

    [Fact]
    public void RackBringsTheBottlesOnlyAfterTheFourthCup()
    {
        Player player = Kitchen();
        // Passing the one cup over the first three places, three times over, must not bring the
        // bottles. Only the drop onto cup4 does.
        player.Do("click rackButton\nwait 4\n" + Player.Repeat(3, "down cup\nmove cup1\nmove cup2\nmove cup3\nup") + "wait 3");
        Assert.False(player.game.Find("bottleHand").activeSelf);
        player.Do("down cup\nmove cup4\nup\nwait 3");
        Assert.True(player.game.Find("bottleHand").activeSelf);
    }

    [Fact]
    public void CupDroppedOnAWrongPlaceGoesBack()
    {
        Player player = Kitchen();
        player.Do("click rackButton\nwait 4");
        GameObject cup = player.game.Find("cup");
        Vector3 start = cup.transform.position;
        // bottle1 belongs to a later step, so the cup stays active and returns to its start
        // position, and the bottle's image stays off.
        player.Do("down cup\nmove bottle1\nup");
        Assert.True(cup.activeSelf);
        Assert.Equal(start, cup.transform.position);
        Assert.False(player.game.Find<Image>("bottle1").enabled);
    }

    [Fact]
    public void FreezerJobTurnsTheIceOff()
    {
        Player player = Kitchen();
        player.Finish("click freezerButton\nwait 2\n" + Freezer());
        Assert.Contains("image off", player.Do("show ice"));
    }

    [Fact]
    public void FreezerDoorClosesOnlyOnceTheFoodIsBack()
    {
        Player player = Kitchen();
        // The door is clicked twice with no food put back. Its image stays disabled and no
        // well-done screen appears.
        player.Do("click freezerButton\nwait 2\nclick freezerDoor\nwait 1\nclick freezerDoor\nwait 3");
        Assert.False(player.game.Find<Image>("freezerDoor").enabled);
        Assert.False(player.game.Find("welldoneScreen").activeSelf);
    }

    [Fact]
    public void StreamerMeltsAPieceInFiveTouchesAndFinishesAtThreePieces()
    {
        Player player = Kitchen();
        // Four touches leave child0 active and start the dryer's looping sound.
        Assert.Contains("sound: dryerVoice (loop)", player.Do("click freezerButton\nwait 2\nclick freezerDoor\nwait 2.5\ndown Streamer\n" + Player.Repeat(4, "move iceParent.child0")));
        Assert.True(player.game.Find("iceParent.child0").activeSelf);
        // The fifth touch removes child0. Child1 then gets five touches and child2 gets three, and
        // the streamer stays enabled throughout.
        player.Do("move iceParent.child0\n" + Player.Repeat(5, "move iceParent.child1") + "move iceParent.child2 3");
        Assert.False(player.game.Find("iceParent.child0").activeSelf);
        Assert.True(player.game.Find<ApplicatorListener>("Streamer").enabled);
        // Four more touches on child2 and one on child3 stop the dryer sound and disable the
        // streamer.
        Assert.Contains("sound stopped: dryerVoice", player.Do(Player.Repeat(4, "move iceParent.child2") + "move iceParent.child3 1"));
        Assert.False(player.game.Find<ApplicatorListener>("Streamer").enabled);
    }

    [Fact]
    public void ChairJobRepairsTheChair()
    {
        Player player = Kitchen();
        player.Finish(Chair());
        string chair = player.Do("show damagedChair");
        Assert.Contains("active True", chair);
        Assert.Contains("sprite repairedChair", chair);
    }

    [Fact]
    public void AxeTappedAfterTheThirdCutMovesTheLegOutOnce()
    {
        Player player = Kitchen();
        string chair = Chair();
        // Keeps the chair script up to the end of the third cut, then taps the axe once more.
        // toolGoesSound must be written on exactly one line.
        string cuts = chair.Substring(0, chair.IndexOf("wait 3\ndown legPlaced"));
        string played = player.Do(cuts + "wait 0.1\nclick axeButton\nwait 3");
        Assert.Single(played.Split('\n'), line => line == "sound: toolGoesSound");
    }

    [Fact]
    public void HammerCannotBeDraggedBeforeTheNail()
    {
        Player player = Kitchen();
        player.Do("click chairButton\nwait 2\nclick originalChair\nwait 0.5");
        Vector3 start = player.game.Find("hammer").transform.position;
        // Before the nail is placed, dragging the hammer onto nailPlaced leaves it at its start
        // position, and its button stays disabled.
        player.Do("down hammer\nmove nailPlaced\nup\nwait 1");
        Assert.Equal(start, player.game.Find("hammer").transform.position);
        Assert.False(player.game.Find<Button>("hammer").enabled);
    }

    [Fact]
    public void ThreeJobsEndTheLevelAndOpenTheTvLounge()
    {
        Player player = Kitchen();
        player.Finish(Rack());
        player.Finish("click freezerButton\nwait 2\n" + Freezer());
        player.Finish(Chair());
        // Three finished jobs give progress 1, and buttons[1] in SELECTION then opens TVLOUNGE.
        player.EndLevel(1, "TVLOUNGE");
    }
}
