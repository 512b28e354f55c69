/*
 * Checks the data the started program loads: one DataNode for each config.json entry, in file
 * order, each with a Behavior. The templates and styles come from the node's behavior key or,
 * where keys are missing, from named styles of styles.json.
 */
using System.IO;
using SimpleJSON;
using UnityEngine;
using Xunit;

public class DataTests
{
    [Fact]
    public void StartLoadsOneNodeForEachConfigEntry()
    {
        // Reads the same file that DataManager.Setup parses, so the counts and names compare the
        // loaded list with its source.
        JSONNode lConfig = JSON.Parse(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "config", "config.json")));

        Assert.Equal(lConfig.Count, StartedProgram.Nodes.Count);
        for (int i = 0; i < lConfig.Count; i++)
        {
            Assert.Equal(lConfig[i]["name"].Value, StartedProgram.Nodes[i].Node["name"].Value);
            Assert.NotNull(StartedProgram.Nodes[i].Behavior);
        }
        Assert.Equal("GridMenu", StartedProgram.Nodes[1].Behavior.MainTemplate);
    }

    [Fact]
    public void WholeBehaviorTakesEveryValue()
    {
        Behavior lBehavior = StartedProgram.Nodes[0].Behavior;

        Assert.Equal("GridMenu", lBehavior.MainTemplate);
        Assert.Equal("PathBreadcrumb", lBehavior.BreadcrumbTemplate);
        Assert.Equal("IconMenuItem", lBehavior.MenuItemTemplate);
        Assert.Equal("main", lBehavior.MainStyle.Name);
        Assert.Equal("#003366", lBehavior.MainStyle.Properties["background"].Value);
        Assert.Equal("breadcrumb", lBehavior.BreadcrumbStyle.Name);
        Assert.Equal("menuItem", lBehavior.MenuItemStyle.Name);
        Assert.Equal("#FFCC00", lBehavior.MenuItemStyle.Properties["color"].Value);
        Assert.Equal("world", lBehavior.WorldStyle.Name);
        Assert.Equal("Point", lBehavior.WorldNode["type"].Value);
        // Value gives a JSON number as its JSON text, so the coordinate compares as the string
        // 5.72.
        Assert.Equal("5.72", lBehavior.WorldNode["coordinates"][0].Value);
        Assert.Equal("zoom", lBehavior.FunctionsNode["onSelect"].Value);
    }

    [Fact]
    public void MissingKeysKeepTheDefaultStyles()
    {
        Behavior lPartial = StartedProgram.Nodes[1].Behavior;
        // A Behavior built from no node at all, so every value checked below must be a default.
        Behavior lNone = new Behavior(null, null);

        // Same checks the very instance that Style holds, not an equal copy.
        Assert.Same(Style.GetStyle("NoBreadcrumb"), lPartial.BreadcrumbStyle);
        Assert.Same(Style.GetStyle("SimpleListMenu"), lPartial.MainStyle);
        Assert.Equal("#0000FF", lPartial.WorldStyle.Properties["color"].Value);
        Assert.Null(lPartial.WorldNode);
        Assert.Null(lPartial.FunctionsNode);

        Assert.Equal("SimpleListMenu", lNone.MainTemplate);
        Assert.Equal("NoBreadcrumb", lNone.BreadcrumbTemplate);
        Assert.Equal("SimpleMenuItem", lNone.MenuItemTemplate);
        Assert.Equal("24", lNone.MainStyle.Properties["font_size"].Value);
        Assert.Same(Style.GetStyle("SimpleMenuItem"), lNone.MenuItemStyle);
        Assert.Same(Style.GetStyle("worldDefault"), lNone.WorldStyle);
        // GetStyle leaves its result null when TryGetValue finds no such name.
        Assert.Null(Style.GetStyle("Unknown"));
    }
}
