/*
 * Button view that starts and stops auto-repeat runs. Clicking btn dispatches the start signal
 * when AutoRepeatManager still has chances, or an error popup when it has none. Clicking mask
 * dispatches the stop signal. Through the mediator those signals come back as OnStartAutoRepeat
 * and OnStopAutoRepeat, which toggle mask and, on start, ask the stored mode data to send its
 * auto-play check. UpdateData has to run before a start signal arrives, because OnStartAutoRepeat
 * uses the field that UpdateData sets.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.autoRepeat
{
    public class AutoRepeatButtonView : strange.extensions.mediation.impl.View
    {
        public GameObject btn;

        public GameObject mask;

        private AbsGameModeAutoPlayData autoPlayData;
    
        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(btn).onClick += Repeat;
            UIEventListener.Get(mask).onClick += StopRepeat;
        }

        /// <summary>
        /// Stores the mode data both in the manager and here. Shows mask while a run is active and
        /// hides the whole button when the mode is not enabled. If a run is already active, it
        /// requests the prepare popup with a callback that sends this mode's auto-play check.
        /// </summary>
        public void UpdateData(AbsGameModeAutoPlayData autoPlayData)
        {
            Service.Get<AutoRepeatManager>().SaveAutoPlayData(autoPlayData);
            this.autoPlayData = autoPlayData;

            AutoRepeatManager autoRepeatManager = Service.Get<AutoRepeatManager>();
	        NGUITools.SetActiveSelf(mask, autoRepeatManager.IsAutoRepeat);
            bool isEnable = autoRepeatManager.IsEnableWithMode(autoPlayData);
            NGUITools.SetActiveSelf(gameObject, isEnable);

            if (autoRepeatManager.IsAutoRepeat)
            {   
                // The lambda reads the field when it runs, so a later UpdateData call changes
                // which data it uses.
                EventDelegate eventDelegate = new EventDelegate(() =>
                {
                    this.autoPlayData.SendCheckAutoPlay();
                });
            
                Service.Get<SignalManager>().showPrepareAutoPlayPopupSignal.Dispatch(eventDelegate);
            }
        }
        
        private void Repeat(GameObject o)
        {
            // HasChance is false once the daily usage count reaches the configured chances.
            if (Service.Get<AutoRepeatManager>().HasChance())
            {
                Service.Get<SignalManager>().startAutoRepeatSignal.Dispatch();
            }
            else
            {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get("NOT_ENOUGH_CHANCE_AUTO_PLAY"), LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
            }
        }

        private void StopRepeat(GameObject o)
        {   
            Service.Get<SignalManager>().stopAutoRepeatSignal.Dispatch();
        }

        public void OnStartAutoRepeat()
        {
            // Reacts only while the button is active, so a hidden button neither shows mask nor
            // sends a check.
            if (NGUITools.GetActive(gameObject))
            {
                NGUITools.SetActiveSelf(mask, true);

                autoPlayData.SendCheckAutoPlay();
            }
        }

        public void OnStopAutoRepeat()
        {   
            // As on start, a hidden button ignores the stop signal and leaves mask as it is.
            if (NGUITools.GetActive(gameObject))
            {
                NGUITools.SetActiveSelf(mask, false);
            }
        }
    }
}
