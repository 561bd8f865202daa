using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene with nothing saved, time running and the ad
/// stand-in's own answer.</summary>
public abstract class Stage
{
    protected Stage()
    {
        SceneManager.LoadScene(0);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        Advertisement.result = ShowResult.Failed;
    }

    protected static void Send(Component target, string message, object value = null) =>
        target.gameObject.SendMessage(message, value);

    protected static void Press(Component button) => Send(button, "OnMouseUpAsButton");

    /// <summary>What the scripts wrote to the console while the action ran.</summary>
    protected static string Output(Action action)
    {
        var old = Console.Out;
        var text = new StringWriter();
        Console.SetOut(text);
        try { action(); }
        finally { Console.SetOut(old); }
        return text.ToString();
    }
}
