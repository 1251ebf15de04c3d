/*
 * Applies a claimed scenario-clear event reward. It reads the reward id and the result array from
 * the server object, turns each entry into an ItemInfo, and marks the id as claimed. It then shows
 * a gift popup and fires the update signal so listeners refresh.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals.gameEvent;
using rot.main.view;
using rot.net;
using rot.net.model;
using Sfs2X.Entities.Data;
using System.Collections.Generic;

namespace rot.command.Network.receive
{
    public class OnScenarioClearEventClaimRewardCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateScenarioClearEventSignal updateSignal { get; set; }

        public override void Execute()
        {
            var id = obj.GetInt("claimedRewardId");
            var sfsArray = obj.GetSFSArray("result");

            // The array size follows the server array, so an empty result gives an empty gift
            // popup.
            var result = new ItemInfo[sfsArray.Size()];
            for (int i = 0; i < sfsArray.Size(); i++)
            {
                result[i] = new ItemInfo(sfsArray.GetSFSObject(i));
            }

            GameLog.Log("claimed reward id " + id);
            GameLog.Log("result ", result);

            // The claim is recorded before updateSignal fires, so listeners already see the reward
            // as claimed.
            Service.Get<UserData>().eventData.scenarioClearData.SetClaimed(id);

            ClaimRewards(result);

            updateSignal.Dispatch();
        }

        private void ClaimRewards(ItemInfo[] items)
        {
            List<GiftInfo> gifts = new List<GiftInfo>();
            for (var i = 0; i < items.Length; i++)
            {
                gifts.Add(Utils.ConvertItemToGift(items[i]));
            }

            // The popup only shows the gifts; no inventory signal is sent from here.
            Service.Get<SignalManager>().showCollectGiftPopupSignal.Dispatch(new CollectGiftParameter(gifts, LocalizationText.CONGRATS_YOU_GOT, LocalizationText.ITEM_SENT_TO_MAIL, null, false));
        }
    }
}
