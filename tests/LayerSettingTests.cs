/*
 * Drives the layer settings window and its import from favourites through AppRun, then reads
 * LayerList.json, PresetList.json and the Presets folder to see what OK, Cancel and delete
 * actually wrote. Layers and PresetNames return names in file order, so equality checks also test
 * the order of rows. The seed data is changed first to reach branches: an unreadable or missing
 * layer list, favourites without a list, and a newer schema version.
 */
using System.Text.Json.Nodes;

namespace CutSettingTool.Tests;

/// <summary>The layer window (LayerSettingPage) and its import from favourites, each through the program's real start.</summary>
public class LayerSettingTests
{
    // Layer rows of the host data: #10 is the "…" of "Cut", #13 that of "Crease"; a third row's "…" is #16.
    const string CutMenu = "tap #10", ThirdMenu = "tap #16";

    static JsonNode Json(AppRun run, string relative) => JsonNode.Parse(run.Read(relative))!;
    static string[] Layers(AppRun run) =>
        Json(run, "Presets/LayerList.json")["layerList"]!.AsArray().Select(l => (string)l!["layerName"]!).ToArray();
    static string[] PresetNames(AppRun run) =>
        Json(run, "Presets/PresetList.json")["presetList"]!.AsArray().Select(p => (string)p!["presetName"]!).ToArray();

    [Fact]
    public void AddRenameReorderAndOkWriteTheLayerListCancelWritesNothing()
    {
        var run = new AppRun();
        // The first session adds "Dropped" and cancels, so it must leave no trace. The second
        // session adds "Score", renames the third row to "Score2" and moves it from index 2 to 0
        // before OK.
        run.Run("tap btnLayerSetting", "tap btnPlus", "type entNewName Dropped", "tap OK", "tap btnCancel",
            "tap btnLayerSetting", "tap btnPlus", "type entNewName Score", "tap OK",
            ThirdMenu, "choose Edit", "type entNewName Score2", "tap OK", "move ConditionPresetCollection 2 0", "tap btnOk");
        Assert.Equal(["Score2", "Cut", "Crease"], Layers(run));
        Assert.StartsWith("L", (string)Json(run, "Presets/LayerList.json")["layerList"]![0]!["layerId"]!);
    }

    [Fact]
    public void UnreadableLayerListAndAFavouriteSectionWithoutListStillOpenTheLayerWindowAndTheEditPage()
    {
        var run = new AppRun();
        // A layer list holding JSON null and a layerTool section without favoriteList must not
        // stop either window from opening. Adding one layer then writes a list that holds only
        // that layer.
        File.WriteAllText(Path.Combine(run.Presets, "LayerList.json"), "null");
        var favourites = Json(run, "Favorite.json");
        favourites["layerTool"]!.AsObject().Remove("favoriteList");
        File.WriteAllText(Path.Combine(run.Data, "Favorite.json"), favourites.ToJsonString());
        var screen = run.Run("tap #17", "choose Edit", "tap Cancel", "tap btnLayerSetting", "tap btnPlus", "type entNewName Score", "tap OK", "tap btnOk");
        Assert.Contains("== page EditPage", screen);
        Assert.Equal(["Score"], Layers(run));
        Assert.DoesNotContain("unhandled", screen);
    }

    [Fact]
    public void DeletingAUsedLayerDeletesItsPresetOnOk()
    {
        var run = new AppRun();
        // Deleting Cut first warns that presets use it. After the two confirmations and OK, both
        // the layer and the Layer sample preset (its file and its list row) are gone.
        var screen = run.Run("tap btnLayerSetting", CutMenu, "choose Delete", "tap OK", "tap OK", "tap btnOk");
        Assert.Contains("Cut is used by the following presets", screen);
        Assert.Equal(["Crease"], Layers(run));
        Assert.False(File.Exists(Path.Combine(run.Presets, "20240101120000000.json")));
        Assert.Equal(["Colour sample"], PresetNames(run));
    }

    [Fact]
    public void ImportFromFavouritesAddsLayersAndAPresetCancelRemovesIt()
    {
        var run = new AppRun();
        var list = Json(run, "Presets/LayerList.json");
        // Crease is removed from the list, and Score and Fold are appended to the favourites. The
        // import is then expected to add back every favourite layer missing from the list, in
        // favourite order.
        list["layerList"]!.AsArray().RemoveAt(1);
        File.WriteAllText(Path.Combine(run.Presets, "LayerList.json"), list.ToJsonString());
        var favorites = Json(run, "Favorite.json");
        foreach (var name in new[] { "Score", "Fold" })
            favorites["layerCondition"]!["favoriteList"]!.AsArray().Add(new JsonObject { ["layerName"] = name, ["tool"] = "", ["condition"] = "Standard" });
        File.WriteAllText(Path.Combine(run.Data, "Favorite.json"), favorites.ToJsonString());
        // Snapshot of the folder before the run, so Except yields only files the run created.
        // Single then also proves that the second import, left with Cancel, kept no file.
        var original = Directory.GetFiles(run.Presets);
        var screen = run.Run("tap btnLayerSetting", "tap btnFromFavorite", "tap OK", "tap btnLoad", "tap btnOk",
            "tap btnLayerSetting", "tap btnFromFavorite", "tap OK", "check rbtSetConditionTool", "tap btnLoad", "tap btnCancel");
        Assert.Contains("== page ImportLayerPage", screen);
        Assert.Equal(["Cut", "Crease", "Score", "Fold"], Layers(run));
        var ids = Json(run, "Presets/LayerList.json")["layerList"]!.AsArray().Select(l => (string)l!["layerId"]!).ToArray();
        Assert.Equal(ids.Length, ids.Distinct().Count());
        var added = Assert.Single(Directory.GetFiles(run.Presets).Except(original));
        var favorite = Json(run, Path.Combine("Presets", Path.GetFileName(added)))["favorite"]!;
        Assert.Equal(1, (int)favorite["favoriteConditionSelect"]!);
        var rows = favorite["favoriteList"]!.AsArray();
        // The automatic preset's rows reference exactly the three imported layers, in order, and
        // not Cut, which was already in the list.
        Assert.Equal(ids[1..], rows.Select(r => (string)r!["layerId"]!));
        Assert.All(rows, r => Assert.Equal("Standard", (string)r!["condition"]!));
        Assert.Equal(["Layer sample", "Colour sample", "Auto preset"], PresetNames(run));
    }

    [Fact]
    public void NewerVersionEmptyOrDuplicateNameAndNoLayerAreRefused()
    {
        var run = new AppRun();
        var list = Json(run, "Presets/LayerList.json");
        list["schemaVersion"] = "1.10";
        File.WriteAllText(Path.Combine(run.Presets, "LayerList.json"), list.ToJsonString());
        // Refusals in order: OK on the version popup, then an empty name, then the existing name
        // "Cut". After Cancel, Cut and then the row that takes its place are deleted, so the final
        // OK meets an empty list and the window stays open.
        var screen = run.Run("tap btnLayerSetting", "tap OK",
            "tap btnPlus", "tap OK", "type entNewName Cut", "tap OK", "tap Cancel",
            CutMenu, "choose Delete", "tap OK", "tap OK", CutMenu, "choose Delete", "tap OK", "tap btnOk");
        Assert.Contains("saved by a newer version", screen);
        Assert.Contains("No name is entered.", screen);
        Assert.Contains("This name is already registered.", screen);
        var last = screen[screen.LastIndexOf("> tap btnOk")..];
        Assert.Contains("== window 1 \"Layer settings\" 460x600 [key]", last);
        Assert.Contains("No layers are set. Add at least one layer.", last);
        // The refused OK writes nothing, so the file keeps its newer version string.
        Assert.Equal("1.10", (string)Json(run, "Presets/LayerList.json")["schemaVersion"]!);
    }

    [Fact]
    public void NewLayerPresetOpensTheEditPageAfterTheLayerListAndItsLayerWindowOffersNoDelete()
    {
        var run = new AppRun();
        // Without a layer list, a new layer preset first opens the layer window to create one.
        // From the edit page, "Layer list settings" reopens that window, and the test checks its
        // row menu.
        File.Delete(Path.Combine(run.Presets, "LayerList.json"));
        var screen = run.Run("tap ＋", "tap OK", "tap OK", "tap btnPlus", "type entNewName L1", "tap OK", "tap btnOk",
            "check #0 on", "tap \"Layer list settings\"", CutMenu, "choose Edit", "type entNewName L2", "tap OK", "tap btnOk");
        Assert.Contains("== window 1 \"(No name)\" 1000x800 [key]", screen);
        // The slice runs from the last action sheet to the choice made on it, so only the menu of
        // the layer window opened from the edit page is checked for Delete.
        var sheet = screen[screen.LastIndexOf("== sheet")..screen.LastIndexOf("> choose Edit")];
        Assert.DoesNotContain("Delete", sheet);
        Assert.Contains("Entry \"L2\"", screen[screen.LastIndexOf("> tap btnOk")..]);
        Assert.Equal(["L2"], Layers(run));
    }
}
