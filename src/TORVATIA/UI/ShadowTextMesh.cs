using UnityEngine;

namespace TORVATIA.UI
{
    /// <summary>
    /// A text drawn with its shadow.
    /// </summary>
    public class ShadowTextMesh : MonoBehaviour
    {
        public string Text { get; private set; }
        public string ShadowText { get; private set; }

        public void setText(string text)
        {
            Text = text;
            ShadowText = text;
        }
    }
}
