/*
 * Drives the app's default colour set window through AppRun with scripted commands (tap, check,
 * type, move, choose, quit), then checks either the text transcript the run returns or the JSON
 * files it leaves in its data folder. Seed files are changed before a run, either by text
 * replacement or by editing parsed JSON, to reach branches such as a newer schema, a caution flag
 * or a missing favourite list. After cuts the transcript down to what follows one command, so an
 * assertion cannot be met by output printed earlier in the run.
 */
using System.Text.Json.Nodes;

namespace CutSettingTool.Tests;

/// <summary>Default colour set (issue 7): colour lists, colour editing and selection, import from design data and favourites.</summary>
public class DefaultColorSetTests
{
    static JsonNode Json(AppRun run, string relative) => JsonNode.Parse(run.Read(relative))!;

    /// <summary>
    /// Plain text replacement: when `from` does not appear verbatim (same spacing and quoting as in
    /// the seed file), the file stays unchanged without any error, and the test then runs against
    /// the unedited data.
    /// </summary>
    static void Edit(AppRun run, string relative, string from, string to)
    {
        var path = Path.Combine(run.Data, relative);
        File.WriteAllText(path, File.ReadAllText(path).Replace(from, to));
    }

    /// <summary>
    /// Takes the last echo of the command, so a command used twice is judged by its second run.
    /// When the command never ran, LastIndexOf gives -1 and the range throws instead of returning
    /// the whole screen.
    /// </summary>
    static string After(string screen, string command) => screen[screen.LastIndexOf("> " + command, StringComparison.Ordinal)..];

    [Fact]
    public void CmykAndRgbListsComeFromTheColourList()
    {
        var run = new AppRun();
        // Gives the empty RGB list one row with blue 255, so the RGB view is expected to show
        // exactly one item, rendered as "R=0 G=0 B=255 / None".
        Edit(run, "ColorList.json", "\"RGBcolorSet\": []", "\"RGBcolorSet\": [{\"fillColor\": {\"colorR\": 0, \"colorG\": 0, \"colorB\": 255}}]");
        var screen = run.Run("tap btnDefoultColorSet", "tap rbtRgb", "tap rbtCmyk", "quit");

        Assert.Contains("ConditionPresetCollectionRGB (1 items)", After(screen, "tap rbtRgb"));
        Assert.Contains("\"R=0 G=0 B=255 / None\"", After(screen, "tap rbtRgb"));
        Assert.Contains("\"C=0 M=100 Y=100 K=0 / None\"", After(screen, "tap rbtCmyk"));
    }

    [Fact]
    public void AddedColourSetWithCustomSpotColourIsWritten()
    {
        var run = new AppRun();
        run.Run("tap btnDefoultColorSet", "tap ＋",
            "tap btnPaintColorEdit", "tap #21", "check cbxSetSpotColor", "type #45 MySpot", "tap OK",
            "tap btnLineColorEdit", "tap #5", "tap OK",
            "tap btnApplicable", "tap btnOk", "quit");

        // Index 1 because the seed CMYK list already holds one row and the new set is appended
        // after it.
        var added = Json(run, "ColorList.json")["CMYKcolorSet"]![1]!;
        Assert.True((bool)added["fillColor"]!["isCustomColor"]!);
        Assert.Equal("MySpot", (string?)added["fillColor"]!["colorName"]);
        Assert.Equal(100, (double)added["strokeColor"]!["colorK"]!);
    }

    [Fact]
    public void RowsAreEditedDeletedAndReordered()
    {
        var run = new AppRun();
        // Imports a design row, moves the two CMYK rows, edits one row's line colour, then opens
        // the delete popup twice, answering No the first time and Yes the second.
        var screen = run.Run("tap btnDefoultColorSet", "tap btnFromDesgine", "tap #6", "tap Add",
            "move ConditionPresetCollectionCMYK 0 1",
            "tap #23", "choose 0", "tap btnLineColorEdit", "tap #5", "tap OK", "tap btnApplicable",
            "tap #18", "choose 1", "tap No",
            "tap #23", "choose 1", "tap Yes", "tap btnOk", "quit");

        Assert.Contains("\"C=0 M=100 Y=100 K=0 / C=0 M=0 Y=0 K=100\"", After(screen, "tap btnApplicable"));
        Assert.Contains("== popup ColorDeletePopupView", After(screen, "tap #18"));
        var rows = Json(run, "ColorList.json")["CMYKcolorSet"]!.AsArray();
        // Of the two rows, the No answer keeps both and the Yes answer removes one, so exactly one
        // row must be saved.
        Assert.Single(rows);
        Assert.Equal(100, (double)rows[0]!["fillColor"]!["colorK"]!);
        Assert.Equal(100, (double)rows[0]!["strokeColor"]!["colorM"]!);
    }

    [Fact]
    public void DesignDataRowsJoinTheListWithoutDuplicates()
    {
        var run = new AppRun();
        run.Run("tap btnDefoultColorSet", "tap btnFromDesgine", "tap #6", "tap Add",
            "tap btnFromDesgine", "tap cbxHeader", "tap Add", "tap btnOk", "quit");

        var rows = Json(run, "ColorList.json")["CMYKcolorSet"]!.AsArray();
        // The first import adds one row to the single seed row. The second import selects every
        // design row through cbxHeader but adds nothing, because the only design row is already in
        // the list, so the count stays at 2.
        Assert.Equal(2, rows.Count);
        Assert.Equal(100, (double)rows[1]!["fillColor"]!["colorK"]!);
    }

    [Fact]
    public void FavouritesAddRowsAndAnAutomaticPresetThatCancelRemoves()
    {
        var run = new AppRun();
        var screen = run.Run("tap btnDefoultColorSet", "tap btnFromFavorite", "tap Add", "tap btnOk", "quit");

        Assert.Equal("CutContour", (string?)Json(run, "ColorList.json")["CMYKcolorSet"]![1]!["fillColor"]!["colorName"]);
        // Single throws unless exactly one preset is named "Auto preset", so this also checks that
        // the import creates only one automatic preset.
        var auto = Json(run, "Presets/PresetList.json")["presetList"]!.AsArray().Single(p => (string?)p!["presetName"] == "Auto preset")!;
        var preset = Json(run, $"Presets/{auto["presetId"]}.json");
        Assert.Equal("Standard", (string?)preset["favorite"]!["favoriteList"]![0]!["condition"]);
        Assert.Contains("\"Auto preset\"", After(screen, "tap btnOk"));

        var cancelled = new AppRun();
        cancelled.Run("tap btnDefoultColorSet", "tap btnFromFavorite", "tap rbtSetConditionTool", "tap Add", "tap btnCancel", "quit");
        Assert.Equal(2, Json(cancelled, "Presets/PresetList.json")["presetList"]!.AsArray().Count);
        // Four files is the seed Presets folder: PresetList.json, LayerList.json and the two
        // preset files. Cancel must therefore remove the preset file the import wrote, along with
        // its list row.
        Assert.Equal(4, Directory.GetFiles(cancelled.Presets).Length);
    }

    [Fact]
    public void AFavouriteSectionWithoutListLeavesOnlyTheOtherToChoose()
    {
        var run = new AppRun();
        var favourites = Json(run, "Favorite.json");
        // Without colorTool's favoriteList the Tool source has nothing to offer, so its radio
        // button is expected disabled while the other source still imports and creates the
        // automatic preset.
        favourites["colorTool"]!.AsObject().Remove("favoriteList");
        File.WriteAllText(Path.Combine(run.Data, "Favorite.json"), favourites.ToJsonString());
        var screen = run.Run("tap btnDefoultColorSet", "tap btnFromFavorite", "tap Add", "tap btnOk", "quit");

        Assert.Contains("RadioButton \"Tool\" ( ) group=SetConditions [disabled]", screen);
        Assert.Contains("\"Auto preset\"", After(screen, "tap btnOk"));
    }

    [Fact]
    public void DuplicateColourSetAndBadSelectionsAreRefused()
    {
        var run = new AppRun();
        // Runs four refusals in one session: OK with no colour chosen, a spot colour with an empty
        // name, a name of 101 characters (one over the 100 limit), and finally a set equal to one
        // already in the list. Each "tap OK" after a refused OK closes the message.
        var screen = run.Run("tap btnDefoultColorSet", "tap ＋",
            "tap btnPaintColorEdit", "tap OK", "tap OK",
            "tap #21", "check cbxSetSpotColor", "type #45 \"\"", "tap OK", "tap OK",
            "type #45 " + new string('a', 101), "tap OK", "tap OK",
            "tap #7", "tap OK", "tap btnApplicable", "quit");

        Assert.Contains("\"No color is selected.", screen);
        Assert.Contains("\"Custom color name: No name is entered.", screen);
        Assert.Contains("\"Custom color name: The name is longer than 100 characters.", screen);
        Assert.Contains("\"This color is already registered.", After(screen, "tap btnApplicable"));
    }

    [Fact]
    public void ColourModeMixedImportsShowTheirCaution()
    {
        var run = new AppRun();
        // Both sources get caution 1. The "tap OK" after the design import closes its caution
        // message so that the favourites import can run.
        Edit(run, "DesignDataColors.json", "\"caution\": 0", "\"caution\": 1");
        Edit(run, "Favorite.json", "\"caution\": 0", "\"caution\": 1");
        var screen = run.Run("tap btnDefoultColorSet", "tap btnFromDesgine", "tap OK", "tap btnFromFavorite", "quit");

        Assert.Contains("mixes CMYK and RGB", After(screen, "tap btnFromDesgine"));
        Assert.Contains("mixes CMYK and RGB", After(screen, "tap btnFromFavorite"));
        Assert.DoesNotContain("== window 2", screen);
    }

    [Fact]
    public void NewerColourListShowsTheVersionPopupAndCancelCloses()
    {
        var run = new AppRun();
        // Version 2.00 is newer than the 1.0 the app reports, so opening the window first shows
        // the version popup; the check after Cancel expects the colour window not to be open.
        Edit(run, "ColorList.json", "\"schemaVersion\": \"1.00\"", "\"schemaVersion\": \"2.00\"");
        var screen = run.Run("tap btnDefoultColorSet", "tap Cancel", "quit");

        Assert.Contains("saved by a newer version", After(screen, "tap btnDefoultColorSet"));
        Assert.Contains("File saved by version 1.0", screen);
        Assert.DoesNotContain("== window 1", After(screen, "tap Cancel"));
    }
}
