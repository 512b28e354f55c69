/*
 * Boots the application as one coroutine chain. Awake registers the single static instance, and
 * Start then builds the world, loads data and media, and creates the camera and touch handling. It
 * next lets the subclass initialise through InitApp, creates each map module in a fixed order, and
 * hands over to StartApp. Each stage runs through Time, which pushes a message and a progress
 * fraction to the loading screen, waits one frame and logs how long the stage took. Finished
 * modules are kept in mAllModules, which GetModule searches and GetModules copies; later stages
 * read properties set by earlier ones, so the order of steps in Start matters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Terrain_AutoDDS;

public abstract class BaseApplication : MonoBehaviour
{
    /// <summary>
    /// Signature shared by the stage coroutines so Time can run any of them; the string becomes the
    /// name of the GameObject the stage creates.
    /// </summary>
    protected delegate IEnumerator Setup(string pObjName = "");

    /// <summary>
    /// Overwritten in Awake, so the last instance to wake is the one GetInstance and GetModule use;
    /// it is null before any Awake has run.
    /// </summary>
    protected static BaseApplication mInstance;

    

    public static BaseApplication GetInstance()
    {
        return mInstance;
    }

    /// <summary>
    /// Holds modules only after their Setup coroutine completes, in load order, which is also the
    /// order GetModule searches them.
    /// </summary>
    protected List<IModule> mAllModules = new List<IModule>();

    public IWorldManager WorldMng
    {
        get; protected set;
    }

    public ICoordinatesSystem CoordSystem
    {
        get; protected set;
    }

    public TouchManager TouchMng
    {
        get; protected set;
    }

    public CameraManager CameraMgr
    {
        get; protected set;
    }

    public Displayer3D Disp3D
    {
        get; protected set;
    }

    public MenuManager MenuMgr
    {
        get; protected set;
    }

    public Canvas MainCanvas
    {
        get; protected set;
    }

    /// <summary>
    /// Created in SetupWorld and reparented under the camera in SetupCamera, so SetupWorld must run
    /// first.
    /// </summary>
    private GameObject viewer;

    protected bool mIsSwitchingState;

    protected abstract void InitApp();

    protected abstract IEnumerator StartApp();

    /// <summary>
    /// launch the setup of the application.
    /// </summary>
    /// <returns></returns>
    protected IEnumerator DefaultSetup<T>(string GameObjectName) where T : MonoBehaviour, IModule
    {
        // The module gets a fresh GameObject named after the stage and receives every data node
        // from DataManager; it is registered and activated only once its Setup finishes, so
        // GetModule cannot find it during its own setup.
        T module = new GameObject(GameObjectName).AddComponent<T>();
        yield return StartCoroutine(module.Setup(DataManager.GetInstance().GetAllNode()));

        mAllModules.Add(module);
        module.Activate();
    }

    
    protected virtual void Awake()
    {
        mInstance = this;
    }

    // Use this for initialization
    IEnumerator Start()
    {
        Cursor.visible = false;

        Disp3D = new Displayer3D();
        // Waits one frame before the first loading message is shown.
        yield return null;

        //Start of the world.
        LoadingManager.SetInfo("Démarrage de l'application...");
        LoadingManager.SetMainCompletion(0, true);
        LoadingManager.SetSecondCompletion(0, false);
        
        yield return StartCoroutine(Time(SetupWorld, "WorldManager", "Chargement du monde ...", 0.02f));

        LoadingManager.SetInfo("Chargement des données ...");
        LoadingManager.SetMainCompletion(0.25f, true);
        LoadingManager.SetSecondCompletion(0, false);
        yield return StartCoroutine(DataManager.GetInstance().Setup());

        LoadingManager.SetInfo("Chargement des medias ...");
        LoadingManager.SetMainCompletion(0.4f, true);
        LoadingManager.SetSecondCompletion(0, false);
        yield return StartCoroutine(MediaManager.GetInstance().Setup());

        WorldMng.SetNoDataTile();

        // Camera setup needs WorldMng and the viewer from SetupWorld, and touch setup needs
        // CameraMgr, so these two calls must keep this order after the world stage.
        yield return StartCoroutine(Time(SetupCamera, "CameraManager", "Chargement du module de vision ...", 0.5f));
        yield return StartCoroutine(Time(SetupTouch, "TouchManager", "Module d'interaction utilisateur en cours de chargement ...", 0.5f));
        
        
        // Nothing in this class assigns MenuMgr, so it must be set by the time InitApp returns or
        // the next call fails with a null reference.
        InitApp();
        MenuMgr.Setup();  
        

        //Loading of all the Module.
        ContentStyle.ApplyDefault();

        //Loading of the POIModule
        yield return StartCoroutine(Time(DefaultSetup<POIModule>, "POIModule", "Chargement des points à visiter ...", 0.5f));
        //Loading of the TrackModule
        yield return StartCoroutine(Time(DefaultSetup<TrackModule>, "TrackModule", "Chargement des chemins ...", 0.55f));
        //Loading of the ZoneModule
        yield return StartCoroutine(Time(DefaultSetup<ZoneModule>, "ZoneModule", "Chargement des zones ...", 0.6f));
        //Loading of the Geometry
        yield return StartCoroutine(Time(DefaultSetup<Object3DModule>, "Object3DModule", "Chargement des objets 3D ...", 0.65f));
        //Loading of the Landmark
        yield return StartCoroutine(Time(DefaultSetup<LandmarkModule>, "LandmarkModule", "Chargement du nom des villes ...", 0.7f));
        //Loading of the SimulationModule
        yield return StartCoroutine(Time(DefaultSetup<SimulationModule>, "SimulationModule", "Module de visite en cours de chargement ...", 0.83f));
        //Loading of the POV
        yield return StartCoroutine(Time(DefaultSetup<POVModule>, "POVModule", "Nous cherchons les meilleures vues ...", 0.84f));
        //Loading of the StatisticModule
        yield return StartCoroutine(Time(DefaultSetup<StatisticModule>, "StatisticModule", "Module statistique, initialisation ...", 0.85f));
        //Loading of the OpenCloseModule
        yield return StartCoroutine(Time(DefaultSetup<OpenCloseModule>, "OpenCloseModule", "Chargement des ouverture/fermerture ...", 0.87f));
        //Loading of the YouAreHerePOI
        yield return StartCoroutine(Time(DefaultSetup<YouAreHerePOI>, "YouAreHerePOI", "Nous vous recherchons ...", 0.9f));
        //Loading of the Compass
        yield return StartCoroutine(Time(DefaultSetup<CompassModule>, "CompassModule", "Recherche du nord ...", 0.95f));
        //Loading of the Camera Rotator
        yield return StartCoroutine(Time(DefaultSetup<CamRotatorModule>, "RotatorModule", "Recherche du nord ...", 0.95f));
        //Loading of the Webcam module
        yield return StartCoroutine(Time(DefaultSetup<WebcamModule>, "WebcamModule", "WebcamModule ...", 0.98f));
        //Loading of the Mail Module
        yield return StartCoroutine(Time(SetupDownloadModule, "DlModule", "Chargement du module de mails...", 0.99f));
        

        // Subclass start-up runs only after every module is registered, so it can look any of them
        // up through GetModule.
        yield return StartCoroutine(StartApp());

        LoadingManager.Close();
    }

    /// <summary>
    /// Return the module of specific type. If the module can't be found return false.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public static bool GetModule<T>(out T module)
    {
        // Returns the first registered module assignable to T, so with two matches the
        // earlier-loaded one wins; with no match, module stays default (null for reference types)
        // and the result is false.
        module = default(T);

        foreach (IModule m in GetInstance().mAllModules)
        {
            if (m is T)
            {
                module = (T)m;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Return all the modules activated. The viewer's plane is not included. Only object deriving from MonoBehaviour
    /// </summary>
    /// <returns></returns>
    public List<IModule> GetModules()
    {
        // Returns a copy, so callers can change the list without altering the registry.
        return new List<IModule>(mAllModules);
    }

    protected IEnumerator Time(Setup pSetup, string objName, string pDisplayMsg, float pMainCompletion)
    {
        LoadingManager.SetInfo(pDisplayMsg);
        LoadingManager.SetMainCompletion(pMainCompletion, true);
        LoadingManager.SetSecondCompletion(0, false);

        // Yields a frame so the loading screen can show the new message before the stage runs.
        yield return null;

        System.Diagnostics.Stopwatch lWatch = new System.Diagnostics.Stopwatch();
        lWatch.Start();
        yield return StartCoroutine(pSetup.Invoke(objName));
        lWatch.Stop();

        // Elapsed time covers only the stage itself, not the frame waited above.
        Debug.Log(objName + " done in " + string.Format("{0}ms", lWatch.ElapsedMilliseconds));
    }

    protected IEnumerator SetupWorld(string pName)
    {
        viewer = new GameObject("Viewer");

        GameObject lWorldGO = new GameObject(pName);
        ConfigurationManager.GetTerrainFormat();

        WorldMng = lWorldGO.AddComponent<WorldModule>();
        (WorldMng as WorldModule).viewer = viewer.transform;
        // Looked up on the same GameObject as the world component; Unity's GetComponent gives null
        // if nothing there implements ICoordinatesSystem.
        CoordSystem = lWorldGO.GetComponent<ICoordinatesSystem>();

        // A failing world Setup only shows an error on the loading screen; start-up still
        // activates the world and goes on waiting for it.
        try
        {
            WorldMng.Setup();
        }
        catch
        {
            LoadingManager.SetInfo("Une erreur est survenue au chargement du monde, vérifier la configuration.");
        }
        
        WorldMng.Activate();

        // Polls once per frame; start-up does not continue until the world reports ready.
        while (!WorldMng.IsReady())
        {
            yield return null;
        }

        yield return null;
    }

    

    protected IEnumerator SetupTouch(string pName)
    {
        GameObject lTouchGO = new GameObject(pName);
        TouchMng = lTouchGO.AddComponent<TouchManager>();
        // Touch handling is bound to the camera manager, which must already exist.
        TouchMng.Setup(CameraMgr);
        TouchMng.Activate();

        yield return null;
    }

    protected IEnumerator SetupCamera(string pName)
    {
        GameObject lCameraGO = new GameObject(pName);
        CameraMgr = lCameraGO.AddComponent<CameraManager>();
        CameraMgr.Setup(WorldMng);
        // Zeroed local position and rotation make the viewer follow the camera exactly.
        viewer.transform.SetParent(CameraMgr.transform);
        viewer.transform.localPosition = Vector3.zero;
        viewer.transform.localRotation = Quaternion.identity;

        CameraMgr.Activate();

        yield return null;
    }

    protected IEnumerator SetupDownloadModule(string pName)
    {
        // Scales the UI against a 1920-pixel-wide reference: on a 1280-pixel screen lScale is 1280
        // / 1920 ≈ 0.667.
        float lScale = Screen.width / 1920f;

        //Load the prefabs and instantiate it.
        GameObject go = Instantiate(Resources.Load<GameObject>("DownloadModule"));
        // MainCanvas is not assigned in this class and must be set before this stage runs; zero
        // offsets then make the panel's edges sit on its anchors.
        go.transform.SetParent(MainCanvas.transform);
        go.GetComponent<RectTransform>().offsetMin = Vector2.zero;
        go.GetComponent<RectTransform>().offsetMax = Vector2.zero;
        go.GetComponent<RectTransform>().localScale = Vector3.one * lScale;

        DownloadModule lModule = go.GetComponent<DownloadModule>();
        // Unlike DefaultSetup, this module is set up with no data nodes and is registered while
        // deactivated, so it starts hidden.
        yield return StartCoroutine(lModule.Setup(null));
        lModule.Deactivate();
        mAllModules.Add(lModule);

        yield return null;
    }

}
