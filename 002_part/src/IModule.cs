using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A module of the application: set up with the data nodes, then activated.
/// </summary>
public interface IModule
{
    IEnumerator Setup(List<DataNode> pNode);

    void Activate();
}
