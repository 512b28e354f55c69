using System.Collections;
using System.Collections.Generic;
using System.IO;
using SimpleJSON;
using UnityEngine;

/// <summary>
/// Loads the styles and the data nodes from the config folder of the streaming assets, where the
/// installer puts styles.json and config.json.
/// </summary>
public class DataManager
{
    private const string cConfigFolder = "config";
    private const string cConfigFilename = "config.json";
    private const string cStylesFilename = "styles.json";

    private static DataManager mInstance;

    private List<DataNode> mAllNode = new List<DataNode>();

    public static DataManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new DataManager();
        }

        return mInstance;
    }

    /// <summary>
    /// Reads the styles first, since each node's Behavior takes its defaults from them, then the
    /// nodes of config.json, a JSON array, anew.
    /// </summary>
    public IEnumerator Setup()
    {
        string lConfigPath = Path.Combine(Application.streamingAssetsPath, cConfigFolder);
        Style.Load(JSON.Parse(File.ReadAllText(Path.Combine(lConfigPath, cStylesFilename))));
        yield return null;

        JSONNode lConfig = JSON.Parse(File.ReadAllText(Path.Combine(lConfigPath, cConfigFilename)));
        List<DataNode> lAllNode = new List<DataNode>();
        for (int i = 0; i < lConfig.Count; i++)
        {
            lAllNode.Add(new DataNode(lConfig[i]));
        }

        mAllNode = lAllNode;
        yield return null;
    }

    public List<DataNode> GetAllNode()
    {
        return mAllNode;
    }
}
