/*
 * One card in the guild hero-borrowing list. Show writes the price and the owner line, keeps the
 * collect data, and draws the hero's icon, star grade, name, level and enchant text. Clicking the
 * card opens the hero preview for the kept collect data's ID.
 */
namespace rot.main.view
{
    public class GuildBorrowItemView : UnityEngine.MonoBehaviour
    {
        public UISprite heroIcon;
        public UISprite starIcon;
        public UILabel lbCoin;
        public UILabel lbName;
        public UILabel lbOwner;
        public UILabel lbLevel;
        public UILabel lbEnhance;

        private HeroCollectData collectData;

        void Awake()
        {
            UIEventListener.Get(gameObject).onClick += ViewHero;
        }

        public void Show(GuildBorrowItemData data)
        {
            NGUITools.SetActive(gameObject, true);
            lbCoin.text = data.price.ToString();
            // Kept so that ViewHero can use this item's ID on a later click.
            this.collectData = data.collectData;
            lbOwner.text = string.Format(LocalizationText.GUILD_INN_BORROW_OWNER, data.ownerName);

            ShowHero(collectData.GetHeroData());
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

        private void ShowHero(HeroData data)
        {
            heroIcon.spriteName = Utils.GetHeroIcon(data.HeroAdvanceStats, heroIcon);
            starIcon.spriteName = Utils.GetStarIcon(data.grade);
            // Resizes the star sprite to its source size, since the sprite changes with the hero's
            // grade.
            starIcon.MakePixelPerfect();
            lbName.text = Utils.GetHeroFullName(data.HeroAdvanceStats);
            lbLevel.text = Utils.GetHeroLv(data);
            lbEnhance.text = Utils.GetHeroEnchant(data);
        }

        private void ViewHero(UnityEngine.GameObject o)
        {
            // Passes an empty collect list and an empty delegate along with the hero ID.
            drataTo.Utils.Core.Service.Get<telvodexager.SignalManager>().showHeroPreviewInBookPopupSignal.Dispatch(new System.Collections.Generic.List<ICollectData>(), this.collectData.ID, new EventDelegate());
        }
    }
}
