/*
 * Runs the app through Plugin.Main with scripted slider moves and clicks, then checks the printed
 * slider values and fill colours, the exit code for an unknown name, and how a handler's error
 * reaches standard error.
 */
using System;
using System.IO;
using System.Windows.Controls;
using Xunit;

// One class: the tests swap Console's writers, so they must not run side by side.
public class AppTests
{
    /// <summary>
    /// Standard output and error share one buffer, so page lines and error messages come back
    /// together in print order, with blank lines dropped.
    /// </summary>
    private static string[] Run(int exitCode, params string[] actions)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Console.SetError(output);
        Assert.Equal(exitCode, Plugin.Main(actions));
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void StartShowsThePageAndRefusesAnUnknownName()
    {
        Assert.Equal(new[]
        {
            "back #FFFFFFFF", "rSlide 0", "gSlide 0", "bSlide 0",
            "star1 #FF808080", "star2 #FF808080", "star3 #FF808080", "star4 #FF808080", "myRect #FF000000",
        }, Run(0));
        Assert.Equal(new[] { "The page has no element named star5" }, Run(1, "star5"));
    }

    [Fact]
    public void SlidersMixTheSampleColourWithinTheirRange()
    {
        // 200, 100 and 127.6 give C8, 64 and 7F, so the fraction of 127.6 is dropped, not rounded
        // up.
        Assert.Contains("myRect #FFC8647F", Run(0, "rSlide=200", "gSlide=100", "bSlide=127.6"));
        // 300 and -5 lie outside the sliders' range, so they are clamped to 255 and 0 before the
        // colour is mixed.
        string[] shown = Run(0, "rSlide=300", "gSlide=-5");
        Assert.Contains("rSlide 255", shown);
        Assert.Contains("gSlide 0", shown);
        Assert.Contains("myRect #FFFF0000", shown);
    }

    [Fact]
    public void ClickPaintsOnlyThatStarAndItKeepsItsColour()
    {
        string[] shown = Run(0, "rSlide=200", "star2", "gSlide=100");
        // Indices 4 to 7 are the stars, since back and the three sliders print first.
        Assert.Equal(new[] { "star1 #FF808080", "star2 #FFC80000", "star3 #FF808080", "star4 #FF808080" }, shown[4..8]);
    }

    [Fact]
    public void ClickOnBackgroundPaintsIt()
    {
        Assert.Contains("back #FF000032", Run(0, "bSlide=50", "back"));
    }

    [Fact]
    public void HandlerErrorIsReportedToThePage()
    {
        Plugin plugin = new Plugin();
        ((Slider)plugin.Page.FindName("gSlide")).ValueChanged += delegate
        {
            throw new InvalidOperationException("a\\b \"c\"\r\nd");
        };
        StringWriter error = new StringWriter();
        Console.SetError(error);
        Assert.True(plugin.Act("gSlide=1"));
        string line = Assert.Single(error.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        // The message goes into a script string with backslashes doubled, double quotes made
        // single and the line break written as \n.
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight 2 Application a\\\\b 'c'\\nd   at ", line);
        Assert.EndsWith("\");", line);
    }
}
