/*
 * Drives the POI module of the one started program; the tests share its markers and selection, so
 * each test sets up the state it checks.
 */
using Xunit;

public class POIModuleTests
{
    [Fact]
    public void StartLeavesTheMapModuleInView()
    {
        POIModule lPOI = StartedProgram.POI;

        // StartApp already put the module in view, so View is expected to report no change until
        // Preview moves it away.
        Assert.False(lPOI.View());
        Assert.True(lPOI.Preview());
        Assert.True(lPOI.View());
    }

    [Fact]
    public void SelectAllAndUnselectAllChangeEachNodeAndNullChangesNothing()
    {
        POIModule lPOI = StartedProgram.POI;
        DataNode lNode = StartedProgram.Nodes[0];

        Assert.True(lPOI.SelectAll(null));
        Assert.True(lPOI.Select(lNode));
        Assert.True(lPOI.UnselectAll(null));
        // False because node 0 stayed in the selection: the null lists changed nothing, and
        // HashSet.Add refuses the duplicate.
        Assert.False(lPOI.Select(lNode));

        Assert.True(lPOI.SelectAll(StartedProgram.Nodes));
        Assert.All(StartedProgram.Nodes, n => Assert.False(lPOI.Select(n)));
        Assert.True(lPOI.UnselectAll(StartedProgram.Nodes));
        Assert.All(StartedProgram.Nodes, n => Assert.False(lPOI.Unselect(n)));
    }

    [Fact]
    public void DeactivateHidesEveryMarkerAndActivateSwitchesItOn()
    {
        POIModule lPOI = StartedProgram.POI;

        lPOI.Deactivate();
        Assert.False(lPOI.gameObject.activeSelf);
        // Hide returning false for each node shows that every marker was already switched off.
        Assert.All(StartedProgram.Nodes, n => Assert.False(lPOI.Hide(n)));

        lPOI.Activate();
        Assert.True(lPOI.gameObject.activeSelf);
        Assert.True(lPOI.ShowAll());
        Assert.All(StartedProgram.Nodes, n => Assert.False(lPOI.Show(n)));
    }

    [Fact]
    public void ANodeOfNoModuleChangesNothing()
    {
        POIModule lPOI = StartedProgram.POI;
        // A node that no module holds: ContainsKey, Remove and TryGetValue all miss, so each call
        // returns false.
        DataNode lStranger = new DataNode(SimpleJSON.JSON.Parse("{}"));

        Assert.False(lPOI.Select(lStranger));
        Assert.False(lPOI.Unselect(lStranger));
        Assert.False(lPOI.Show(lStranger));
        Assert.False(lPOI.Hide(lStranger));
    }
}
