// Plays the game through the host as a player would, with its own player-preferences file,
// and keeps what the game wrote.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each instance gets its own preferences file, and saved progress is read through the static
/// PlayerPrefs. Engine.errors is also static. This is why the assembly turns off parallel test
/// runs.
/// </summary>
public sealed class Player
{
    readonly StringWriter output = new StringWriter();
    public readonly string prefsFile;
    public readonly Game game;
    int seen;

    public Player(string scene, string prefsFile = null)
    {
        // A new Guid per player keeps one test's saved progress out of another's, unless a file is
        // passed in to share it.
        this.prefsFile = prefsFile ?? Path.Combine(Path.GetTempPath(), "hotel-repair-test-" + Guid.NewGuid() + ".txt");
        game = new Game(output, this.prefsFile);
        game.Load(scene);
    }

    /// <summary>Loads the scene and plays the commands that start it.</summary>
    public static Player Start(string scene, string commands)
    {
        Player player = new Player(scene);
        player.Do(commands);
        return player;
    }

    /// <summary>Runs the commands, one a line, and returns what the game wrote since the last call.</summary>
    public string Do(string commands)
    {
        // A trailing "\n" yields one empty command after Trim, and that empty string still goes to
        // Run.
        foreach (string line in commands.Split('\n'))
        {
            game.Run(line.Trim());
        }
        // Errors are checked after every batch, so a test fails at the batch that raised one.
        Assert.Equal(0, UnityEngine.Engine.errors);
        // Only the new text is returned. For example, with 120 characters written and seen at 100,
        // this returns the last 20 and seen becomes 120.
        string written = output.ToString().Substring(seen);
        seen += written.Length;
        return written;
    }

    /// <summary>Plays a job to its well-done screen, then its OK and the 7 s until the room shows it done.</summary>
    public string Finish(string job)
    {
        Do(job);
        Assert.True(game.Find("welldoneScreen").activeSelf);
        return Do("click weldoneOkButton\nwait 7");
    }

    /// <summary>The high five and the congratulation button: SELECTION, with the progress saved and the next level open.</summary>
    public void EndLevel(int progress, string nextScene)
    {
        Do("wait 1.1\nclick highFive\nwait 1");
        Assert.Contains("scene loaded: SELECTION", Do("click congratulationButton\nwait 1"));
        Assert.Equal(progress, UnityEngine.PlayerPrefs.GetInt("levelselection"));
        // The level button index equals the saved progress, so EndLevel(2, ...) clicks buttons[2].
        Assert.Contains("scene loaded: " + nextScene, Do("click buttons[" + progress + "]\nwait 2"));
    }

    /// <summary>Joins the green, yellow and purple wires, each end onto its twin.</summary>
    public static string JoinWires()
    {
        StringBuilder play = new StringBuilder();
        foreach (string colour in new[] { "green", "yellow", "purple" })
        {
            play.Append("down " + colour + "wire\nmove " + colour + "wire\nup\n");
        }
        return play.ToString();
    }

    /// <summary>The commands, the given number of times over.</summary>
    public static string Repeat(int times, string commands)
    {
        // Repeat(3, "a") gives "a\na\na\n". Every copy ends in a newline, so it joins directly
        // onto the next commands.
        return string.Concat(Enumerable.Repeat(commands + "\n", times));
    }

    public string[] Lines(string commands)
    {
        // Blank lines are dropped and each line is trimmed, so callers can match whole lines.
        return Do(commands).Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToArray();
    }
}
