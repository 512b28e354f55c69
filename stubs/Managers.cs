// Stand-ins for the renderer, device and interface parts that BaseApplication starts: camera, touch,
// 3D display, menu, media, content style and the loading screen, which prints what it would show.
using System;
using System.Collections;
using UnityEngine;

public class CameraManager : MonoBehaviour
{
    public void Setup(IWorldManager pWorld)
    {
    }

    public void Activate()
    {
        gameObject.SetActive(true);
    }
}

public class TouchManager : MonoBehaviour
{
    public void Setup(CameraManager pCamera)
    {
    }

    public void Activate()
    {
        gameObject.SetActive(true);
    }
}

public class Displayer3D
{
}

public class MenuManager
{
    public void Setup()
    {
    }
}

public class MediaManager
{
    private static readonly MediaManager mInstance = new MediaManager();

    public static MediaManager GetInstance()
    {
        return mInstance;
    }

    public IEnumerator Setup()
    {
        yield return null;
    }
}

public static class ContentStyle
{
    public static void ApplyDefault()
    {
    }
}

public static class LoadingManager
{
    public static void SetInfo(string pInfo)
    {
        Console.WriteLine(pInfo);
    }

    public static void SetMainCompletion(float pCompletion, bool pShown)
    {
        Console.WriteLine("  {0:0}%", pCompletion * 100);
    }

    public static void SetSecondCompletion(float pCompletion, bool pShown)
    {
    }

    public static void Close()
    {
        Console.WriteLine("Loading screen closed.");
    }
}
