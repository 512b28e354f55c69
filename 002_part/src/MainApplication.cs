using System.Collections;
using UnityEngine;

/// <summary>
/// The application: it gives the canvas and the menu, and starts with every map module in view.
/// </summary>
public class MainApplication : BaseApplication
{
    protected override void InitApp()
    {
        MainCanvas = new GameObject("MainCanvas").AddComponent<Canvas>();
        MenuMgr = new MenuManager();
    }

    protected override IEnumerator StartApp()
    {
        foreach (IModule lModule in GetModules())
        {
            AMapModule lMapModule = lModule as AMapModule;
            if (lMapModule != null)
            {
                lMapModule.View();
            }
        }

        yield return null;
    }
}
