/*
 * Each test sends typed lines through Play.Run and compares everything the run prints with one
 * expected string. Progress is deleted first, so every run starts from the menu with nothing
 * reached. The tests share the engine's static objects, the console and the saved-settings file,
 * so they can't run in parallel.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays typed lines through play's scenes, from no saved progress, and reads what the game prints.
public class PlayTests
{
    /// <summary>
    /// The output is made comparable: carriage returns are dropped and lines are joined with '|'.
    /// The random clip number after each sound is removed, so "sound cube wall2" becomes "sound
    /// cube wall".
    /// </summary>
    static string Play(string lines)
    {
        PlayerPrefs.DeleteAll();
        var output = new StringWriter();
        Console.SetOut(output);
        global::Play.Run(new StringReader(lines));
        // Which clip of an array plays is random: keep its array's name.
        return Regex.Replace(output.ToString(), @"(sound \S+ \D+)\d", "$1").Replace("\r", "").Trim().Replace('\n', '|');
    }

    /// <summary>
    /// Clicks on levels that have not been reached (Level2 at the start, Level3, and Level2 after
    /// Reset) print no scene. The line after Quit is never read.
    /// </summary>
    [Fact]
    public void MenuOpensOnlyTheLevelsReachedAndResetsAndQuits() =>
        Assert.Equal("scene 0|scene 1|scene 2|scene 0|scene 2|scene 0|scene 0|quit",
            Play("click Level2\nclick Level1\nenter cube gate\nescape\nclick Level3\nclick Level2\nescape\nclick Reset\nclick Level2\nclick Quit\nclick Level1"));

    /// <summary>
    /// Each "wait 1" holds its keys for 50 frames.
    /// </summary>
    [Fact]
    public void CubeFliesForwardAndWasdSteerIt() =>
        Assert.Equal("scene 0|scene 1|cube (1.02, 1.02, 0.20) (0.00, 0.00, 0.00, 1.00)|cube (2.00, 2.00, 0.81) (0.00, 0.00, 0.00, 1.00)",
            Play("click Level1\nwait 1 w d\nshow cube\nwait 1 a s\nshow cube"));

    /// <summary>
    /// The hit and "wait 1.98" together give 100 frames and no reload yet. "show" runs no frame,
    /// and the blank line runs the frame in which "scene 1" appears.
    /// </summary>
    [Fact]
    public void CubeCollisionsSoundAndRedReloadsTwoSecondsLater() =>
        Assert.Equal("scene 0|scene 1|sound cube wall|sound cube gong|sound cube snow|sound cube blueSave|sound cube red|gong (0.00, 0.00, 50.00) (0.00, 0.00, 0.00, 1.00)|scene 1",
            Play("click Level1\nhit cube wall\nhit cube gong\nhit cube snow\nhit cube blue\nhit cube red\nwait 1.98\nshow gong\n\n"));

    [Fact]
    public void CameraFliesArrowsSteerItAndSpaceReloads() =>
        Assert.Equal("scene 0|scene 1|camera (0.00, 2.00, -5.95) (0.10, 0.00, 0.00, 1.00)|camera (2.04, -0.04, -5.80) (0.03, 0.00, 0.00, 1.00)|scene 1",
            Play("click Level1\nwait 1\nshow camera\nwait 1 rightarrow downarrow\nshow camera\nspace"));

    /// <summary>
    /// Blue reloads only on the blank line after the wait, as red does for the cube. Over reloads
    /// within its own hit frame.
    /// </summary>
    [Fact]
    public void CameraCollisionsSoundBlueReloadsLaterAndOverAtOnce() =>
        Assert.Equal("scene 0|scene 1|sound camera wall|sound camera snow|sound camera redSave|sound camera blue|gong (0.00, 0.00, 50.00) (0.00, 0.00, 0.00, 1.00)|scene 1|scene 1",
            Play("click Level1\nhit camera wall\nhit camera snow\nhit camera red\nhit camera blue\nwait 1.98\nshow gong\n\nhit camera over"));

    [Fact]
    public void ViewFollowsAndLooksAtTheCubeAndTheCameraStraightens() =>
        Assert.Equal("scene 0|scene 1|view (0.00, 3.00, -9.94) (0.14, 0.00, 0.00, 0.99)|camera (0.00, 2.00, -5.80) (0.03, 0.00, 0.00, 1.00)",
            Play("click Level1\nwait 2\nshow view\nshow camera"));

    [Fact]
    public void MarsFliesForwardOrBackInTheFinalAndSounds() =>
        Assert.Equal("scene 0|scene 1|mars (0.00, 0.00, -19.19) (0.00, 0.00, 0.00, 1.00)|sound mars wall|sound mars gong|sound mars snow|scene 6|mars (0.00, 0.00, 59.19) (0.00, 0.00, 0.00, 1.00)",
            Play("click Level1\nwait 2\nshow mars\nhit mars wall\nhit mars gong\nhit mars snow\nhit winner finish\nwait 2\nshow mars"));

    /// <summary>
    /// "wait 2.5" runs 125 frames.
    /// </summary>
    [Fact]
    public void BlocksSpinnerAndDoorsMove() =>
        Assert.Equal("scene 0|scene 1|block (2.00, 0.00, 20.00) (0.00, 0.00, 0.89, 0.46)|block2 (4.00, 0.00, 25.00) (0.00, 0.00, 0.42, 0.91)|block3 (-5.00, 0.00, 30.00) (0.00, 0.00, 0.00, 1.00)"
            + "|spinner (0.00, 2.00, 35.00) (0.00, 0.00, 0.92, -0.38)|doorLeft (-3.50, 0.00, 40.00) (0.00, 0.00, 0.00, 1.00)|doorRight (3.50, 0.00, 40.00) (0.00, 0.00, 0.00, 1.00)|doorRight2 (2.25, 0.00, 45.00) (0.00, 0.00, 0.00, 1.00)",
            Play("click Level1\nwait 2.5\nshow block\nshow block2\nshow block3\nshow spinner\nshow doorLeft\nshow doorRight\nshow doorRight2"));

    [Fact]
    public void EndGateTakesOnlyThePlayerOnAndWinsInTheFinal() =>
        Assert.Equal("scene 0|scene 1|scene 2|scene 6|You Win|scene 0|scene 2",
            Play("click Level1\nenter mars gate\nenter cube gate\nhit winner finish\nenter cube gate\nescape\nclick Level2"));

    [Fact]
    public void FsceneAndFinalSceneLoadTheFinalEscapeToMenuSpaceReloads() =>
        Assert.Equal("scene 0|scene 1|scene 6|scene 6|scene 0|scene 1|scene 6|scene 0",
            Play("click Level1\nenter cube winner\nspace\nescape\nclick Level1\nenter cube final\nescape"));

    /// <summary>
    /// Hitting the winner with a wall prints no scene; a hit with finish loads scene 6.
    /// </summary>
    [Fact]
    public void FinishWinnerLoadsTheFinalOnlyOnFinish() =>
        Assert.Equal("scene 0|scene 1|scene 6", Play("click Level1\nhit winner wall\nhit winner finish"));

    [Fact]
    public void LostCubeReloadsOnOverAndMars() =>
        Assert.Equal("scene 0|scene 1|player out of bound over triggered: 1|scene 1|Mars Attacked!!1|scene 1",
            Play("click Level1\nhit cube over\nhit cube mars"));

    [Fact]
    public void AudioTriggerPlaysOnlyForThePlayer() =>
        Assert.Equal("scene 0|scene 1|sound music theme", Play("click Level1\nenter mars music\nenter cube music"));

    /// <summary>
    /// "mouse1" is read as a key name, and the stub reports the right mouse button as pressed when
    /// that key is held.
    /// </summary>
    [Fact]
    public void RightMouseButtonFadesIntoLevelOne() => Assert.Equal("scene 0|scene 1", Play("mouse1"));

    /// <summary>
    /// Pressing a in the menu clears progress, so Level2 is locked again once Level1 has been
    /// replayed without being finished.
    /// </summary>
    [Fact]
    public void KeyAInTheMenuClearsProgress() =>
        Assert.Equal("scene 0|scene 1|scene 2|scene 0|scene 1|scene 0",
            Play("click Level1\nenter cube gate\nescape\na\nclick Level1\nescape\nclick Level2"));

    [Fact]
    public void EndMenuReturnsToTheMenuOrQuits() =>
        Assert.Equal("scene 0|scene 1|scene 6|scene 0|scene 1|scene 6|quit",
            Play("click Level1\nhit winner finish\nclick Menu\nclick Level1\nhit winner finish\nclick Quit"));

    /// <summary>
    /// None of the rejected lines runs a frame. The cube is still at the origin because no frame
    /// has run in scene 1, which was built at the end of the click's frame.
    /// </summary>
    [Fact]
    public void LinesThatNameNothingSaySoAndChangeNothing() =>
        Assert.Equal("scene 0|scene 1|no object nothing|no object x y|no button Level9|no key jump|no key jump|no seconds in: wait x|cube (0.00, 0.00, 0.00) (0.00, 0.00, 0.00, 1.00)",
            Play("click Level1\nhit cube nothing\nenter x y\nclick Level9\njump\nwait 1 jump\nwait x\nshow cube"));
}
