// Stand-in for Terrain_AutoDDS, the terrain renderer: a plain stand-in that draws nothing. The world
// is ready once it is activated.
using UnityEngine;

namespace Terrain_AutoDDS
{
    public class WorldModule : MonoBehaviour, IWorldManager, ICoordinatesSystem
    {
        public Transform viewer;

        private bool mIsActive;

        public void Setup()
        {
        }

        public void Activate()
        {
            mIsActive = true;
        }

        public bool IsReady()
        {
            return mIsActive;
        }

        public void SetNoDataTile()
        {
        }
    }

    public static class ConfigurationManager
    {
        public static string GetTerrainFormat()
        {
            return "DDS";
        }
    }
}
