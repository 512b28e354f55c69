using System.Collections.Generic;
using UnityEngine;
using System.Collections;

/// <summary>
/// Base for the map modules; it adds Preview and View as SetMode(0) and SetMode(1), and Deactivate
/// hides everything before the GameObject is switched off.
/// </summary>
public abstract class AMapModule : MonoBehaviour, IModule
{
    public abstract IEnumerator Setup(List<DataNode> pNode);

    /// <summary>
    /// Activate or disable the calculation of simulation, between preview (pMode = 0) or view (pMode = 1)
    /// Depend of the implementation.
    /// </summary>
    /// <param name="pMode"></param>
    /// <returns></returns>
    public abstract bool SetMode(int pMode);

    public abstract bool Select(DataNode pNode);
    public abstract bool Unselect(DataNode pNode);
    public abstract bool Show(DataNode pNode);
    public abstract bool ShowAll(List<DataNode> pAllNode = null);
    public abstract bool Hide(DataNode pNode);
    public abstract bool HideAll(List<DataNode> pAllNode = null);

    public virtual void UpdateModule()
    {

    }

    /// <summary>
    /// Enable this module
    /// </summary>
    public virtual void Activate()
    {
        gameObject.SetActive(true);

    }

    /// <summary>
    /// Disable this module
    /// </summary>
    public virtual void Deactivate()
    {
        // HideAll runs while the object is still active, so the subclass can still reach its shown
        // content; a call with no list passes null.
        HideAll();
        gameObject.SetActive(false);
    }

    public virtual void UpdateLanguage()
    {

    }

    /// <summary>
    /// Preview is basically SetMode(0)
    /// </summary>
    /// <returns></returns>
    public virtual bool Preview()
    {
        return SetMode(0);
    }

    /// <summary>
    /// View is basically SetMode(1)
    /// </summary>
    /// <returns></returns>
    public virtual bool View()
    {
        return SetMode(1);
    }

    /// <summary>
    /// Select All. If the List of DataNode is null nothing is done.
    /// </summary>
    /// <param name="pAllNode"></param>
    /// <returns></returns>
    public virtual bool SelectAll(List<DataNode> pAllNode = null)
    {
        // A null list makes this a no-op that still returns true; the return values of the single
        // Select calls are ignored.
        if (pAllNode != null)
        {
            for (int i = 0; i < pAllNode.Count; i++)
            {
                Select(pAllNode[i]);
            }
        }

        return true;
    }
    /// <summary>
    /// UnSelect All. If the List of DataNode is null nothing is done.
    /// </summary>
    /// <param name="pAllNode"></param>
    /// <returns></returns>
    public virtual bool UnselectAll(List<DataNode> pAllNode = null)
    {
        // Same rule as SelectAll: null does nothing and the result is always true, whatever
        // Unselect returns.
        if (pAllNode != null)
        {
            for (int i = 0; i < pAllNode.Count; i++)
            {
                Unselect(pAllNode[i]);
            }
        }

        return true;
    }
}
