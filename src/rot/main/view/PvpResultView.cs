/*
 * The result popup shown after a second-arena PvP battle. SetupData fills in the battle duration,
 * the arena point change, the ranks of both players and the rewards from the server's battle-end
 * data. Show activates the popup and loads its atlases. Leaving for the arena keeps the popup
 * alive across the main scene load. The scene loader then has to call CompleteLoadMainScene, so
 * the popup can open the arena popups and destroy itself.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.view
{
    public class PvpResultView : BasePopup
    {
        public ButtonView mainBtn;
        public ButtonView arenaBtn;
        public ResultTitleFrameView titleFrame;

        //time
        public UILabel timeLabel;

        //point
        public UILabel arenaPointLabel;

        //rank
        public ResultPvpUserRankView highRank;
        public ResultPvpUserRankView lowRank;

        //rewards
        RewardInfoView[] rewardInfoViews;

        /// <summary>
        /// Set by GotoArena; CompleteLoadMainScene acts only when it is true.
        /// </summary>
        bool isBackToArena = false;

        internal void Init()
        {
            titleFrame.Init();
        }

        internal void SetResult(int value)
        {
            titleFrame.SetResultStar(value);
        }

        internal void Show()
        {
            gameObject.SetActive(true);
            Utils.CheckAndLoadAllAtlasInObject(gameObject);
        }

        void ResetRewardViews()
        {
            // Reward slots are collected from the children, inactive ones included, and hidden
            // only on the first call; later calls leave them as they are.
            if (rewardInfoViews == null)
            {
                rewardInfoViews = GetComponentsInChildren<RewardInfoView>(true);
                foreach (RewardInfoView infoView in rewardInfoViews)
                {
                    infoView.Hide();
                }
            }
        }

        internal void Hide()
        {
            gameObject.SetActive(false);
        }

        protected override MethodClickAndroidBack MethodClickAndroidBack()
        {
            // Android back is handled as a close, which OnAndroidBack turns into a return to the
            // arena.
            return global::MethodClickAndroidBack.Close;
        }

        protected override void OnAndroidBack()
        {
            GotoArena();
        }

        internal void SetupData(rot.net.model.receive.RecSecondArenaEnd data)
        {
            DLog.Log("2");

            //time
            timeLabel.text = Localization.Get("TIME") + " :  [fff177]"
                + Service.Get<PvpDamageManager>().GetDuration().ToString("0.0") + "(" + LocalizationText.SECONDS_SHORT + ")[-]";

            //point
            arenaPointLabel.text = data.currentArenaPoint.ToString() + (data.battleLog.win ? (" ([3DFF00]+" + data.battleLog.attackerArenaPointAdjustment.ToString() + "[-])") : (" (-[FF0000]" + data.battleLog.attackerArenaPointAdjustment.ToString() + "[-])"));

            var myRank = new ResultPvpUserRankInfo(
                Service.Get<UserData>().name,
                Service.Get<UserData>().avatar,
                Service.Get<UserData>().GetLevel(),
                data.battleLog.attackerPostBattleArenaPoint,
                data.currentRank);

            var enemyRank = new ResultPvpUserRankInfo(
                data.battleLog.defenderDisplayName,
                data.battleLog.defenderAvatar,
                data.battleLog.defenderLevelAtBattleTime,
                Service.Get<ArenaCacheData>().GetSecondArenaOpponentData().secondArenaPoint,
                Service.Get<ArenaCacheData>().GetSecondArenaOpponentData().rank);

            //rank
            highRank.SetUserRankInfo(data.battleLog.win ? myRank : enemyRank);
            // The winner always appears in the upper rank slot.
            lowRank.SetUserRankInfo(data.battleLog.win ? enemyRank : myRank);

            //rewards
            ResetRewardViews();
            // Each reward takes the first slot whose object is inactive; rewards beyond the
            // inactive slots are not displayed.
            foreach (var item in data.rewards)
            {
                //count
                for (int j = 0; j < rewardInfoViews.Length; j++)
                {
                    if (!rewardInfoViews[j].gameObject.activeSelf)
                    {
                        rewardInfoViews[j].Show(item.quantity, item.SpriteName(item.type));
                        break;
                    }
                }
            }

            // Atlases are loaded after all labels and rewards are filled, and the rank views are
            // told afterwards that loading has finished.
            Utils.CheckAndLoadAllAtlasInObject(gameObject);
            highRank.FinishUpdateAtlas();
            lowRank.FinishUpdateAtlas();
        }

        public void GotoArena()
        {
            // The popup must outlive the scene load so it can dispatch the arena popups
            // afterwards; it is detached from its parent first, since DontDestroyOnLoad applies
            // only to root objects.
            transform.parent = null;
            DontDestroyOnLoad(gameObject);
            Hide();
            isBackToArena = true;
            Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
        }

        public void CompleteLoadMainScene()
        {
            if (isBackToArena)
            {
                // The battle menu popup is dispatched before the second-arena popup, and the popup
                // is then destroyed, since it was kept alive only for this step.
                Service.Get<SignalManager>().showBattleMenuPopupSignal.Dispatch();
                Service.Get<SignalManager>().showSecondArenaPopupSignal.Dispatch();
                Destroy(gameObject);
            }
        }
    }
}
