// The example: starts the game at the main menu as the host would, then reads typed commands from standard input.
// Each line is sent as a message to the component whose button would call it ("Kariyer", "level_yukleme 3",
// "bolum_sonu.restart"); "wait S" runs S seconds of frames; "drag Name V" drags the scrollbar Name to V; "quit" ends. After each line it prints what the player sees.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        Debug.Quiet = true;
        Host.Start();
        SceneManager.LoadScene(0);
        Engine.RunFrames(10);
        Console.WriteLine(Host.Report());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "" ) continue;
            if (line == "quit") break;
            try
            {
                if (line.StartsWith("wait ")) Engine.RunSeconds(float.Parse(line.Substring(5), System.Globalization.CultureInfo.InvariantCulture));
                else if (line.StartsWith("touch ")) { var a = line.Split(' '); GameObject.Find(a[1]).SendMessage(a.Length > 3 ? a[3] : "OnTriggerEnter", GameObject.Find(a[2]).GetComponent<Collider>()); }
                else if (line.StartsWith("drag ")) { var a = line.Split(' '); GameObject.Find(a[1]).GetComponent<UnityEngine.UI.Scrollbar>().value = float.Parse(a[2], System.Globalization.CultureInfo.InvariantCulture); }
                else if (!Host.Send(line)) Console.WriteLine("unknown command: " + line);
                Engine.RunFrames(10);
            }
            catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
            Console.WriteLine("> " + line);
            Console.WriteLine(Host.Report());
        }
    }
}
