/*
 * Drives the preset edit page through AppRun: creating layer and colour presets, editing and
 * cancelling existing ones, and the refusals and version popups. Each test changes the seed JSON
 * first with Json and Write, runs a script of UI commands, and then reads back the preset files,
 * PresetList.json or slices of the transcript. NewPreset finds a saved preset by its display name
 * through PresetList.json, because the preset's own file name is an id the test does not know in
 * advance.
 */
using System.Text.Json.Nodes;

namespace CutSettingTool.Tests;

/// <summary>The edit page (new and existing presets, its tabs and error branches), each through the program's real start.</summary>
public class EditPageTests
{
    // Main window: #17 is the "…" of "Layer sample", #22 that of "Colour sample".
    const string LayerRowMenu = "tap #17", ColourRowMenu = "tap #22";
    /// <summary>
    /// Files of the two seed presets; the edit tests open them through the row menus above.
    /// </summary>
    const string LayerFile = "Presets/20240101120000000.json", ColourFile = "Presets/20240101120000001.json";

    static JsonNode Json(AppRun run, string relative) => JsonNode.Parse(run.Read(relative))!;

    /// <summary>
    /// Overwrites the file with compact JSON; the app must read it whatever the formatting.
    /// </summary>
    static void Write(AppRun run, string relative, JsonNode node) => File.WriteAllText(Path.Combine(run.Data, relative), node.ToJsonString());

    /// <summary>The preset file written for the preset named <paramref name="name"/> in PresetList.json.</summary>
    static JsonNode NewPreset(AppRun run, string name)
    {
        // Single throws unless exactly one list row carries the name, so a save that wrote the row
        // twice also fails here.
        var row = Json(run, "Presets/PresetList.json")["presetList"]!.AsArray().Single(p => (string)p!["presetName"]! == name)!;
        return Json(run, $"Presets/{row["presetId"]}.json");
    }

    [Fact]
    public void NewLayerPresetSavesEveryTabAndAddsTheRow()
    {
        var run = new AppRun();
        // After the type dialog, one setting is changed on every tab. The first OK after the tabs
        // opens the name popup, and the last OK saves under the name "Mine".
        var screen = run.Run("tap ＋", "tap OK", "check cbxFavoriteSettings on", "tap rbtSetConditionTool", "pick #16 Pen",
            "tap expLayoutTab", "type #32 12.5", "tap expTomboTab", "check cbxTomboRecognize on", "tap expOutputTab", "check cbxSort on",
            "tap OK", "type entNewName Mine", "tap OK");
        var preset = NewPreset(run, "Mine");
        Assert.Equal(2, (int)preset["preset"]!["favoriteType"]!);
        Assert.Equal("<PEN>", (string)preset["favorite"]!["favoriteList"]![0]!["tool"]!);
        Assert.Equal("L20240101115959000", (string)preset["favorite"]!["favoriteList"]![0]!["layerId"]!);
        Assert.Equal(12.5, (double)preset["cutSetting"]!["widthOffset"]!);
        Assert.True((bool)preset["cutSetting"]!["tombo"]!["isTomboMode"]!);
        Assert.True((bool)preset["plotOption"]!["isSort"]!);
        // Only the last rendering of the main page counts, so the new row must be shown after the
        // save and not just in an earlier render.
        Assert.Contains("Label \"Mine\"", screen[screen.LastIndexOf("== page MainPage")..]);
    }

    [Fact]
    public void NewColourPresetStartsFromTheDefaultColoursAndSavesAnAddedRow()
    {
        var run = new AppRun();
        run.Run("tap ＋", "check rbtFtColor", "tap OK", "check cbxFavoriteSettings on", "tap btnAddColor", "tap btnPaintColorEdit",
            "tap #5", "tap OK", "tap btnApplicable", "tap OK", "type entNewName Colours", "tap OK");
        var rows = NewPreset(run, "Colours")["favorite"]!["favoriteList"]!.AsArray();
        // One row comes from the default colour set (the seed row with magenta 100) and one is the
        // added row with black 100 and no line colour.
        Assert.Equal(2, rows.Count);
        Assert.Equal(100, (double)rows[0]!["fillColor"]!["colorM"]!);
        Assert.Equal(100, (double)rows[1]!["fillColor"]!["colorK"]!);
        Assert.True((bool)rows[1]!["strokeColor"]!["noneColor"]!);
    }

    [Fact]
    public void EditShowsTheSavedValuesOkWritesThemAndCancelWritesNothing()
    {
        var run = new AppRun();
        var machine = Json(run, "MachineInfo.json");
        // Adds a V-CUT tool to the machine and gives it to the layer preset's second row, so the
        // second picker shows it as "V_CUT" while the first shows "Cutter".
        machine["toolList"]!.AsArray().Add(new JsonObject { ["<V-CUT>"] = 3 });
        Write(run, "MachineInfo.json", machine);
        var layer = Json(run, LayerFile);
        layer["favorite"]!["favoriteList"]![1]!["tool"] = "<V-CUT>";
        Write(run, LayerFile, layer);
        // Raw text kept so that Cancel can be checked to leave the colour preset file identical,
        // byte for byte.
        var colour = run.Read(ColourFile);
        var screen = run.Run(LayerRowMenu, "choose Edit", "tap expLayoutTab", "check cbxFrame on", "tap OK",
            ColourRowMenu, "choose Edit", "check cbxFavoriteSettings off", "tap Cancel");
        Assert.Contains("Picker \"Cutter\" of [Cutter|Pen|V_CUT]", screen);
        Assert.Contains("Picker \"V_CUT\" of [Cutter|Pen|V_CUT]", screen);
        layer = Json(run, LayerFile);
        Assert.True((bool)layer["cutSetting"]!["isFrame"]!);
        // OK writes the frame flag and keeps both tool tags as they were read, including the added
        // one.
        Assert.Equal(["<CUTTER>", "<V-CUT>"], layer["favorite"]!["favoriteList"]!.AsArray().Select(r => (string)r!["tool"]!));
        Assert.Equal(colour, run.Read(ColourFile));
    }

    [Fact]
    public void NewerPresetOrCutConditionFileShowsTheVersionPopup()
    {
        var run = new AppRun();
        var preset = Json(run, LayerFile);
        // 1.10 is newer than the app's 1.0; Cancel in the version popup is expected not to open
        // the edit window.
        preset["schemaVersion"] = "1.10";
        Write(run, LayerFile, preset);
        var screen = run.Run(LayerRowMenu, "choose Edit", "tap Cancel");
        Assert.Contains("== popup GeneralPurposePopupView", screen);
        Assert.Contains("saved by a newer version", screen);
        Assert.Contains("File saved by version 1.0", screen);
        Assert.DoesNotContain("== window 1", screen[screen.LastIndexOf("> tap Cancel")..]);

        run = new AppRun();
        var conditions = Json(run, "CutCondition.json");
        conditions["schemaVersion"] = "2.00";
        Write(run, "CutCondition.json", conditions);
        // A newer CutCondition.json is caught as well, this time when a new preset is started
        // rather than when an existing one is edited.
        screen = run.Run("tap ＋", "tap OK");
        Assert.Contains("== popup GeneralPurposePopupView", screen);
        Assert.Contains("saved by a newer version", screen);
    }

    [Fact]
    public void TomboLayerWithoutNameStopsTheSave()
    {
        var run = new AppRun();
        // A registration-mark layer with no name stops OK before the name popup appears, so the
        // list keeps its two seed presets.
        var screen = run.Run("tap ＋", "tap OK", "tap expTomboTab", "check cbxTomboRecognize on", "check rbtTomboLayer on", "tap OK");
        Assert.Contains("== popup CheckMessagePopupView", screen);
        Assert.Contains("Enter the name of the layer that holds the registration marks.", screen);
        Assert.DoesNotContain("GeneralPurpose1EntryPopupView", screen);
        Assert.Equal(2, Json(run, "Presets/PresetList.json")["presetList"]!.AsArray().Count);
    }

    [Fact]
    public void NamePopupRefusesEmptyAndDuplicateNames()
    {
        var run = new AppRun();
        // The second OK opens the name popup with an empty name, the third OK is refused, and the
        // existing name "Layer sample" is refused next; nothing is added.
        var screen = run.Run("tap ＋", "tap OK", "tap OK", "tap OK", "type entNewName Layer sample", "tap OK");
        Assert.Contains("name=ErrorLabel \"No name is entered.\"", screen);
        Assert.Contains("name=ErrorLabel \"This name is already registered.\"", screen);
        Assert.Equal(2, Json(run, "Presets/PresetList.json")["presetList"]!.AsArray().Count);
    }

    [Fact]
    public void NullSearchPositionsReadAsTheirDefaults()
    {
        var run = new AppRun();
        var machine = Json(run, "MachineInfo.json");
        // Nulls both the machine's search place type and the preset's first search position. The
        // model name check shows the edit page still rendered, and the saved position is expected
        // to come back as 5.
        machine["tomboDetectInfo"]!["searchPlaceType"] = null;
        Write(run, "MachineInfo.json", machine);
        var preset = Json(run, LayerFile);
        preset["cutSetting"]!["tombo"]!["tomboFirstSearchPos"] = null;
        Write(run, LayerFile, preset);
        var screen = run.Run(LayerRowMenu, "choose Edit", "tap OK");
        Assert.Contains("name=lblModelName \"Model X\"", screen);
        Assert.Equal(5, (int)Json(run, LayerFile)["cutSetting"]!["tombo"]!["tomboFirstSearchPos"]!);
    }

    [Fact]
    public void MachineWithoutSomeTomboSectionsStillOpensTheTomboTab()
    {
        // Two cases, each with a fresh AppRun, so the removals of one case never carry into the
        // other.
        foreach (var missing in new[] { new[] { "tomboDetectInfo", "tomboFunction" }, ["tomboType"] })
        {
            var run = new AppRun();
            var machine = Json(run, "MachineInfo.json");
            foreach (var section in missing) machine.AsObject().Remove(section);
            Write(run, "MachineInfo.json", machine);
            var screen = run.Run(LayerRowMenu, "choose Edit", "tap expTomboTab");
            Assert.Contains("name=cbxTomboRecognize", screen);
        }
    }

    [Fact]
    public void MachineFlagsHideTomboOutputAndFrame()
    {
        var run = new AppRun();
        var machine = Json(run, "MachineInfo.json");
        // The keys are copied first so the object is not changed while it is being enumerated;
        // every registration-mark type is then switched off.
        foreach (var flag in machine["tomboType"]!.AsObject().Select(p => p.Key).ToList()) machine["tomboType"]![flag] = false;
        machine["outputOption"]!["sort"] = false;
        machine["functionInfo"]!["createFrame"] = false;
        Write(run, "MachineInfo.json", machine);
        var screen = run.Run(LayerRowMenu, "choose Edit", "tap expLayoutTab");
        // Only the last rendering of the edit page is checked, so earlier renders that still
        // showed these sections cannot satisfy the DoesNotContain checks.
        screen = screen[screen.LastIndexOf("== page EditPage")..];
        Assert.Contains("Layout settings", screen);
        Assert.DoesNotContain("Registration mark settings", screen);
        Assert.DoesNotContain("Output settings", screen);
        Assert.DoesNotContain("cbxFrame", screen);
    }
}
