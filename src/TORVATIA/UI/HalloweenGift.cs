using System;

namespace TORVATIA.UI
{
    /// <summary>
    /// The Halloween gift splash.
    /// </summary>
    public class HalloweenGift : BaseWindow
    {
        public SimpleBtn btn_ok;

        /// <summary>
        /// Which picture: there is no art, the id is all.
        /// </summary>
        public int SpriteID { get; private set; }

        private Action okAction;
        private Action hideAction;

        protected override void Awake()
        {
            base.Awake();
            gameObject.SetActive(false);
        }
        protected override void OnEnable()
        {
            base.OnEnable();
            btn_ok.OnButtonClick += pressOk;
        }
        protected override void OnDisable()
        {
            base.OnDisable();
            btn_ok.OnButtonClick -= pressOk;
        }
        private void pressOk(object sender)
        {
            // The action stays set: it may set the next one itself.
            okAction();
        }

        public HalloweenGift SetSprite(int spriteID)
        {
            SpriteID = spriteID;
            return this;
        }
        public HalloweenGift OnPressOk(Action action)
        {
            okAction = action;
            return this;
        }
        public HalloweenGift OnHide(Action action)
        {
            hideAction = action;
            return this;
        }
        public void Open()
        {
            gameObject.SetActive(true);
        }
        public void OpenSplash()
        {
            SplashController.Instance.RegisterOpenedSplash(SplashController.SplashNames.HalloweenGift);
            Open();
        }
        /// <summary>
        /// Hides the gift and runs its hide action once: the action is taken off before it runs.
        /// </summary>
        public void Close()
        {
            gameObject.SetActive(false);
            Action action = hideAction;
            hideAction = null;
            if (action != null)
                action();
        }
        public void CloseSplash()
        {
            Close();
            SplashController.Instance.OpenedSplashes.Remove(SplashController.SplashNames.HalloweenGift);
        }
    }
}
