/*
 * Holds the auto-repeat state that the views share: whether a run is active, the current mode's
 * auto-play data, and the daily chances, worked out from config and user data. The constructor
 * registers the instance with Service, which is how the views reach it.
 */
using System;
using drataTo.Utils.Core;

namespace rot.main.autoRepeat {

    public class AutoRepeatManager
    {
        private int m_remaining;

        private bool isAutoRepeat;

        private AbsGameModeAutoPlayData autoPlayData;

        public AutoRepeatManager()
        {
            Service.Set<AutoRepeatManager>(this);
        }

        public void StartAutoRepeat()
        {
            isAutoRepeat = true;
        }

        public void StopAutoRepeat()
        {
            isAutoRepeat = false;

            // Stopping also swaps in DefaultAutoPlayData, whose actions do nothing. A
            // BackToBriefing call after a stop therefore has no effect.
            autoPlayData = new DefaultAutoPlayData();
        }

        public void SaveAutoPlayData(AbsGameModeAutoPlayData playData)
        {
            autoPlayData = playData;
        }

        // if null => default data that does nothing
        public AbsGameModeAutoPlayData GetAutoPlayData()
        {
            // Creates the do-nothing data lazily, so callers never get null.
            if (autoPlayData == null)
            {
                autoPlayData = new DefaultAutoPlayData();
            }
            return autoPlayData;
        }

        public bool IsAutoRepeat
        {
            get { return isAutoRepeat; }
            protected set { isAutoRepeat = value; }
        }

        public bool HasChance()
        {
            return Remaining > 0;
        }

        public int Remaining
        {
            get
            {
                // For example, 5 daily chances with 7 already used gives -2. That is clamped to 0,
                // so HasChance is false.
                int chance = MaxChance() - Service.Get<UserData>().autoplayUsageCountOfDay;
                return Math.Max(chance, 0);
            }
        }

        public int MaxChance()
        {
            return Service.Get<ConfigManager>().GetConstantConfig().autoplayChances;
        }

        public bool IsEnableWithMode(AbsGameModeAutoPlayData autoPlayData)
        {
            // Asks the passed data, not the stored one.
            return autoPlayData.IsEnable();
        }
    }
}
