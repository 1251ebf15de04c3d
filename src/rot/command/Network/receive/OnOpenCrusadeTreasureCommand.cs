/*
 * Applies the server's reply to opening a crusade treasure node. It reads the node id, gold, CP
 * and result strings from the SmartFox object and marks the node as opened. It grants each result
 * item to the player's collection and builds a reward list for the chest popup. Execute starts the
 * list with one gold entry and one CP entry. ProcessResult then walks the result strings, and
 * AddToRewardList folds matching entries into one with a higher quantity. Finally the server's
 * gold and CP totals replace the client's values, the popup is shown with the list, and the
 * crusade map is told to refresh.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.main.signals;
using rot.net;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnOpenCrusadeTreasureCommand : Command
    {

        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public RefreshCrusadeMapSignal refreshMapSignal { get; set; }

        public override void Execute()
        {
            int nodeId = obj.GetInt("nodeId");
            int gold = obj.GetInt("gold");
            long currentGold = obj.GetLong("currentGold");
            int cp = obj.GetInt("cp");
            int currentCp = obj.GetInt("currentCp");
            string[] result = obj.GetUtfStringArray("result");

            SoundManager.Get().PlaySfx(UISfx.CRUSADE_TREASURE_OPEN);
            Service.Get<CrusadeData>().addOpenedTreasure(nodeId);

            List<CrusadeRewardData> reward = new List<CrusadeRewardData>();
            // Gold and CP go in first as "Gold:<n>" and "Cp:<n>" with quantity 1, so they lead the
            // popup list; for example, gold 500 gives "Gold:500".
            reward.Add(new CrusadeRewardData("Gold:" + gold, 1));
            reward.Add(new CrusadeRewardData("Cp:" + cp, 1));

            ProcessResult(result, reward);
            AchievementTools.SendMainQuestMetric(MainQuestMetric.EarnGoldFromCrusade, gold);

            // These are totals from the reply, not deltas, and they are pushed after the items are
            // granted.
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.CRUSADE_REWARD, 0f));
            Service.Get<UserData>().SetCP(currentCp);
            Service.Get<SignalManager>().showCrusadeOpenChestPopupSignal.Dispatch(reward);
            refreshMapSignal.Dispatch(false);
        }

        static Dictionary<string, int> resultPriority;

        /// <summary>
        /// Each result string is split on ':' with the kind first. For Equipment, Scroll and Hero,
        /// part 1 is parsed as stars and part 2 as config id; for example, "Hero:5:1203" adds hero
        /// 1203 at 5 stars. A non-numeric part makes int.Parse throw, which ends the loop. Kinds
        /// not listed are still added to the reward list.
        /// </summary>
        void ProcessResult(string[] result, List<CrusadeRewardData> reward)
        {
            for (int i = 0; i < result.Length; i++)
            {
                string resultString = result[i];
                string[] resultDetails = resultString.Split(':');
                switch (resultDetails[0])
                {
                    case "Equipment":
                        int stars = int.Parse(resultDetails[1]);
                        int configId = int.Parse(resultDetails[2]);
                        Service.Get<UserCollectData>().AddNewEquipment(stars, configId);
                        break;

                    case "Scroll":
                        stars = int.Parse(resultDetails[1]);
                        configId = int.Parse(resultDetails[2]);
                        // The current scroll quantity is read and written back one higher, so each
                        // Scroll string adds exactly one scroll.
                        int quantity = Service.Get<UserCollectData>().GetCombineScrollCollectData(configId).quantity;
                        Service.Get<UserCollectData>().SetScrollQuantity(configId, quantity + 1);
                        break;

                    case "RandomCoupon":
                        stars = int.Parse(resultDetails[1]);
                        break;

                    case "Hero":
                        stars = int.Parse(resultDetails[1]);
                        configId = int.Parse(resultDetails[2]);
                        Service.Get<UserCollectData>().AddNewHero(configId, stars);
                        break;
                }

                // The entry carries the whole raw string with quantity 1, and AddToRewardList
                // decides whether it merges with an earlier one.
                AddToRewardList(new CrusadeRewardData(resultString, 1), reward);

            }

        }

        /// <summary>
        /// Searches the list in order for an entry that Equal matches. On a match, that entry's
        /// quantity goes up by one and rData is discarded; otherwise rData is appended, so
        /// first-seen order is kept.
        /// </summary>
        void AddToRewardList(CrusadeRewardData rData, List<CrusadeRewardData> reward)
        {
            for(int i = 0; i < reward.Count; i++)
            {
                if (reward[i].Equal(rData))
                {
                    reward[i].quantity++;
                    return;
                }
            }

            reward.Add(rData);
        }
    }
}
