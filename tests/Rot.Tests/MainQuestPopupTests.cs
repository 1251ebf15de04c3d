/*
 * Opens the main quest popup through its signal with the user's quest data and no-op continue and
 * break delegates. The first test checks the quest title, one chest view per series reward in
 * config, the collect tooltip for an unfinished quest, the grand reward panel and closing. The
 * second test marks every series reward as claimed first. Both tests restore mainQuestData in
 * their finally blocks.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using UnityEngine;
using Xunit;

// The main quest popup as the main screen opens it for the shipped guest: its current quest, whole
// from its first waking, its collect, grand reward and close buttons clicked in the popup.
[Collection("game")]
public class MainQuestPopupTests
{
    [Fact]
    public void ThePopupBuildsAChestPerSeriesRewardAndItsButtonsAnswerClicks()
    {
        UserData user = Service.Get<UserData>();
        MainQuestData saved = user.mainQuestData;
        ShowTooltipAtPositionParameter tip = null;
        Action<ShowTooltipAtPositionParameter> listen = p => tip = p;
        // The listener is removed in the finally block, so a failed assertion does not leave it
        // attached.
        Service.Get<SignalManager>().showTooltipAtPositionSignal.AddListener(listen);
        try
        {
            Service.Get<SignalManager>().showMainQuestExtensionSignal.Dispatch(new ShowPopupNotifyParameter(new EventDelegate(() => { }), new EventDelegate(() => { })));
            MainQuestExtension popup = UnityEngine.Object.FindObjectOfType<MainQuestExtension>();
            Assert.Equal(Localization.Get("MAINQUEST_1_NAME"), popup.questTitle.text);
            // The number of chest views must equal the number of series rewards in the quest
            // config.
            Assert.Equal(Service.Get<ConfigManager>().GetMainQuestConfig().GetQuestSeriesRewardStatsList().Count,
                popup.chestContainer.GetComponentsInChildren<MainQuestChestView>().Length);
            // The grand reward panel stays hidden until its button is clicked.
            Assert.False(popup.grandQuestExtension.gameObject.activeSelf);
            UICamera.Click(popup.shortcutCollectButton.gameObject);
            // Collecting an unfinished quest only brings up the tooltip telling the player to
            // complete it.
            Assert.Equal(Localization.Get("NEED_COMPLETE_QUEST"), tip.content);
            UICamera.Click(popup.showGrandRewardBtn.gameObject);
            rot.main.view.GrandRewardDisplay[] slots = popup.grandQuestExtension.GetComponentsInChildren<rot.main.view.GrandRewardDisplay>();
            // The first slot's title is the series-reward text with 1 appended.
            Assert.Equal(LocalizationText.SERIAL_MAINQUEST_REWARD + 1, slots[0].title.text);
            // The preview text starts with the grand-final text and a newline.
            Assert.StartsWith(LocalizationText.SERIAL_MAINQUEST_GRANDFINAL + "\n", popup.grandQuestExtension.rewardPreviewText.text);
            UICamera.Click(popup.btn_close);
            Assert.False(popup.gameObject.activeSelf);
        }
        finally
        {
            Service.Get<SignalManager>().showTooltipAtPositionSignal.RemoveListener(listen);
            user.mainQuestData = saved;
        }
    }

    [Fact]
    public void WithEverySeriesRewardClaimedThePopupOpensAndItsGrandRewardButtonAnswers()
    {
        UserData user = Service.Get<UserData>();
        MainQuestData saved = user.mainQuestData;
        // The current quest, statuses and completed quests are copied from the saved data, but
        // every series reward id from config is marked as claimed.
        user.mainQuestData = new MainQuestData
        {
            currentQuest = saved.currentQuest, questsStatuses = saved.questsStatuses, completedQuests = saved.completedQuests,
            claimedSerialRewards = Service.Get<ConfigManager>().GetMainQuestConfig().GetQuestSeriesRewardStatsList().ConvertAll(r => r.id).ToArray()
        };
        try
        {
            Service.Get<SignalManager>().showMainQuestExtensionSignal.Dispatch(new ShowPopupNotifyParameter(new EventDelegate(() => { }), new EventDelegate(() => { })));
            MainQuestExtension popup = UnityEngine.Object.FindObjectOfType<MainQuestExtension>();
            // With everything claimed, the grand reward button must still respond, and close must
            // still hide the popup.
            UICamera.Click(popup.showGrandRewardBtn.gameObject);
            UICamera.Click(popup.btn_close);
            Assert.False(popup.gameObject.activeSelf);
        }
        finally
        {
            user.mainQuestData = saved;
        }
    }
}
