using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program started once, as the player starts it, for all the tests.
/// </summary>
public static class StartedProgram
{
    static StartedProgram()
    {
        Player.Main();
    }

    public static BaseApplication App
    {
        get { return BaseApplication.GetInstance(); }
    }

    public static POIModule POI
    {
        get
        {
            POIModule lPOI;
            BaseApplication.GetModule(out lPOI);
            return lPOI;
        }
    }

    public static List<DataNode> Nodes
    {
        get { return DataManager.GetInstance().GetAllNode(); }
    }
}
