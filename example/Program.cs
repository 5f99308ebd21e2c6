// The start: stands in for the engine's player. It builds the game's scenes from its scripts, loads
// scene 0 and takes commands from standard input until the input ends or the game quits.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string last = null;
        int repeats = 0;
        void Flush()
        {
            if (repeats > 0)
            {
                Console.WriteLine("(" + repeats + " more times)");
            }
            last = null;
            repeats = 0;
        }
        Engine.Printed = text =>
        {
            if (text == last)
            {
                repeats++;
                return;
            }
            Flush();
            Console.WriteLine(text);
            last = text;
        };
        Scenes.Register();
        Engine.LoadScene(0);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            Host.Execute(line, Console.Out);
            Flush();
        }
    }
}
