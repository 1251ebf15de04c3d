/*
 * A slot for one spawned monster. The icon comes from the hero config's advance stats for the
 * monster id, and the ribbon shows only when the monster config type is "boss". Show stores the
 * spawn so GetData can return its id and level as HeroCollectData.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.config;

namespace rot.main.view {
    public class DungeonInfoMobSlotView : strange.extensions.mediation.impl.View {
        public UISprite icon;
        public UISprite ribbon;
        MobSpawnInfo data;

        public void Show(MobSpawnInfo msi) {
            gameObject.SetActive(true);
            HeroBasicStats mConfig = Service.Get<ConfigManager>().GetMonsterConfig().FindMonsterBasicStats(msi.id, msi.level);
            icon.spriteName = Utils.GetHeroIcon(Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(msi.id), icon);
            bool flagBoss = false;
            if(mConfig.type == "boss") {
                flagBoss = true;
            }
            NGUITools.SetActiveSelf(ribbon.gameObject, flagBoss);
            data = msi;
        }

        public void Hide() {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Reads the spawn stored by Show, so Show must be called first.
        /// </summary>
        public HeroCollectData GetData() {
            HeroCollectData heroData = new HeroCollectData();
            heroData.ID = data.id;
            heroData.lv = data.level;
            return heroData;
        }
    }
}
