/*
 * Resets saved preferences and loads a level with the named scripts, runs text commands in order,
 * then reads back printed lines and the player's component and position.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the scripts as the example does: a fresh scene with clean preferences, then commands.
static class Play
{
    public static void Start(string level, params string[] scripts)
    {
        // Wiped before loading so values saved by an earlier test, such as Boost, do not carry
        // over.
        PlayerPrefs.DeleteAll();
        Host.Load(level, scripts);
    }

    public static void Run(params string[] commands)
    {
        foreach (var command in commands)
            Host.Run(command);
    }

    public static bool Said(string line) => Engine.Printed.Contains(line);

    /// <summary>
    /// Counts exact matches only, so a line printed twice gives 2.
    /// </summary>
    public static int Count(string line) => Engine.Printed.Count(l => l == line);

    public static T Script<T>() where T : Component => Host.Player.GetComponent<T>();

    public static Vector3 Position => Host.Player.transform.position;
}
