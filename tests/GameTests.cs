/*
 * Runs the built host as a child process, feeds it input lines and checks what it prints: one line
 * per frame, plus any Debug.Log output, which shares standard output. InGame first gets through
 * the main menu and the story, so the frames for a test's own lines start at output index 2.
 */
using System;
using System.Diagnostics;
using Xunit;

public class GameTests
{
    private const string Playing = "OyunSahnesi 1 Player[(0, 0) x=1 Speed=0] Settings Camera";

    // Runs the built game, a frame an input line.
    private static string[] Play(params string[] lines)
    {
        var game = Process.Start(new ProcessStartInfo("dotnet", AppContext.BaseDirectory + "Program.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
        // Closing input after all lines ends the host's read loop, so the process exits and
        // ReadToEnd returns.
        game.StandardInput.WriteLine(string.Join("\n", lines));
        game.StandardInput.Close();
        return game.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    private static string[] InGame(params string[] lines) => Play(["StartGame", "OyunuBaslat", .. lines]);

    [Fact]
    public void OpensOnTheMainMenu() => Assert.Equal(["GirisScene 1 MainMenu"], Play(""));

    /// <summary>
    /// timeScale is static, so the pause from Escape carries into the main menu until StartGame
    /// sets it back to 1.
    /// </summary>
    [Fact]
    public void StartGameResumesTimeAndOpensTheStory() =>
        Assert.Equal(["GirisScene 0 MainMenu", "StoryScene 1 Story"], InGame("Escape", "ReturnToMainMenu", "StartGame")[^2..]);

    /// <summary>
    /// Application.Quit exits at once, so not even the frame for that line is printed.
    /// </summary>
    [Fact]
    public void QuitGameEndsTheGame() => Assert.Empty(Play("QuitGame", ""));

    [Fact]
    public void StoryOpensTheGameScene() => Assert.StartsWith(Playing, InGame()[1]);

    [Fact]
    public void AAndDRunAndTurn() => Assert.Contains("Player[(-5, 0) x=-1 Speed=1]", InGame("D", "A")[3]);

    [Fact]
    public void JumpUntilLandingOnAPlatform()
    {
        var output = InGame("Space", "!Platform");
        Assert.Contains("Player[(0, 10) x=1 Speed=0 Jump=True]", output[2]);
        Assert.Contains("Jump=False", output[3]);
    }

    [Fact]
    public void WaterLoadsTheSceneAgain() => Assert.Contains("Cicek1", InGame("+Cicek1 E", "!Water")[^1]);

    [Fact]
    public void CameraFollowsKeepingItsZ() => Assert.Contains("Camera(0, 0.46875, -10)", InGame("")[2]);

    [Fact]
    public void ThreeFlowersWin()
    {
        // Log lines sit between frame lines, so the frame after the last E lands at index 10.
        var output = InGame("+Cicek1 -Cicek1 E", "+Cicek1", "E", "+Cicek2 E", "+Kapulubi E");
        Assert.StartsWith(Playing, output[2]); // leaving hides the prompt; E with nothing near does nothing
        Assert.Contains("ETusYazisi", output[3]);
        Assert.Equal("Toplanan çiçek sayısı: 1", output[4]);
        Assert.DoesNotContain("Cicek", output[7]);
        Assert.StartsWith("OyunSahnesi 0 Player[(0, 0) x=1 Speed=0] KazanmaPanel", output[10]);
    }

    [Fact]
    public void CicekEkleAddsAFlowerAndTwoDoNotWin() => Assert.Equal("Oyunu kazandın!", InGame("CicekEkle", "CicekEkle", "CicekEkle")[4]);

    [Fact]
    public void EscapeTogglesThePauseMenu()
    {
        var output = InGame("Escape", "Escape", "Escape", "CloseSettings");
        Assert.StartsWith("OyunSahnesi 0 Player[(0, 0) x=1 Speed=0] Settings SettingsPanel", output[2]);
        Assert.StartsWith(Playing, output[3]);
        Assert.StartsWith(Playing, output[5]);
    }
}
