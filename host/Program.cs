// The start: dotnet run --project host [-- SCENE]. Loads MAIN (or the scene named), then reads
// the player's actions from standard input, one a line (see README.md).
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        string scene = args.Length > 0 ? args[0] : "MAIN";
        if (!Game.IsScene(scene))
        {
            Console.Error.WriteLine("no scene " + scene + "; the scenes: MAIN SELECTION KITCHEN TVLOUNGE WASHROOM LIVINGROOM POOLVIEW");
            return 1;
        }
        Game game = new Game(Console.Out);
        game.Load(scene);
        string line;
        while ((line = Console.ReadLine()) != null && game.Run(line))
        {
        }
        return 0;
    }
}
