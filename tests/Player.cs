// Plays the game through the host as a player would, with its own player-preferences file,
// and keeps what the game wrote.
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Player
{
    readonly StringWriter output = new StringWriter();
    public readonly string prefsFile;
    public readonly Game game;
    int seen;

    public Player(string scene, string prefsFile = null)
    {
        this.prefsFile = prefsFile ?? Path.Combine(Path.GetTempPath(), "hotel-repair-test-" + Guid.NewGuid() + ".txt");
        game = new Game(output, this.prefsFile);
        game.Load(scene);
    }

    /// <summary>Runs the commands, one a line, and returns what the game wrote since the last call.</summary>
    public string Do(string commands)
    {
        foreach (string line in commands.Split('\n'))
        {
            game.Run(line.Trim());
        }
        Assert.Equal(0, UnityEngine.Engine.errors);
        string written = output.ToString().Substring(seen);
        seen += written.Length;
        return written;
    }

    public string[] Lines(string commands)
    {
        return Do(commands).Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToArray();
    }
}
