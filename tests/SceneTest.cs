using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test opens scene Main2 afresh, as the example builds it, and reads what the stand-ins print.
public abstract class SceneTest
{
    readonly StringWriter output = new StringWriter();
    protected CanvasController cc;

    protected SceneTest()
    {
        // The ad manager outlives scene loads, so each test destroys it and clears Instance to
        // start fresh.
        if (adManager.Instance != null) Object.Destroy(adManager.Instance.gameObject);
        adManager.Instance = null;
        PlayerPrefs.DeleteAll();
        Screen.SetResolution(1080, 1920, true);
        // Console output is process-wide, which is why parallel test runs are turned off.
        Console.SetOut(output);
    }

    protected void Open()
    {
        SceneManager.LoadScene("Main2");
        Main2.Build();
        Engine.Run(0);
        cc = Object.FindObjectOfType<CanvasController>();
    }

    protected static bool On(string name)
    {
        // Throws if no object has that name.
        return Main2.Objects.First(go => go.name == name).activeSelf;
    }

    // What the stand-ins printed since the last call.
    protected string Printed()
    {
        string printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    protected static int Count(string printed, string line)
    {
        // Pieces minus one gives the occurrences. "a x b x" split on "x" gives 3 pieces, so 2.
        // Empty output gives 0.
        return printed.Split(line).Length - 1;
    }
}
