/*
 * Fills one achievement row with its name, description, reward icon and amount, and either a
 * progress bar or a collect or completed state, and handles the row's two buttons. Show caches the
 * stats that the click handlers read later. Claiming a reward grants the gift, reports the claim,
 * writes new achievement data and reopens the popup on the achievement's tab before it shows the
 * received gift. The shortcut button maps the achievement's shortcut string to a numeric
 * destination for GoToTakenPlaceManager.
 */
using System.Collections.Generic;
using rot;
using rot.config;
using rot.main.view;
using rot.main.signals;
using rot.utils;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class AchievementRowView : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Position of this row in the achievement list; the wrap content works out the indices of
    /// neighbouring rows from it.
    /// </summary>
    public int rowIndex = 0;

    AchievementStats achievementStats;

    public UILabel achievementName;
    public UILabel achievementDes;
    public UISprite rewardIcon;
    public UISprite rewardBackground;
    public UILabel amountOfReward;
    public UISlider achievementProgressSlider;
    public UILabel achievementProgressLabel;
    public UILabel collectLabel;

    public ButtonView achievementRewardReceiveButton;
    public ButtonView shortcutButton;
    public UIToggleVer2 shortcutToggle;
    public UISprite completeCover;
    public UIButtonColor missionBg;

    private static Dictionary<string, int> SHORTCUT_EVENT_HASH;
    private static Dictionary<string, int> SHORTCUT_ADVENTURE_HASH;

    /// <summary>
    /// These listeners are removed in OnDestroy, so the buttons stop calling a row once it is
    /// destroyed.
    /// </summary>
    void Awake()
    {
        achievementRewardReceiveButton.clickSignal.AddListener(SendReceiveRewardSignal);
        shortcutButton.clickSignal.AddListener(ExecuteShortcutSignal);
    }

    void OnDestroy()
    {
        achievementRewardReceiveButton.clickSignal.RemoveListener(SendReceiveRewardSignal);
        shortcutButton.clickSignal.RemoveListener(ExecuteShortcutSignal);
    }

    public void Show(AchievementStats stats, int rowIndex)
    {
        // Null stats leave the row showing its previous content.
        if (stats == null)
        {
            return;
        }

        this.rowIndex = rowIndex;
        achievementStats = stats;
        // The toggle is on for any shortcut except the exact string NONE.
        if (stats.shortcut == "NONE")
        {
            shortcutToggle.value = false;
        }
        else
        {
            shortcutToggle.value = true;
        }

        achievementName.text = Localization.Get(stats.localizationName);
        achievementDes.text = Localization.Get(stats.localizationDescription);

        if (stats.IsUltimateMission())
        {
            missionBg.GetComponent<UISprite>().color = UnityEngine.Color.green;
        }
        else
        {
            missionBg.GetComponent<UISprite>().color = UnityEngine.Color.white;
        }

        var type = stats.GetRewardType();
        // Hidden by default; only the hero case turns the quality background back on.
        NGUITools.SetActive(rewardBackground.gameObject, false);
        switch (type)
        {
            case GiftType.HERO:
                Tools.SetIcon(new GiftInfo(type, 1, stats.rewardConfigId.ToString()), ref rewardIcon);
                NGUITools.SetActive(rewardBackground.gameObject, true);
                // The hero's grade chooses the background sprite.
                var quality = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(stats.rewardConfigId).grade;
                rewardBackground.spriteName = Utils.GetHeroQualityBg(quality);
                break;
            case GiftType.ITEM:
                Tools.SetIcon(new GiftInfo(type, 1, stats.rewardConfigId.ToString()), ref rewardIcon);
                var eData = new EquipmentData(stats.rewardConfigId, 0, 0);
                rewardBackground.spriteName = Utils.GetEquipmentQualityBg(eData.GetConfigId());
                break;
            case GiftType.RANDOM_COUPON:
                Tools.SetIcon(new GiftInfo(type, 1, stats.rewardConfigId.ToString()), ref rewardIcon);
                break;
            default:
                // Other reward types are shown without a config ID.
                Tools.SetIcon(new GiftInfo(type, 1, string.Empty), ref rewardIcon);
                break;
        }

        // Resizes the icon so that its longer side is 36.
        Tools.ScaleSpriteMaxSideTo(36, ref rewardIcon);

        amountOfReward.text = LocalizationText.X + stats.rewardAmount;

        // Both RewardReady and Hide show the collect state with no progress bar. RewardReady shows
        // the collect text, and Hide shows the completed text and the cover.
        if (stats.achievementState == AchievementState.RewardReady || stats.achievementState == AchievementState.Hide)
        {
            NGUITools.SetActive(achievementProgressSlider.gameObject, false);
            NGUITools.SetActive(achievementRewardReceiveButton.gameObject, true);
            NGUITools.SetActive(shortcutButton.gameObject, false);
            NGUITools.SetActive(collectLabel.gameObject, true);
            NGUITools.SetActive(achievementProgressLabel.gameObject, false);
            if (stats.achievementState == AchievementState.RewardReady)
            {
                collectLabel.text = Localization.Get("COLLECT");
                NGUITools.SetActive(completeCover.gameObject, false);
            }
            else
            {
                collectLabel.text = Localization.Get("SERIAL_MAINQUEST_COMPLETEDQUEST");
                NGUITools.SetActive(completeCover.gameObject, true);
            }
        }
        else
        {
            NGUITools.SetActive(achievementProgressSlider.gameObject, true);
            NGUITools.SetActive(achievementRewardReceiveButton.gameObject, false);
            NGUITools.SetActive(shortcutButton.gameObject, true);
            NGUITools.SetActive(collectLabel.gameObject, false);
            NGUITools.SetActive(achievementProgressLabel.gameObject, true);
            NGUITools.SetActive(completeCover.gameObject, false);
            // Float division gives the slider fraction: 3 of 10 shows "3/10" and a slider value of
            // 0.3.
            achievementProgressLabel.text = stats.achievedTimes + "/" + stats.requiredTimes;
            achievementProgressSlider.value = (stats.achievedTimes * 1.0f) / stats.requiredTimes;
        }

        // Runs last, so it overrides the shortcut button visibility that the state branches above
        // set.
        CheckShortCut();
    }

    private void CheckShortCut()
    {
        NGUITools.SetActive(shortcutButton.gameObject, AvailableGoTo(achievementStats.shortcut));
    }

    private bool AvailableGoTo(string shortCut)
    {
        return false;
    }

    public void SendReceiveRewardSignal()
    {
        // A row in the Hide state, which is shown as completed, grants nothing.
        if (achievementStats.achievementState == AchievementState.Hide)
            return;
        // The gift matches the reward shown in the row: its type, amount and config ID.
        GiftInfo gInfo = new GiftInfo();
        gInfo.type = achievementStats.GetRewardType();
        gInfo.quantity = achievementStats.rewardAmount;
        gInfo.configId = achievementStats.rewardConfigId.ToString();
        Tools.UserSyncGiftReward(gInfo, Reasons.ACHIEVEMENT);
        // The steps run in this order: announce the claim by ID, update the achievement data,
        // reopen the popup on this achievement's tab, then show the received gift list.
        Service.Get<SignalManager>().achievementRewardReceivedSignal.Dispatch(achievementStats.id);
        Service.Get<ConfigManager>().GetAchievementConfig().UpdateAchievementData(new AchievementData(achievementStats.id, 1, -1));
        Service.Get<SignalManager>().showAchievementPopupSignal.Dispatch((int)achievementStats.GetAchievementTabType());
        var availableGifts = new List<GiftInfo>();
        availableGifts.Add(gInfo);
        Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(availableGifts);
    }

    public void ExecuteShortcutSignal()
    {
        // -1 means no destination. NONE and any unlisted string keep it, so nothing opens, and
        // NONE also clears the toggle. HERO and ITEM share one destination.
        int gt = -1;
        switch (achievementStats.shortcut)
        {
            case "SCENARIO":
                gt = 1;
                break;
            case "SHOP":
                gt = 321;
                break;
            case "HERO":
            case "ITEM":
                gt = 320;
                break;
            case "FRIEND":
                gt = 333;
                break;
            case "TOWER":
                gt = 336;
                break;
            case "ARENA":
                gt = 337;
                break;
            case "SIEGE":
                gt = 335;
                break;
            case "DEFENCE":
                gt = 334;
                break;
            case "NONE":
                shortcutToggle.value = false;
                break;
        }

        if (gt >= 0)
        {
            Service.Get<GoToTakenPlaceManager>().OnClick(gt, null);
        }
    }
}
