using rot.main;
using rot.main.telvodexager;
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.view
{
    /// <summary>
    /// A reward card that is dealt face down, flips to reveal its item, and reports its ID when
    /// clicked.
    /// </summary>
    public class RewardCardView : strange.extensions.mediation.impl.View
    {
        /// <summary>
        /// The serial number for signaling which card is clicked.
        /// </summary>
        public Signal<int> clickSignal = new Signal<int>();

        /// <summary>
        /// The name field.
        /// </summary>
        public UILabel nameField;

        /// <summary>
        /// The glyph.
        /// </summary>
        public UISprite iconSprite;

        /// <summary>
        /// The star sprite.
        /// </summary>
        public UISprite starSprite;

        public GameObject flashObj;

        /// <summary>
        /// The position of tween.
        /// </summary>
        private TweenPosition tweenPosition;

        /// <summary>
        /// The rotation of tween.
        /// </summary>
        private TweenRotation tweenRotation;

        /// <summary>
        /// The background sprite.
        /// </summary>
        private UISprite background;

        /// <summary>
        /// Initialization.
        /// </summary>
        internal void Init()
        {
            // Get the tween for moving the card.
            this.tweenPosition = GetComponent<TweenPosition>();

            // Get the tween for rotating the card.
            this.tweenRotation = GetComponent<TweenRotation>();

            // Get card's background.
            this.background = GetComponent<UISprite>();
        }

        /// <summary>
        /// Click the card.
        /// </summary>
        internal void ClickOnCard()
        {
            // Listeners tell the cards apart by ID, so each card needs a distinct ID before clicks
            // are enabled.
            this.clickSignal.Dispatch(this.ID);
        }

        /// <summary>
        /// Gets or sets the serial number, for signaling by clicking the card.
        /// </summary>
        /// <value>The id.</value>
        public int ID { get; set; }

        /// <summary>
        /// Sets the card.
        /// </summary>
        public void SetCard(net.model.ItemInfo item)
        {

            // Item types not listed here leave the card's name, star and icon unchanged.
            switch (item.type)
            {
                case net.model.ItemInfo.Type.Hero:
                    // The hero preview is built at level 1 only to read its name, grade and icon.
                    HeroData hero = new HeroData(item.GetConfigId(), 1);
                    this.SetInfos(Utils.GetHeroFullName(hero.HeroAdvanceStats), hero.HeroAdvanceStats.grade);
                    this.iconSprite.spriteName = Utils.GetHeroIcon(hero.HeroAdvanceStats, iconSprite);
                    break;
                case net.model.ItemInfo.Type.Scroll:
                    
                    // Scrolls and gold show no grade, so their star sprite name is "star0".
                    this.SetInfos(Utils.GetScrollFullName(item.GetConfigId()), 0);
                    this.iconSprite.spriteName = Utils.GetScrollIcon(item.GetConfigId(), iconSprite);
                    break;
                case net.model.ItemInfo.Type.Equipment:
                    EquipmentData equipment = new EquipmentData(item.GetEquipmentConfigId());
                    this.SetInfos(Utils.GetEquipmentName(equipment.GetConfigId()), equipment.GetGrade());
                    this.iconSprite.spriteName = Utils.GetEquipmentIcon(equipment.GetConfigId(), iconSprite);
                    break;
                case net.model.ItemInfo.Type.Gold:
                    int playerLevel = 1;
                    // The gold amount is multiplied by a player level that is always 1, so it
                    // shows the raw quantity.
                    this.SetInfos((item.quantity * playerLevel).ToString(), 0);
                    this.iconSprite.spriteName = Utils.GetGoldChest(iconSprite);
                    break;
                case net.model.ItemInfo.Type.SocketGem:
                    GemData gemData = new GemData(item.GetConfigId());
                    this.SetInfos(Utils.GetSocketGemName(gemData.stats), gemData.stats.grade);
                    this.iconSprite.spriteName = Utils.GetSocketGemIcon(gemData.stats, iconSprite);
                    break;
            }
        }

        private void SetInfos(string name, int star)
        {
            this.nameField.text = name;
            // The star sprite is looked up by grade, e.g. grade 3 uses "star3".
            this.starSprite.spriteName = "star" + star;
            this.starSprite.MakePixelPerfect();
        }

        /// <summary>
        /// Hides every child first and then turns the flash back on, so a face-down card shows only
        /// the flash over the back.
        /// </summary>
        public void SetFaceDown()
        {
            SetActiveAllChild(false);
            flashObj.SetActive(true);
            background.spriteName = "card-bg";
        }

        public void SetFaceUp()
        {
            background.spriteName = "card-fg";
            // Disables the collider so a face-up card cannot be clicked again; EnableSelection
            // turns it back on.
            collider.enabled = false;
            SetActiveAllChild(true);
        }

        public void EnableSelection()
        {
            collider.enabled = true;
        }

        /// <summary>
        /// Play the tween effect of position.
        /// </summary>
        /// <param name="from"> The start position point of Vector 3.</param>
        /// <param name="to"> the end position point of Vector 3.</param>
        /// <param name="delay"> delay start effect for that time.</param>
        /// <param name="duration"> The length of time effect plays.</param>
        public void PlayTweenPosition(Vector3 from, Vector3 to, float delay, float duration)
        {
            this.tweenPosition.from = from;
            this.tweenPosition.to = to;
            this.tweenPosition.delay = delay;
            this.tweenPosition.duration = duration;

            this.tweenPosition.ResetToBeginning();
            this.tweenPosition.PlayForward();
        }

        /// <summary>
        /// Flips the card and shows back face up.
        /// </summary>
        public System.Collections.IEnumerator Flip()
        {
            this.tweenRotation.ResetToBeginning();
            this.tweenRotation.PlayForward();
            // The face changes halfway through the rotation, when the card is edge-on, so the swap
            // is not seen.
            yield return new WaitForSeconds(tweenRotation.duration / 2);
            SetFaceUp();
        }

        private void SetActiveAllChild(bool value)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(value);
            }
        }
    }
}
