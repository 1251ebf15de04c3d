/*
 * Shows the icon of one monster type on a tower floor, with a background for its quality, and
 * opens a hero info popup when tapped. The parent view calls Hide on every icon and then Show for
 * each monster it wants to display.
 */
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using UnityEngine;

public class ToDFloorMonsterIconView : View
{
    public UISprite bg_quality;
    public UISprite icon;

    int heroId;

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
        // The handler is removed before it is added, so however often Hide runs, only one
        // subscription remains.
        UIEventListener.Get(gameObject).onClick -= ShowInfo;
        UIEventListener.Get(gameObject).onClick += ShowInfo;
    }

    public void Show(int id)
    {
        NGUITools.SetActive(gameObject, true);
        heroId = id;

        ConfigManager configManager = Service.Get<ConfigManager>();
        HeroAdvanceStats heroAdvanceStats = configManager.GetHeroConfig().FindHeroAdvanceStats(id);
        // When no stats are found, the error is logged and the icon keeps whatever sprites it had
        // before.
        if (heroAdvanceStats != null)
        {
            icon.spriteName = Utils.GetHeroIcon(heroAdvanceStats, icon);
            bg_quality.spriteName = Utils.GetHeroQualityBg(heroAdvanceStats.grade);
        }
        else
        {
            DLog.LogError("Tower of Devils Monster Info Null: " + id);
        }
    }

    void ShowInfo(GameObject o)
    {
        // The popup receives only the hero ID; no other collection data is filled in.
        HeroCollectData heroCollectData = new HeroCollectData();
        heroCollectData.ID = heroId;

        Service.Get<SignalManager>().showDungeonHeroInfoPopupSignal.Dispatch(heroCollectData, false);
    }
}
