// Stand-ins for the modules other than POIModule, each of which would outgrow its one caller: they
// set up on nothing but note that they were, and Activate and Deactivate switch their GameObject.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class StandInModule : MonoBehaviour, IModule
{
    public bool IsSetUp { get; private set; }

    public IEnumerator Setup(List<DataNode> pNode)
    {
        IsSetUp = true;
        yield return null;
    }

    public void Activate()
    {
        gameObject.SetActive(true);
    }

    public void Deactivate()
    {
        gameObject.SetActive(false);
    }
}

public class TrackModule : StandInModule { }
public class ZoneModule : StandInModule { }
public class Object3DModule : StandInModule { }
public class LandmarkModule : StandInModule { }
public class SimulationModule : StandInModule { }
public class POVModule : StandInModule { }
public class StatisticModule : StandInModule { }
public class OpenCloseModule : StandInModule { }
public class YouAreHerePOI : StandInModule { }
public class CompassModule : StandInModule { }
public class CamRotatorModule : StandInModule { }
public class WebcamModule : StandInModule { }
public class DownloadModule : StandInModule { }
