using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The points of interest: one marker GameObject for each data node, under the module's transform.
/// </summary>
public class POIModule : AMapModule
{
    private Dictionary<DataNode, GameObject> mMarkers = new Dictionary<DataNode, GameObject>();
    private HashSet<DataNode> mSelection = new HashSet<DataNode>();
    private int mMode;

    public override IEnumerator Setup(List<DataNode> pNode)
    {
        for (int i = 0; i < pNode.Count; i++)
        {
            GameObject lMarker = new GameObject("POI " + i);
            lMarker.transform.SetParent(transform);
            mMarkers[pNode[i]] = lMarker;
        }

        yield return null;
    }

    public override bool SetMode(int pMode)
    {
        if (mMode == pMode)
        {
            return false;
        }

        mMode = pMode;
        return true;
    }

    public override bool Select(DataNode pNode)
    {
        return mMarkers.ContainsKey(pNode) && mSelection.Add(pNode);
    }

    public override bool Unselect(DataNode pNode)
    {
        return mSelection.Remove(pNode);
    }

    public override bool Show(DataNode pNode)
    {
        return SetShown(pNode, true);
    }

    public override bool ShowAll(List<DataNode> pAllNode = null)
    {
        return ForEachNode(pAllNode, Show);
    }

    public override bool Hide(DataNode pNode)
    {
        return SetShown(pNode, false);
    }

    public override bool HideAll(List<DataNode> pAllNode = null)
    {
        return ForEachNode(pAllNode, Hide);
    }

    /// <summary>
    /// Runs the action on each node of the list, or on every node of the module when the list is null.
    /// </summary>
    private bool ForEachNode(List<DataNode> pAllNode, Func<DataNode, bool> pAction)
    {
        foreach (DataNode lNode in pAllNode ?? new List<DataNode>(mMarkers.Keys))
        {
            pAction(lNode);
        }

        return true;
    }

    /// <summary>
    /// Switches the node's marker; false when it already was so or when the node is none of the module's.
    /// </summary>
    private bool SetShown(DataNode pNode, bool pShown)
    {
        GameObject lMarker;
        if (!mMarkers.TryGetValue(pNode, out lMarker) || lMarker.activeSelf == pShown)
        {
            return false;
        }

        lMarker.SetActive(pShown);
        return true;
    }
}
