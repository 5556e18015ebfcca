using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the start program's scenes from its own PlayerPrefs file, reading what it
/// prints.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected Host Host;
    protected StringWriter Output = new StringWriter();
    string prefsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        Console.SetOut(Output);
        Launch();
    }

    /// <summary>
    /// A new start of the app: what no save holds begins as in a new process.
    /// </summary>
    protected void Launch()
    {
        Save1.sv = new Save1.Save();
        Save1.paused = 4;
        Save1.paused1 = 0;
        PDM.ts = 0;
        Office.ts = 0;
        Host = new Host();
    }

    /// <summary>
    /// Launches into the English main scene.
    /// </summary>
    protected void StartGame()
    {
        Play("Load.EngGo", "wait 1");
    }

    protected void Play(params string[] lines)
    {
        foreach (string line in lines)
        {
            Host.Run(line);
        }
    }

    protected void Press(string button, int times)
    {
        for (int i = 0; i < times; i++)
        {
            Host.Run(button);
        }
    }

    /// <summary>
    /// Plays a first launch that is saved, changes the save, its date put seconds back, and starts
    /// again from it.
    /// </summary>
    protected void StartFromSave(int secondsAgo, Action<Save1.Save> change)
    {
        StartGame();
        Play("pause");
        Save1.Save save = JsonUtility.FromJson<Save1.Save>(PlayerPrefs.GetString("SV"));
        DateTime saved = DateTime.Now.AddSeconds(-secondsAgo);
        save.date = new[] { saved.Year, saved.Month, saved.Day, saved.Hour, saved.Minute, saved.Second };
        change(save);
        PlayerPrefs.SetString("SV", JsonUtility.ToJson(save));
        PlayerPrefs.Save();
        Launch();
        StartGame();
    }

    protected static GameObject Object(string name)
    {
        return Engine.Objects.Find(obj => obj.name == name);
    }

    protected static string Text(string name)
    {
        return Object(name).GetComponent<TextMeshProUGUI>().text;
    }

    protected static string SpriteOf(string name)
    {
        return Object(name).GetComponent<Image>().sprite.name;
    }

    public void Dispose()
    {
        File.Delete(prefsFile);
    }
}
