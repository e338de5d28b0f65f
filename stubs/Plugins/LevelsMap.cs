// Stand-in for the level map plug-in (not the plug-in): completed levels are kept in PlayerPrefs;
// a level is locked until the one before it is completed; GoToLevel moves the waypoints mover to
// the level's point on the map and raises LevelReached.
using System;
using UnityEngine;

namespace Assets.Plugins.SmartLevelsMap.Scripts
{
    public class LevelReachedEventArgs : EventArgs
    {
        public int Number { get; }
        public LevelReachedEventArgs(int number) { Number = number; }
    }

    public class LevelsMap : MonoBehaviour
    {
        public const float LevelHeight = 1.6f;
        static LevelsMap instance;
        public static event EventHandler<LevelReachedEventArgs> LevelReached;
        public GameObject WaypointsMover;

        void Awake()
        {
            instance = this;
        }

        public static void CompleteLevel(int number) => PlayerPrefs.SetInt("LevelCompleted" + number, 1);

        public static bool IsLevelLocked(int number) => number > 1 && PlayerPrefs.GetInt("LevelCompleted" + (number - 1)) != 1;

        public static void GoToLevel(int number)
        {
            instance.WaypointsMover.transform.position = new Vector3(0, number * LevelHeight);
            LevelReached?.Invoke(instance, new LevelReachedEventArgs(number));
        }
    }

    public class MapCamera : MonoBehaviour
    {
        public Bounds Bounds;
    }
}
