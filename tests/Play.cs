/*
 * Base fixture for every test class. Each test gets its own empty prefs file through an
 * environment variable, a reset engine loop, a handheld device and a captured console. The helpers
 * boot the program, type commands and find live objects by type. Dispose restores the console,
 * deletes the file and fails the test if the engine recorded exceptions. Parallel runs are turned
 * off because the console, the environment and the engine are shared by the whole process.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program as the host does, with its own prefs file, and types commands.</summary>
public abstract class Play : IDisposable
{
    /// <summary>
    /// GetTempFileName creates the file, and the constructor deletes it, so the prefs start out
    /// empty.
    /// </summary>
    readonly string prefs = Path.GetTempFileName();
    readonly StringWriter console = new StringWriter();
    readonly TextWriter stdout = Console.Out;

    protected Play()
    {
        File.Delete(prefs);
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
        EngineLoop.Reset();
        // Handheld is the default device; single tests override it before Start.
        SystemInfo.deviceType = DeviceType.Handheld;
        SystemInfo.deviceModel = SystemInfo.graphicsDeviceName = "";
        Console.SetOut(console);
    }

    protected string Output { get { return console.ToString(); } }

    protected LoadMainLoop Start(params string[] flags) { return Scenes.Boot(flags); }

    protected void Type(params string[] lines) { foreach (string line in lines) Commands.Run(line); }

    /// <summary>
    /// Frames runs through the same "frames" command that tests type.
    /// </summary>
    protected void Frames(int n) { Type("frames " + n); }

    /// <summary>Boots, lets the scenes load, and plays a round from the menu.</summary>
    protected void PlayRound(params string[] flags)
    {
        Start(flags);
        // The 300 frames let the scenes load before the menu's PlayClicked, and the 60 frames let
        // the round start.
        Type("frames 300", "call MenuMainLoop.PlayClicked", "frames 60");
    }

    /// <summary>
    /// Commands.Instance returns the live object of the given type, so asserts see the current
    /// state.
    /// </summary>
    protected static T Find<T>() { return (T)Commands.Instance(typeof(T)); }

    public void Dispose()
    {
        Console.SetOut(stdout);
        File.Delete(prefs);
        // Runs after the console is restored, so any exception the engine caught during the test
        // fails it.
        Assert.Empty(EngineLoop.Exceptions);
    }
}
