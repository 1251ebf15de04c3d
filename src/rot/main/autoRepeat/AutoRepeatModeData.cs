/*
 * Per-mode strategies for auto-play. The base class sends an auto-play request that carries the
 * subclass's dungeon id. Each subclass decides whether auto-play is allowed, how to enter its
 * dungeon and how to return to its briefing. Scenario dungeons need a rating of exactly 3 and
 * enter through an inventory-slot check. Daily-boss dungeons need completion. DefaultAutoPlayData
 * is used when no mode is set: it is never enabled and its actions do nothing.
 */
using Barebones.Networking;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.autoRepeat
{
    public abstract class AbsGameModeAutoPlayData
    {
         /// <summary>
         /// Wraps DungeonId() in a SendAutoplay message and dispatches it on the autoplay signal.
         /// </summary>
         public virtual void SendCheckAutoPlay()
        {
            Service.Get<SignalManager>().SendAutoplaySignal.Dispatch(new Barebones.Networking.SendAutoplay(DungeonId()));
        }
        
        public abstract void EnterDungeon();

        /// <summary>
        /// Public entry point that forwards to the subclass's OnBackToBriefing.
        /// </summary>
        public void BackToBriefing()
        {
            OnBackToBriefing();
        }

        protected abstract void OnBackToBriefing();

        protected abstract int DungeonId();

        public abstract GameMode Mode();

        public abstract bool IsEnable();
    }

    public class ScenarioAutoPlayData : AbsGameModeAutoPlayData
    {
        private int dungeonId;

        public ScenarioAutoPlayData(int dungeonId)
        {
            this.dungeonId = dungeonId;
        }

        public override bool IsEnable()
        {
            // The rating is looked up against the dungeon config. Any value other than 3 disables
            // auto-play.
            return Service.Get<WorldMapData>().Rating(DungeonId(), Service.Get<ConfigManager>().GetDungeonConfig()) == 3;
        }

        public override void EnterDungeon()
        {
            EventDelegate eventDelegate = new EventDelegate(() =>
            {   
                Service.Get<SignalManager>().checkAndStartScenarioSignal.Dispatch();
            });

            EventDelegate removeActionAutoRepeat = new EventDelegate(() =>
            {
                Service.Get<SignalManager>().stopAutoRepeatSignal.Dispatch();
            });

            
            // The parameter carries two callbacks. The first dispatches the scenario
            // check-and-start signal and the second stops auto-repeat. Which of them runs is
            // decided by whoever handles the signal.
            Service.Get<SignalManager>().validateInventorySlotSignal.Dispatch(new ValidateInventorySlotParameter(1, eventDelegate, removeActionAutoRepeat));
        }

        protected override void OnBackToBriefing()
        {
            // Returns to the briefing by dispatching the auto-replay-click signal.
            Service.Get<SignalManager>().AutoClickReplaySignal.Dispatch();
        }

        protected override int DungeonId()
        {
            return dungeonId;
        }

        public override GameMode Mode()
        {
            return GameMode.DUNGEON;
        }
    }

    public class DailyBossAutoPlayData : AbsGameModeAutoPlayData
    {
        private int dungeonId;

        public DailyBossAutoPlayData(int dungeonId)
        {
            this.dungeonId = dungeonId;
        }

        public override bool IsEnable()
        {
            // Enabled only once the user's daily-boss data marks this dungeon as completed.
            return Service.Get<UserData>().dailyBossData.isDungeonCompleted(DungeonId());
        }

        public override void EnterDungeon()
        {
            // Unlike the scenario mode, this dispatches the auto-start signal directly, with no
            // inventory check.
            Service.Get<SignalManager>().autoStartDungeonSignal.Dispatch();
        }

        protected override void OnBackToBriefing()
        {
            // Navigates through GoToTakenPlaceManager to the daily-boss briefing target.
            Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.DAILY_BOSS_BRIEFING);    
        }

        protected override int DungeonId()
        {
            return dungeonId;
        }

        public override GameMode Mode()
        {
            return GameMode.DAILY;
        }
    }

    public class DefaultAutoPlayData : AbsGameModeAutoPlayData
    {
        public override void SendCheckAutoPlay()
        {
        }

        public override bool IsEnable()
        {
            return false;
        }

        public override void EnterDungeon()
        {
        }
        protected override void OnBackToBriefing()
        {
        }

        protected override int DungeonId()
        {
            // Only the base SendCheckAutoPlay reads DungeonId, and this class overrides that
            // method with an empty one.
            return 1;
        }

        public override GameMode Mode()
        {
            return GameMode.NONE;
        }
    }
}
