/*
 * Makes a ranking tab clickable. A click anywhere on the object dispatches the tab-change signal
 * with this tab's type.
 */
using rot.main.telvodexager;
using rot.main.signals;
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.view
{
    public class RankingTabView : MonoBehaviour
    {
        public RankingTabType type;

        public UIToggle toggle;

        void Awake()
        {
            UIEventListener.Get(gameObject).onClick += OnSelectTab;
        }

        public void Activate(bool value = true)
        {
            // Sets the toggle state without dispatching the tab-change signal.
            toggle.value = value;
        }

        void OnSelectTab(GameObject obj)
        {
            Service.Get<SignalManager>().changeRankingTabSignal.Dispatch(type);
        }
    }
}
