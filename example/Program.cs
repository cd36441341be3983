// Starts the game at "Splash" (or the scene named on the command line), keeping PlayerPrefs in the
// file named by PLAYERPREFS (PlayerPrefs.txt by default), then takes one command a line.
using System;

public static class Program
{
  public static void Main(string[] args)
  {
    var prefs = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";
    var host = new Host(prefs, Environment.TickCount);
    host.Start(args.Length > 0 ? string.Join(" ", args) : "Splash");
    Console.WriteLine("scene: " + UnityEngine.Engine.SceneName);

    string line;
    while (!UnityEngine.Engine.QuitRequested && (line = Console.ReadLine()) != null)
      Console.Write(host.Command(line));
  }
}
