using SimpleJSON;

/// <summary>
/// One node of config.json, with the Behavior read from its behavior key.
/// </summary>
public class DataNode
{
    private const string cBehaviorKey = "behavior";

    public JSONNode Node { get; private set; }

    public Behavior Behavior { get; private set; }

    public DataNode(JSONNode pNode)
    {
        Node = pNode;
        Behavior = new Behavior(pNode[cBehaviorKey], this);
    }
}
