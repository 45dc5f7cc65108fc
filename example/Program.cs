// The start: does the engine's part for the scene in Scene.cs. It reads one command a line until its
// input ends and prints what the screen shows at the start and after each command.
using System;
using System.Globalization;

public static class Program
{
    public static void Main()
    {
        Scene scene = new Scene();
        // The screen shows the first frame once it has run, as Unity draws it.
        scene.Wait(Scene.FrameSeconds);
        Console.WriteLine(scene.Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            string argument = words.Length > 1 ? words[1] : "";
            string answer = null;
            switch (words[0])
            {
                case "wait":
                    if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) scene.Wait(seconds);
                    else answer = "wait takes seconds, as in: wait 2";
                    break;
                case "play": scene.Menu.ButtonPlay(); break;
                case "open":
                case "close":
                    if (!scene.Tap(argument, words[0] == "open" ? "OpenButton" : "CloseButton"))
                        answer = "no panel '" + argument + "': " + string.Join(", ", scene.Panels.Keys);
                    break;
                case "volume": scene.Options.VolumeButton(); break;
                case "video": scene.GameAds.AdsButton(); break;
                case "point": if (!scene.Point()) answer = "no point ahead of the bird"; break;
                case "hit": if (!scene.Hit()) answer = "no obstacle ahead of the bird"; break;
                default: answer = "unknown command '" + words[0] + "': wait S, play, open NAME, close NAME, volume, video, point, hit"; break;
            }
            Console.WriteLine(answer ?? scene.Screen());
        }
    }
}
