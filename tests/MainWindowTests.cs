/*
 * Tests that start the program through AppRun, optionally edit its data folder's JSON files first,
 * feed it scripted UI commands, and then check the returned screen text and the files the program
 * wrote. Each test makes a fresh AppRun, so no data is shared between tests. A run's folders keep
 * their files between calls to Run, which lets one test run the program twice. Files are always
 * re-read from disk after Run, so the checks see what the program saved rather than what the test
 * edited.
 */
using System.Text.Json.Nodes;

namespace CutSettingTool.Tests;

/// <summary>Start-up and the main window's preset jobs, each through the program's real start.</summary>
public class MainWindowTests
{
    // Rows of the host data: #17 is the "…" of "Layer sample", #22 that of "Colour sample"; #6 is the file menu.
    const string LayerRowMenu = "tap #17", ColourRowMenu = "tap #22", FileMenu = "tap #6";

    /// <summary>
    /// Reads through run.Read on every call, so a check made after Run sees the program's output
    /// and not the node the test edited before it.
    /// </summary>
    static JsonNode Json(AppRun run, string relative) => JsonNode.Parse(run.Read(relative))!;
    /// <summary>
    /// Names come back in list order, so Assert.Equal against this array checks order as well as
    /// membership.
    /// </summary>
    static string[] PresetNames(AppRun run) =>
        Json(run, "Presets/PresetList.json")["presetList"]!.AsArray().Select(p => (string)p!["presetName"]!).ToArray();

    [Fact]
    public void StartShowsModelNameTranslatedLabelsAndPresetRows()
    {
        // With no commands, Run returns the screen as it stands right after start-up.
        var screen = new AppRun().Run();
        Assert.Contains("name=lblModelName \"Model X\"", screen);
        Assert.Contains("name=btnLayerSetting \"Layer settings\"", screen);
        Assert.Contains("Label \"Layer sample\"", screen);
        Assert.Contains("Label \"Colour sample\"", screen);
    }

    [Fact]
    public void StartWithoutPresetFolderShowsTheErrorView()
    {
        var run = new AppRun();
        var input = Json(run, "CutSettingToolInput.json");
        // The edited input must be written back before Run, because the program reads it only when
        // it starts.
        input.AsObject().Remove("presetFolderPath");
        File.WriteAllText(Path.Combine(run.Data, "CutSettingToolInput.json"), input.ToJsonString());
        var screen = run.Run();
        Assert.Contains("name=lblFileLoadErr \"Unable to start correctly.Exiting.\"", screen);
        Assert.DoesNotContain("Layer sample", screen);
    }

    [Fact]
    public void NewerPresetListShowsTheVersionErrorView()
    {
        var run = new AppRun();
        var list = Json(run, "Presets/PresetList.json");
        // The schema version is raised and the major version set to 2, and the error text below is
        // expected to end with "version 2.0".
        list["schemaVersion"] = "1.10";
        list["application"]!["majorVersion"] = "2";
        File.WriteAllText(Path.Combine(run.Presets, "PresetList.json"), list.ToJsonString());
        var screen = run.Run("tap btnOk");
        Assert.Contains("name=lblFileLoadErr \"The preset list was saved by a newer version", screen);
        Assert.Contains("version 2.0\"", screen);
        // After OK on the error view, the file still holds 1.10, so a list from a newer version is
        // left unwritten.
        Assert.Equal("1.10", (string)Json(run, "Presets/PresetList.json")["schemaVersion"]!);
    }

    [Fact]
    public void OkEndsTheProgramAndWritesThePresetList()
    {
        var run = new AppRun();
        var list = Json(run, "Presets/PresetList.json");
        // Setting softwareName to "Older" makes it visible whether the list is saved again: after
        // OK it must read "HostApp".
        list["application"]!["softwareName"] = "Older";
        File.WriteAllText(Path.Combine(run.Presets, "PresetList.json"), list.ToJsonString());
        // The trailing "show" must never run: the transcript ends with "= exit" and holds no ">
        // show". Stripping "\r" keeps the EndsWith check independent of line endings.
        var screen = run.Run("tap btnOk", "show");
        Assert.EndsWith("= exit\n", screen.Replace("\r", ""));
        Assert.DoesNotContain("> show", screen);
        Assert.Equal("HostApp", (string)Json(run, "Presets/PresetList.json")["application"]!["softwareName"]!);
    }

    [Fact]
    public void NewOpensTheEditWindowWithTheChosenType()
    {
        // "＋" is the new-preset button's text exactly as it appears on screen; the two checks pick
        // the colour favourite type and RGB before OK.
        var screen = new AppRun().Run("tap ＋", "check rbtFtColor", "check rbtCmRGB", "tap OK");
        Assert.Contains("== window 1 \"(No name)\" 1000x800 [key]", screen);
        Assert.Contains("Label \"Set favorites by color\"", screen);
    }

    [Fact]
    public void NewLayerPresetWithoutLayerListOpensTheLayerWindowFirst()
    {
        var run = new AppRun();
        // Without LayerList.json there are no layers. The first OK accepts the new-preset dialog
        // with its default choices, and the second OK dismisses the popup that leads on to the
        // layer window.
        File.Delete(Path.Combine(run.Presets, "LayerList.json"));
        var screen = run.Run("tap ＋", "tap OK", "tap OK");
        Assert.Contains("== popup CheckMessagePopupView", screen);
        Assert.Contains("No layers are set yet.", screen);
        Assert.Contains("== window 1 \"Layer settings\" 460x600 [key]", screen);
    }

    [Fact]
    public void RenameRefusesBadNamesThenWritesTheNewName()
    {
        var run = new AppRun();
        // An empty name, 101 characters (one over the limit), the other row's name and then a
        // valid one: each refused OK leaves the dialog open, so the next "type" goes into the same
        // entNewName.
        var screen = run.Run(LayerRowMenu, "choose Rename",
            "type entNewName \"\"", "tap OK",
            "type entNewName " + new string('x', 101), "tap OK",
            "type entNewName Colour sample", "tap OK",
            "type entNewName Renamed", "tap OK");
        Assert.Contains("name=ErrorLabel \"No name is entered.\"", screen);
        Assert.Contains("name=ErrorLabel \"The name is longer than 100 characters.\"", screen);
        Assert.Contains("name=ErrorLabel \"This name is already registered.\"", screen);
        // Only the last, valid name is saved, and the row keeps its first place.
        Assert.Equal(["Renamed", "Colour sample"], PresetNames(run));
        // The renamed row's own preset file, named by its id, must carry the new name too.
        Assert.Equal("Renamed", (string)Json(run, "Presets/20240101120000000.json")["preset"]!["presetName"]!);
        // Only the text after the last "== page" is checked, so the label must be on the final
        // redraw of the main page.
        Assert.Contains("Label \"Renamed\"", screen[screen.LastIndexOf("== page")..]);
    }

    [Fact]
    public void CopyWritesANewPresetFileAndRow()
    {
        var run = new AppRun();
        run.Run(ColourRowMenu, "choose Copy", "type entNewName Copied", "tap OK");
        var list = Json(run, "Presets/PresetList.json")["presetList"]!.AsArray();
        // The copy is added at the end as the third row, with an id of its own rather than the
        // source's id.
        Assert.Equal(3, list.Count);
        var id = (string)list[2]!["presetId"]!;
        Assert.NotEqual("20240101120000001", id);
        var copy = Json(run, $"Presets/{id}.json")["preset"]!;
        Assert.Equal(("Copied", id), ((string)copy["presetName"]!, (string)copy["presetId"]!));
    }

    [Fact]
    public void DeleteAsksAndOnlyOkDeletes()
    {
        var run = new AppRun();
        // Cancel must leave the file in place; the second Run works on the same folder, and there
        // OK removes both the file and its row.
        run.Run(ColourRowMenu, "choose Delete", "tap Cancel");
        Assert.True(File.Exists(Path.Combine(run.Presets, "20240101120000001.json")));
        run.Run(ColourRowMenu, "choose Delete", "tap OK");
        Assert.False(File.Exists(Path.Combine(run.Presets, "20240101120000001.json")));
        Assert.Equal(["Layer sample"], PresetNames(run));
    }

    [Fact]
    public void SelectAllFromTheMenuAndTheHeaderBox()
    {
        var screen = new AppRun().Run(FileMenu, "choose \"Select all\"", "show", "tap cbxHeader");
        // This slice covers only the screen after "Select all": the header box is checked and no
        // row box is left unchecked.
        var afterMenu = screen[screen.IndexOf("> show")..screen.IndexOf("> tap cbxHeader")];
        Assert.Contains("name=cbxHeader [x]", afterMenu);
        Assert.DoesNotContain("CheckBox [ ]", afterMenu);
        // Tapping the header box again clears every row box.
        Assert.DoesNotContain("CheckBox [x]", screen[screen.IndexOf("> tap cbxHeader")..]);
    }

    [Fact]
    public void ReorderWritesThePresetListInTheNewOrder()
    {
        var run = new AppRun();
        // Moves the item at index 0 of ConditionPresetCollection to index 1.
        run.Run("move ConditionPresetCollection 0 1");
        Assert.Equal(["Colour sample", "Layer sample"], PresetNames(run));
    }

    [Fact]
    public void ExportThenImportAddsRowsWithUniqueNames()
    {
        var run = new AppRun();
        var archive = Path.Combine(run.Dir, "out.fcp");
        // Ticking the header box selects both rows for export, and each "answer" fills the file
        // dialog. Importing names that already exist adds "-1" to them, and no tmpImport folder
        // may be left behind.
        run.Run("tap cbxHeader", FileMenu, "choose Export", "answer " + archive, FileMenu, "choose Import", "answer " + archive);
        Assert.Equal(["Layer sample", "Colour sample", "Layer sample-1", "Colour sample-1"], PresetNames(run));
        Assert.False(Directory.Exists(Path.Combine(run.Presets, "tmpImport")));
    }

    [Fact]
    public void ImportStoppedByANewerPresetKeepsTheEarlierOnesListedWithTheirNewLayer()
    {
        var run = new AppRun();
        var layers = Json(run, "Presets/LayerList.json");
        layers["layerList"] = new JsonArray(new JsonObject { ["layerId"] = "L1", ["layerName"] = "Extra" });
        var preset = Json(run, "Presets/20240101120000000.json");
        // Every favourite row of the preset points to the archive's own layer L1.
        foreach (var row in preset["favorite"]!["favoriteList"]!.AsArray()) row!["layerId"] = "L1";
        var archive = Path.Combine(run.Dir, "mixed.fcp");
        using (var zip = System.IO.Compression.ZipFile.Open(archive, System.IO.Compression.ZipArchiveMode.Create))
        {
            void Add(string name, JsonNode json)
            {
                using var writer = new StreamWriter(zip.CreateEntry(name).Open());
                writer.Write(json.ToJsonString());
            }
            Add("LayerList.json", layers);
            foreach (var name in new[] { "A1", "A2", "A3" }) Add(name + ".json", preset);
            // ToJsonString has already serialised A1 to A3, so only B, written last, carries the
            // newer schema version.
            preset["schemaVersion"] = "1.10";
            Add("B.json", preset);
        }
        var screen = run.Run(FileMenu, "choose Import", "answer " + archive);
        Assert.Contains("A preset to import was saved by a newer version", screen);
        // Preset files starting with "2", minus the two starting ids, are the ones the import
        // wrote.
        var imported = Directory.GetFiles(run.Presets, "2*.json").Select(Path.GetFileNameWithoutExtension).Except(["20240101120000000", "20240101120000001"]).ToList();
        Assert.NotEmpty(imported);
        var listed = Json(run, "Presets/PresetList.json")["presetList"]!.AsArray().Select(p => (string)p!["presetId"]!);
        // Assert.Subset checks that every imported id is in the list; the list may also hold
        // others.
        Assert.Subset(listed.ToHashSet(), imported.ToHashSet());
        var extra = Json(run, "Presets/LayerList.json")["layerList"]!.AsArray().Single(l => (string)l!["layerName"]! == "Extra")!;
        // The layer named "Extra" may have gained an id other than L1, and each imported preset's
        // first favourite must point to that id.
        Assert.All(imported, id => Assert.Equal((string)extra["layerId"]!, (string)Json(run, $"Presets/{id}.json")["favorite"]!["favoriteList"]![0]!["layerId"]!));
    }

    [Fact]
    public void ImportOfAnotherModelsArchiveIsRefused()
    {
        var run = new AppRun();
        var input = Json(run, "CutSettingToolInput.json");
        // With modelType set to 3, the Preset.fcp in the data folder belongs to another model, so
        // importing it must leave both original presets and nothing more.
        input["modelType"] = 3;
        File.WriteAllText(Path.Combine(run.Data, "CutSettingToolInput.json"), input.ToJsonString());
        var screen = run.Run(FileMenu, "choose Import", "answer " + Path.Combine(run.Data, "Preset.fcp"));
        Assert.Contains("The import contains presets for another model.", screen);
        Assert.Equal(2, PresetNames(run).Length);
    }
}
