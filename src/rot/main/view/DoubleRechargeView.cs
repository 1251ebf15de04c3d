/*
 * Shows the first Recharge event's period and opens the gem shop when tapped. Awake fills the
 * period once, keeping only the text before the first space of the from and to values.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.tools.gameEvent;
using UnityEngine;

namespace rot.main.view
{
    public class DoubleRechargeView : MonoBehaviour
    {
        public GameObject btn;
        public UILabel lb_time;
        void Awake() {
            UIEventListener.Get(btn).onClick += GotoGemShop;
            Show();
        }

        private void Show() {
            EventInfo info = Service.Get<ConfigManager>().GetEventConfig().GetEventInfoByType(GameEventType.Recharge)[0];
            lb_time.text = info.from.Split(' ')[0] + " - " + info.to.Split(' ')[0];
        }

        private void GotoGemShop(GameObject o) {
            Service.Get<SignalManager>().showGemShopPopupSignal.Dispatch(new EventDelegate());
        }
    }
}
