using System;
using System.IO;

// The start: loads level 0 as the engine does on launch, then plays the commands read from
// standard input (wait, tap, drag, key, send, show) until the input ends or the game quits.
// Saved data (PlayerPrefs, screenshots) go to the folder given as the first argument, or save/
// beside the program.
public static class Program
{
    public static void Main(string[] args)
    {
        string data = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "save");
        new Host(data, Console.Out).Run(Console.In);
    }
}
