/*
 * Runs the whole game through Program.Main with scripted standard input and checks the printed
 * scene and GUI text. Play resets the static quit flag and redirects the console for each run;
 * scene objects need no reset because the first LoadScene clears them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Play(string input)
    {
        var output = new StringWriter();
        // Left true by a test that clicks Exit, it would stop the next run before its first frame.
        Application.quit = false;
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Program.Main();
        return output.ToString();
    }

    [Fact]
    public void MenuStartsTheRunAndExits()
    {
        Assert.Contains("Player", Play("click New Game"));
        // After Exit sets the quit flag the loop stops, so the later New Game line never runs.
        Assert.DoesNotContain("Player", Play("click Exit\nclick New Game"));
    }

    [Fact]
    public void BoxRunsAndSteers() => Assert.Contains("Player (0.8, 1.0, 0.6)", Play("click New Game\n5 d\n10 a"));

    [Fact]
    public void CameraFollowsAtItsOffset() => Assert.Contains("Main Camera (0.0, 2.0, 22.1)", Play("click New Game\n100"));

    [Fact]
    public void ScoreShowsTheDistance() => Assert.Contains("Score: 27", Play("click New Game\n100"));

    [Fact]
    public void ControlsStayShown() => Assert.EndsWith(
        "Box: Below are the Controls..\n The player will automatically move you are supposed to move and escape from obstacles.Press 'A'to move left and Press 'D'to move right.\nButton: Exit\n",
        Play("click Controls\n5"));

    [Fact]
    public void ObstacleEndsTheRun() => Assert.Contains(
        "DeathParticles(Clone) (0.0, 1.0, 48.5)\nBox: Game Over\nButton: Main Menu\nButton: Quit\nMenu",
        Play("click New Game\n300\nclick Main Menu"));

    [Fact]
    public void FallingOffEndsTheRun() => Assert.Contains(
        "DeathParticles(Clone) (-29.9, -8.2, 24.4)\nBox: Game Over\nButton: Main Menu\nButton: Quit\nLabel: \t Score =35.134773\nMenu", Play("click New Game\n4 a\n110\nclick Main Menu"));

    [Fact]
    public void TriggerStopsTheScoreOnly()
    {
        var output = Play("click New Game\n1 d\n60\n1 a\n150");
        Assert.Contains("Main Camera (4.9, 2.0, 116.0)\nScore (0.0, 0.0, 0.0) Score: 79\nDeathParticles(Clone)", output);
        // The score stays at 79 while the run goes on: no Game Over box is drawn.
        Assert.DoesNotContain("Game Over", output);
    }
}
