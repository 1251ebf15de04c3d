/*
 * Shows the story line reward popup: it plays the claim reward sound, reads the reward list from
 * StoryLineRewardManager and passes it with the injected onClose delegate to Show, on the UI_3
 * camera.
 */
using rot.main.telvodexager;
using rot.main.story;
using UnityEngine;
using System.Collections.Generic;
using drataTo.Utils.Core;

public class ShowStoryLineRewardPopupCmd : BaseShowPopupCmd
{
    [Inject] public EventDelegate onClose { get; set; }
    public ShowStoryLineRewardPopupCmd()
    {
        
    }

    public override void Execute()
    {
		SoundManager.Get().PlaySfx(UISfx.EVENT_CLAIM_REWARD);

        StoryLineRewardPopup popup = GetInstance<StoryLineRewardPopup>();

        List<GiftInfo> giftInfos = GetGiftInfos();

		popup.Show(giftInfos, onClose);
    }

    /// <summary>
    /// Reads the rewards from StoryLineRewardManager each time the command runs.
    /// </summary>
    List<GiftInfo> GetGiftInfos()
    {
        return Service.Get<StoryLineRewardManager>().GetRewards();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/StoryLineRewardPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_3;
    }
}
