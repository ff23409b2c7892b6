using TORVATIA.DataItem;

namespace TORVATIA.UI
{
    /// <summary>
    /// The special event's information splash.
    /// </summary>
    public class SplashSpecialEventInfo : BaseWindow
    {
        public ShadowTextMesh textHead;
        public ShadowTextMesh textAnnotation;

        public SpecialEventItem Item { get; private set; }

        /// <summary>
        /// Which background picture: there is no art, the id is all.
        /// </summary>
        public int BackgroundSpriteID { get; private set; }

        protected override void Awake()
        {
            base.Awake();
            gameObject.SetActive(false);
        }

        public void SetContent(SpecialEventItem item, int backgroundSpriteID, string headText, string annotationText)
        {
            Item = item;
            BackgroundSpriteID = backgroundSpriteID;
            textHead.setText(headText);
            textAnnotation.setText(annotationText);
            gameObject.SetActive(true);
        }
    }
}
