/*
 * Feeds typed lines to Editor.Main and checks what it prints. Play swaps Console's input and
 * output, runs the read loop until the input ends or the game quits, and returns the non-empty
 * printed lines. Tests run one at a time because Console and all engine and editor state are
 * static and shared.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    static string[] Play(string typed)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(typed));
        Editor.Main();
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// A pitch of 325.0 is -35 in the 0 to 360 range that eulerAngles returns, which is the
    /// camera's LowerRange.
    /// </summary>
    [Theory]
    [InlineData("49", "alpha 1.00 1.00")]
    [InlineData("61", "alpha 0.00 0.00")]
    [InlineData("Escape", "velocity")]
    [InlineData("Quit\n10", "the game quits")]
    [InlineData("Start\nMouse X 9\nVertical 1 Horizontal 0.5", "velocity (5.00, -5.89, -2.50) yaw 90.0")]
    [InlineData("Start\nland Jump\nJump", "velocity (0.00, 2.11, 0.00)")]
    [InlineData("Start\nland leave Jump", "velocity (0.00, -3.92, 0.00)")]
    [InlineData("Start\nMouse X 0.9 Mouse Y 1 10\nMouse Y -1 3", "yaw 90.0 pitch 330.0")]
    [InlineData("Start 10", "velocity (0.00, -19.62, 0.00)")]
    [InlineData("Start\nMouse Y 4", "pitch 325.0")]
    [InlineData("Start\nMouse Y -4", "pitch 35.0")]
    [InlineData("Start\nFire2", "gun (0.15, -0.25, 0.45) reticle hidden")]
    [InlineData("Start\nFire2\n\n", "gun (0.23, -0.28, 0.47) reticle shown")]
    [InlineData("Start\nenter other 41\nexit 40", "zone 2")]
    [InlineData("Start\nenter 110", "zone 5")]
    public void ThePlayerSees(string typed, string seen) => Assert.Contains(seen, Play(typed)[^1]);

    [Fact]
    public void MusicShowsOnePhotoAndItsClipsCreditAndPicksAgain()
    {
        // Each blank line runs one frame and prints the title view; [1..] drops the "scene Title
        // loaded" line.
        var seen = Play(new string('\n', 1000))[1..];
        Assert.All(seen, line => Assert.Matches(@"photo Photo\d credit Credit(\d) clip Song\1 ", line));
        // Field 5 of "photo P credit C clip S alpha ..." is the clip name, so both songs must play
        // somewhere in the 1000 frames.
        Assert.Equal(2, seen.Select(line => line.Split(' ')[5]).Distinct().Count());
    }
}
