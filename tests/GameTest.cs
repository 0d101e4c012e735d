using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in keeps one scene in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from empty PlayerPrefs and drives the game through its scenes and frames.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
    }

    protected static T Load<T>(string scene) where T : UnityEngine.Object
    {
        SceneManager.LoadScene(scene);
        Engine.Step();
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    /// <summary>Runs frames until the condition holds, or gives up after 5000 frames.</summary>
    protected static void StepUntil(Func<bool> done)
    {
        for (int i = 0; i < 5000 && !done(); i++)
        {
            Engine.Step();
        }
    }

    protected static string Printed(Action action)
    {
        TextWriter original = System.Console.Out;
        var output = new StringWriter();
        System.Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            System.Console.SetOut(original);
        }
        return output.ToString();
    }
}
