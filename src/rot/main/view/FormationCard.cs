/*
 * Hero card used in formation screens. Show takes a collected hero, looks up its advance stats by
 * ID, and sets the background from its grade along with its icon and star sprites.
 */
using drataTo.Utils.Core;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using rot.main.signals;
using rot.main.telvodexager;
using System.Diagnostics.CodeAnalysis;

namespace rot.main.view
{
    public class FormationCard : View
    {
        public UISprite sp_bg;
        public UISprite sp_icon;
        public UISprite sp_star;
        private HeroCollectData collectData;

        public CardViewType cardViewType;

        internal Signal<SendHeroAddObject> sendHeroAddSignal = new Signal<SendHeroAddObject>();
        internal Signal<SendHeroDismissObject> sendHeroDismissSignal = new Signal<SendHeroDismissObject>();
        internal Signal<SendHeroSwitchObject> sendHeroSwitchSignal = new Signal<SendHeroSwitchObject>();

        void Awake() {
        }

        public void SetAnchor(UIWidget widget) {
            // Anchors all four sides to the given widget with a 6-unit inset each way, so the card
            // sits just inside it.
            GetComponent<UIWidget>().SetAnchor(widget.gameObject, 6, 6, -6, -6);
            // With this setting NGUI recomputes the anchors when the widget is enabled instead of
            // every frame.
            GetComponent<UIWidget>().updateAnchors = UIRect.AnchorUpdate.OnEnable;
        }

        public void Show(HeroCollectData collectData) {
            this.collectData = collectData;
            HeroAdvanceStats advanceStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(collectData.ID);
            sp_bg.spriteName = Utils.GetHeroQualityBg(advanceStats.grade);
            sp_icon.spriteName = Utils.GetHeroIcon(advanceStats, sp_icon);
            sp_star.spriteName = Utils.GetHeroStarSpriteName(advanceStats);
            // Called after the star sprite is set, so the widget takes that sprite's native size.
            sp_star.MakePixelPerfect();
        }
    }
}
