using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartRegistersEveryModuleAndFindsThemByType()
    {
        var lModules = StartedProgram.App.GetModules();

        Assert.Equal(14, lModules.Count);
        Assert.All(lModules, m => Assert.Equal(!(m is DownloadModule), ((Component)m).gameObject.activeSelf));
        Assert.All(lModules.OfType<StandInModule>(), m => Assert.True(m.IsSetUp));
        Assert.NotNull(StartedProgram.App.TouchMng);

        POIModule lPOI;
        Assert.True(BaseApplication.GetModule(out lPOI));
        IModule lFirst;
        Assert.True(BaseApplication.GetModule(out lFirst));
        Assert.Same(lPOI, lFirst);
        MainApplication lNotAModule;
        Assert.False(BaseApplication.GetModule(out lNotAModule));
        Assert.Null(lNotAModule);

        // The registered count survives clearing the returned list, so GetModules is expected to
        // hand out a copy.
        lModules.Clear();
        Assert.Equal(14, StartedProgram.App.GetModules().Count);
    }
}
