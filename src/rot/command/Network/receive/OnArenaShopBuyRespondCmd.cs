// Handles the reply to an arena shop purchase, as the defense shop reply does: points, purchase count, items, then the open popup.
using Sfs2X.Entities.Data;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnArenaShopBuyRespondCmd : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }

        public override void Execute()
        {
            Service.Get<UserData>().SetGP(obj.GetInt("currentGp"));
            Service.Get<ConfigManager>().GetArenaShopConfig().arenaProducts[WaitResponseShopData.Instance.cookie.ToString()].purchasedCount++;
            AddRewards();
            GameObject popupObj = Service.Get<GameStaticData>().GetCachePopup(typeof(ArenaShopPopup));
            // Only an open popup is redrawn; a closed one reads the new state when it opens again.
            if (popupObj != null && NGUITools.GetActive(popupObj))
            {
                popupObj.GetComponent<ArenaShopPopup>().UpdateData();
            }
        }

        // The bought items, added with the reason the shop set before buying.
        private void AddRewards()
        {
            ISFSArray result = obj.GetSFSArray("result");
            Utils.AddResultToInventory(result, Service.Get<GameStaticData>().currentFeatureTracking, addToInventorySignal);
        }
    }
}
