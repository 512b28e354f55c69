using System.Collections.Generic;
using SimpleJSON;

/// <summary>
/// A style: its name and its JSON properties. The named styles come from styles.json; the others are
/// made from a data node's behavior.
/// </summary>
public class Style
{
    private static Dictionary<string, Style> mAllStyle = new Dictionary<string, Style>();

    public string Name { get; private set; }

    public JSONNode Properties { get; private set; }

    private Style(string pName, JSONNode pProperties)
    {
        Name = pName;
        Properties = pProperties;
    }

    /// <summary>
    /// Replaces the named styles with those of a styles.json object, one style a key.
    /// </summary>
    public static void Load(JSONNode pStyles)
    {
        Dictionary<string, Style> lAllStyle = new Dictionary<string, Style>();
        foreach (string lName in pStyles.Keys)
        {
            lAllStyle[lName] = new Style(lName, pStyles[lName]);
        }

        mAllStyle = lAllStyle;
    }

    /// <summary>
    /// The style of that name read from styles.json, or null when there is none.
    /// </summary>
    public static Style GetStyle(string pName)
    {
        Style lStyle;
        mAllStyle.TryGetValue(pName, out lStyle);
        return lStyle;
    }

    public static Style CreateStyle(JSONNode pNode, DataNode pDataNode, string pName)
    {
        return new Style(pName, pNode);
    }
}
