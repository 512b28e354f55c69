// Stand-in for the UnityEngine engine: a plain stand-in with only what the project's scripts call.
// Components live on GameObjects, AddComponent runs Awake then Start, and coroutines run to their
// end at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// A new GameObject with components of the same types as the original.
        /// </summary>
        public static GameObject Instantiate(GameObject pOriginal)
        {
            GameObject lCopy = new GameObject(pOriginal.name);
            foreach (Component lComponent in pOriginal.mComponents)
            {
                lCopy.AddComponent(lComponent.GetType());
            }
            return lCopy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine to its end at once; nested routines run when they are started.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator pRoutine)
        {
            while (pRoutine.MoveNext())
            {
            }
            return new Coroutine();
        }
    }

    public class Coroutine
    {
    }

    public class GameObject : Object
    {
        internal readonly List<Component> mComponents = new List<Component>();

        public string name { get; private set; }

        public bool activeSelf { get; private set; }

        public Transform transform
        {
            get { return (Transform)mComponents[0]; }
        }

        public GameObject(string pName)
        {
            name = pName;
            activeSelf = true;
            AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Creates the component, then calls its Awake and its Start, an IEnumerator Start being run
        /// as a coroutine. A Transform replaces the one the GameObject has.
        /// </summary>
        internal Component AddComponent(Type pType)
        {
            Component lComponent = (Component)Activator.CreateInstance(pType);
            lComponent.gameObject = this;
            if (lComponent is Transform && mComponents.Count > 0)
            {
                mComponents[0] = lComponent;
            }
            else
            {
                mComponents.Add(lComponent);
            }

            Invoke(lComponent, "Awake");
            IEnumerator lRoutine = Invoke(lComponent, "Start") as IEnumerator;
            if (lRoutine != null)
            {
                ((MonoBehaviour)lComponent).StartCoroutine(lRoutine);
            }
            return lComponent;
        }

        private static object Invoke(Component pComponent, string pMethodName)
        {
            for (Type lType = pComponent.GetType(); lType != null; lType = lType.BaseType)
            {
                MethodInfo lMethod = lType.GetMethod(pMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (lMethod != null)
                {
                    return lMethod.Invoke(pComponent, null);
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            return mComponents.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool pValue)
        {
            activeSelf = pValue;
        }
    }

    public class Transform : Component
    {
        public Transform parent { get; private set; }
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; }
        public Vector3 localScale { get; set; }

        public void SetParent(Transform pParent)
        {
            parent = pParent;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
    }

    public class Canvas : Component
    {
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public static Vector2 zero
        {
            get { return new Vector2(); }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float pX, float pY, float pZ)
        {
            x = pX;
            y = pY;
            z = pZ;
        }

        public static Vector3 zero
        {
            get { return new Vector3(); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public static Vector3 operator *(Vector3 pVector, float pScale)
        {
            return new Vector3(pVector.x * pScale, pVector.y * pScale, pVector.z * pScale);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion identity
        {
            get { return new Quaternion { w = 1 }; }
        }
    }

    public static class Cursor
    {
        public static bool visible { get; set; }
    }

    public static class Debug
    {
        public static void Log(object pMessage)
        {
            Console.WriteLine(pMessage);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The width of the display the program runs on, fixed here.
        /// </summary>
        public static int width
        {
            get { return 1920; }
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Builds a GameObject from a prefab of dataPath/Resources, a text file naming one component
        /// type a line.
        /// </summary>
        public static T Load<T>(string pPath) where T : Object
        {
            GameObject lObject = new GameObject(pPath);
            foreach (string lTypeName in File.ReadAllLines(Path.Combine(Application.dataPath, "Resources", pPath + ".prefab")))
            {
                if (lTypeName.Trim().Length > 0)
                {
                    lObject.AddComponent(Type.GetType(lTypeName.Trim(), true));
                }
            }
            return lObject as T;
        }
    }

    public static class Application
    {
        /// <summary>
        /// The data folder, named after the program's assembly, beside it.
        /// </summary>
        public static string dataPath
        {
            get
            {
                Assembly lAssembly = typeof(Application).Assembly;
                return Path.Combine(Path.GetDirectoryName(lAssembly.Location), lAssembly.GetName().Name + "_Data");
            }
        }

        public static string streamingAssetsPath
        {
            get { return Path.Combine(dataPath, "StreamingAssets"); }
        }
    }
}

namespace UnityEngine.UI
{
}
