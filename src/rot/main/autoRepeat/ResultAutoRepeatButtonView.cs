/*
 * Countdown shown on the result screen while auto-repeat is active. After a win it counts down the
 * configured delay in whole seconds. When it reaches zero it tells the current mode data to go
 * back to its briefing. A loss, no active run or the stop signal hides it, and clicking it
 * dispatches the stop signal.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.autoRepeat
{
    public class ResultAutoRepeatButtonView : strange.extensions.mediation.impl.View
    {
        public GameObject btn;

        public UILabel lb_text;

        private bool isAuto;

        private float time;
    
        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(btn).onClick += ClickObj;
        }


        public void UpdateData(bool isWin)
        {
            isAuto = Service.Get<AutoRepeatManager>().IsAutoRepeat;

            // Both conditions must hold. A loss hides the countdown even during a run.
            if (isAuto && isWin)
            {
                OnStartAutoRepeat();
            }
            else
            {
                NGUITools.SetActiveSelf(gameObject, false);
            }
        }

        private void ClickObj(GameObject o)
        {
            Service.Get<SignalManager>().stopAutoRepeatSignal.Dispatch();
        }

        public void OnStopAutoRepeat()
        {
            lb_text.text = string.Empty;
            isAuto = false;
            NGUITools.SetActiveSelf(gameObject, false);
        }

        public void OnStartAutoRepeat()
        {
            // Adding one frame's delta cancels out the first decrement in Update.
            time = Service.Get<ConfigManager>().GetConstantConfig().autoPlayDelay + Time.deltaTime;
            isAuto = true;
        }

	    private void Update()
	    {   
	        // The countdown runs only while the truncated time is positive. BackToBriefing
	        // therefore fires once, on the frame the time drops below 1, and a delay under 1
	        // second never starts. For example, a delay of 3 shows 3, 2, 1, then 0 as it fires.
	        if ((int) time > 0 && isAuto)
	        {
	            time -= Time.deltaTime;
                lb_text.text = ((int)time).ToString();
	            if ((int) time <= 0)
	            {
	                Service.Get<AutoRepeatManager>().GetAutoPlayData().BackToBriefing();   
	            }
	        }
	    }
    }
}
