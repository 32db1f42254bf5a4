// One test a job of the game, each driven through the example as the start runs it. The scripts
// keep state in statics, so the tests run one at a time (one class) and each sets it first.
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds a Host through Start, which saves the "puan" value first, then sends the same
/// command strings Main would. It asserts on the returned state line, on the saved value, or on the
/// console output captured per test.
/// </summary>
public class JobTests
{
    const string Drive = "RCCDemo Scene (With UI)", Round = "OldCar(Touch)";
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit creates a new instance for each test, so each test compares only its own console
    /// lines.
    /// </summary>
    public JobTests() => Console.SetOut(output);

    /// <summary>
    /// The value is saved before the host exists, so the scene's Start can already read it.
    /// </summary>
    static Host Start(string scene, int puan = 0)
    {
        PlayerPrefs.SetInt("puan", puan);
        return new Host(scene);
    }

    [Fact]
    public void ScoreIsShownAndKeptAcrossLoads()
    {
        // A static that differs from the saved value shows that the 300 on screen comes from the
        // save.
        Carpisma.puan = 7;
        Host host = Start(Drive, 300);
        Assert.Contains("DisplayScore=\"300\"", host.Run("frame"));
        Carpisma.puan = 400;
        host.Run("frame");
        Assert.Equal(400, PlayerPrefs.GetInt("puan"));
        host.Run("click Restart");
        // Zeroing the static before the drive is entered again proves that the 400 returns from
        // the save.
        Carpisma.puan = 0;
        host.Run("click StartGame");
        Assert.Contains("DisplayScore=\"400\"", host.Run("frame"));
    }

    [Theory]
    [InlineData("key Escape")]
    [InlineData("click Restart")]
    public void EscapeAndRestartGoToTheMenuWithTheScoreUnchanged(string command)
    {
        Host host = Start(Drive, 300);
        Assert.StartsWith("scene \"2\"", host.Run(command));
        Assert.Equal(300, PlayerPrefs.GetInt("puan"));
    }

    [Fact]
    public void GroundHitCosts250BelowZeroAndReloads()
    {
        Host host = Start(Drive, 100);
        MonoBehaviour before = host.Script;
        host.Run("trigger zemin");
        // 100 minus 250 gives -150; a new script instance shows that the scene was reloaded.
        Assert.Equal(-150, PlayerPrefs.GetInt("puan"));
        Assert.NotSame(before, host.Script);
        // After the reload the A zones are shown again and the B to D zones are hidden.
        Assert.Equal($"scene \"{Drive}\" | shown: DisplayScore=\"-150\" A1 A2 A3 A4 A5 A6 A7 A8 A9 zemin | quality {QualitySettings.currentLevel}", host.Run("frame"));
    }

    [Fact]
    public void AZoneStartsTheOnlyChain()
    {
        Host host = Start(Drive);
        // The score text is still empty because no frame has run since Start.
        Assert.Contains("shown: DisplayScore=\"\" B3 C3 D3 zemin |", host.Run("trigger A3"));
        Assert.StartsWith("no shown object tagged \"A5\"", host.Run("trigger A5"));
        Assert.DoesNotContain("B5", host.Run("frame"));
    }

    [Fact]
    public void DZoneOpensItsPanelAndOtherTagsChangeNothing()
    {
        Host host = Start(Drive);
        host.Run("trigger A1");
        string chain = host.Run("trigger B1");
        // Entering C1 leaves the state line exactly as B1 left it.
        Assert.Equal(chain, host.Run("trigger C1"));
        Assert.DoesNotContain("panel", chain);
        // D1panel is untagged because its name fails the zone pattern, so it can be shown but not
        // triggered.
        Assert.Contains(" D1 D1panel zemin", host.Run("trigger D1"));
        Assert.Equal("D1 Panel Açıldı", output.ToString().Trim());
        Assert.StartsWith("no shown object tagged \"D2\"", host.Run("trigger D2"));
    }

    [Fact]
    public void RewardButtonAddsSavesAndGoesToTheMenu()
    {
        Host host = Start(Drive, 500);
        Assert.StartsWith("scene \"2\"", host.Run("click D3buton"));
        // 500 plus 1450 gives the saved 1950.
        Assert.Equal(1950, PlayerPrefs.GetInt("puan"));
    }

    [Fact]
    public void CountdownShowsRoundedSecondsAndRestartsBelowZero()
    {
        Host host = Start(Round);
        // After 0.4 seconds the display reads 60; 59 more seconds leave about 0.6, which rounds to
        // 1; one more second goes below zero and reloads the round.
        Assert.Contains("text=\"Time Left:60\"", host.Run("frame 0.4"));
        Assert.Contains("text=\"Time Left:1\"", host.Run("frame 59"));
        MonoBehaviour before = host.Script;
        Assert.StartsWith($"scene \"{Round}\"", host.Run("frame 1"));
        Assert.NotSame(before, host.Script);
        Assert.Contains("text=\"Time Left:59\"", host.Run("frame 1"));
    }

    [Fact]
    public void EscapeQuitsTheRound()
    {
        Host host = Start(Round);
        Assert.Equal("the application quits", host.Run("key Escape"));
        Assert.True(host.Quit);
    }

    [Fact]
    public void QualityButtonsSetTheLevel()
    {
        Host host = Start("2");
        // Each click's name is both the button method and the expected quality level.
        foreach (QualityLevel level in new[] { QualityLevel.Simple, QualityLevel.Fast, QualityLevel.Fastest })
            Assert.EndsWith("quality " + level, host.Run("click " + level));
    }

    [Fact]
    public void PanelsOpenOneAtATimeAndCloseTogether()
    {
        Host host = Start("2");
        Assert.Contains("shown: Panel |", host.Run("click PanelAc"));
        Assert.Contains("shown: Panel Panel2 |", host.Run("click Grafik"));
        // The two spaces after "shown:" mean that no object is shown.
        Assert.Contains("shown:  |", host.Run("click PanelKapat"));
        Assert.Contains("shown: Panel2 |", host.Run("click Grafik"));
    }

    [Fact]
    public void StartGameShowsLoadThenEntersTheDrive()
    {
        Host host = Start("2");
        settings menu = (settings)host.Script;
        Assert.StartsWith($"scene \"{Drive}\"", host.Run("click StartGame"));
        // The old menu script is still held after the host switched scenes, so its Load text can
        // be checked.
        Assert.True(menu.Load.gameObject.activeSelf);
    }

    [Fact]
    public void CikisQuitsFromTheMenu()
    {
        Host host = Start("2");
        Assert.Equal("the application quits", host.Run("click Cikis"));
        Assert.True(host.Quit);
    }

    [Fact]
    public void StoreButtonsOpenTheirPages()
    {
        Host host = Start("2");
        host.Run("click Game");
        host.Run("click Game2");
        Assert.Equal("OpenURL https://play.google.com/store/apps/details?id=com.example.gameone\n"
            + "OpenURL https://play.google.com/store/apps/details?id=com.example.gametwo\n", output.ToString());
    }
}
