// The start program: builds the loader scene with the start flags, then runs typed commands from
// standard input.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string refused = args.FirstOrDefault(a => Scenes.TestOnlyFlags.Contains(a));
        if (refused != null)
        {
            Console.WriteLine(refused + " is not a start flag: that edition comes from the store.");
            return 2;
        }
        // The device: a handheld Android phone unless told it is a television or a desktop.
        AndroidJavaObject.Television = args.Contains("--television");
        if (args.Contains("--desktop")) SystemInfo.deviceType = DeviceType.Desktop;
        Scenes.Boot(args.Where(a => !a.StartsWith("--")));
        string line;
        while ((line = Console.ReadLine()) != null && Commands.Run(line)) { }
        return 0;
    }
}
