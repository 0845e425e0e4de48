// Stand-in for the Unity engine's UI, scene and event-system modules, which can't be had here:
// only what src/ calls, under Unity's names.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    /// <summary>Knows the scenes in build order (set by the host); loading one makes it active.</summary>
    public static class SceneManager
    {
        internal static List<string> scenesInBuild = new List<string>();
        private static Scene active;

        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(int sceneBuildIndex)
        {
            active = new Scene { name = scenesInBuild[sceneBuildIndex], buildIndex = sceneBuildIndex };
        }

        public static void LoadScene(string sceneName) { LoadScene(scenesInBuild.IndexOf(sceneName)); }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>The event system hands one to each handler; on an overlay canvas position is in screen points.</summary>
    public class PointerEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
