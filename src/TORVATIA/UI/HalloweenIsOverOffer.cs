/*
 * Shows the end-of-Halloween window: on each enable it reads the player's tournament position and
 * shows either a placed message or an ended message. Closing with the OK button grants equipment
 * based on that position, using a HalloweenGift splash from SplashController. Position stays -1
 * when no ranking data exists.
 */
using UnityEngine;
using System;

namespace TORVATIA.UI
{
    public class HalloweenIsOverOffer : BaseWindow
    {
        [SerializeField] private SimpleBtn btn_ok;
        [SerializeField] private ShadowTextMesh textContent;

        /// <summary>
        /// -1 means no known rank; it is refreshed on every enable.
        /// </summary>
        private int position = -1;

        protected override void Awake()
        {
            base.Awake();
            // Starts hidden; the logic in OnEnable runs whenever it is shown later.
            gameObject.SetActive(false);
        }
        protected override void OnEnable()
        {
            base.OnEnable();
            btn_ok.OnButtonClick += closeWindowAction;

            // Position must be read first, because updateText depends on it.
            updatePosition();
            updateText();
        }
        protected override void OnDisable()
        {
            base.OnDisable();
            // Matches the subscription in OnEnable, so repeated enabling never adds the handler
            // twice.
            btn_ok.OnButtonClick -= closeWindowAction;
        }
        protected override void closeWindowAction(object sender)
        {
            base.closeWindowAction(sender);
            // No rank, no gift.
            if (position < 0)
                return;
            HalloweenGift gift = SplashController.Instance.halloweenGift;
            // For example, position 3 grants 612 and then 611; position 5 to 999 grants only 611;
            // 1000 or more grants nothing.
            if (position < 5)
            {
                // When this first splash hides, a second one for 611 opens, so top positions
                // receive both items.
                gift.SetSprite(612).OnPressOk(() =>
                {
                    CoreDataShop.PurchaseEquipment(612);
                    gift.Close();

                }).OnHide(() =>
                {
                    gift.SetSprite(611).OnPressOk(() =>
                    {
                        CoreDataShop.PurchaseEquipment(611);
                        gift.CloseSplash();
                    }).Open();
                }).OpenSplash();
            }
            else if(position < 1000)
            {
                gift.SetSprite(611).OnPressOk(() =>
                {
                    CoreDataShop.PurchaseEquipment(611);
                    gift.CloseSplash();
                }).OpenSplash();
            }
        }
        private void updatePosition()
        {
            // Any missing link in this chain leaves no rank, which shows the ended text and grants
            // no gift.
            if(HalloweenActivityManager.Instance == null ||
                HalloweenActivityManager.Instance.HalloweenTournamentData == null ||
                HalloweenActivityManager.Instance.HalloweenTournamentData.Position_My == null)
            {
                position = -1;
                return;
            }
            position = HalloweenActivityManager.Instance.HalloweenTournamentData.Position_My.Position;
        }
        private void updateText()
        {
            // A position of 0 counts as ranked and replaces the NUM placeholder with "0".
            string text = position >= 0 ?
                TextPresets.Get(TextPresets.HALLOWEEN2016_YOU_TOOK_SOME_PLACE).Replace(TextPresets.NUM, position.ToString()) :
                TextPresets.Get(TextPresets.HALLOWEEN2016_HALLOWEEN_HAS_ENDED);

            textContent.setText(text);
        }
    }
}
