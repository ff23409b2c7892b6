// Stands in for the Unity engine's immediate-mode layout: nothing is drawn, the groups now open are kept.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
    }

    public static class GUILayout
    {
        /// <summary>
        /// The groups now open, innermost on top: their kind and style.
        /// </summary>
        public static readonly Stack<(string Kind, GUIStyle Style)> OpenGroups = new Stack<(string Kind, GUIStyle Style)>();

        public static void BeginHorizontal()
        {
            OpenGroups.Push(("Horizontal", null));
        }

        public static void EndHorizontal()
        {
            OpenGroups.Pop();
        }

        public static void BeginVertical()
        {
            OpenGroups.Push(("Vertical", null));
        }

        public static void BeginVertical(GUIStyle style)
        {
            OpenGroups.Push(("Vertical", style));
        }

        public static void EndVertical()
        {
            OpenGroups.Pop();
        }
    }
}
