/*
 * In-game button that is visible only during an auto-repeat run and is labelled with the remaining
 * and maximum daily chances. Clicking it opens a confirm popup. Confirming dispatches the stop
 * signal and hides the button.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.autoRepeat
{
    public class IngameAutoRepeatButtonView : strange.extensions.mediation.impl.View
    {
        public GameObject btn;

        public UILabel lb_remaining;
    
        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(btn).onClick += ClickBtn;
        }

        public void UpdateData()
        {
            AutoRepeatManager autoRepeatManager = Service.Get<AutoRepeatManager>();
            bool isAutoRepeat = autoRepeatManager.IsAutoRepeat;

            // Visibility follows the run state each time UpdateData is called.
            NGUITools.SetActiveSelf(gameObject, isAutoRepeat);

            if (isAutoRepeat)
            {
                // For example, 3 chances left out of 5 shows "3/5".
                lb_remaining.text = autoRepeatManager.Remaining + "/" + autoRepeatManager.MaxChance();
            }
        }

        private void ClickBtn(GameObject o)
        {
            string text = Localization.Get("STOP_AUTO_PLAY_TIP");
            EventDelegate eventDelegate = new EventDelegate(() =>
            {
                Service.Get<SignalManager>().stopAutoRepeatSignal.Dispatch();
                // Hides the button directly rather than waiting for the next UpdateData call.
                NGUITools.SetActiveSelf(gameObject, false);
            });

            // Only the message text and the confirm callback are supplied; the title and the other
            // callbacks are empty or null.
            Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty,text ,null, eventDelegate, null, null));
        }
    }
}
