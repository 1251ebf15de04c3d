/*
 * Decides whether the Halloween feature is enabled and holds the signal for its popup.
 * HalloweenTelvoDexager registers itself with Service in its constructor. HalloweenSignalManager
 * registers only when Initialization is called.
 */
using drataTo.Utils.Core;
using rot.main.halloween;
using rot.tools.gameEvent;
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.halloween
{
    public class HalloweenTelvoDexager
    {
        public HalloweenTelvoDexager ()
        {
            Service.Set<HalloweenTelvoDexager> (this);
        }

        /// <summary>
        /// The basic tutorial must be finished first. After that, a ReleaseNewHeroes event with id
        /// 200000 enables the feature and logs a warning on each call. Otherwise, any
        /// EventHalloween event info enables it.
        /// </summary>
        public bool IsEnable ()
        {
            if (!Service.Get<TutorialManager> ().IsCompleteBasicTut ())
            {
                return false;
            }
            EventInfo eventInfo = GameEventTool.GetEventInfo (GameEventType.ReleaseNewHeroes);
            if (eventInfo != null && eventInfo.id == 200000)
            {
                Debug.LogWarning ("event id = 200000 temp open halloween");
                return true;
            }
            eventInfo = GameEventTool.GetEventInfo (GameEventType.EventHalloween);
            if (eventInfo != null)
            {
                return true;
            }
            return false;
        }
    }

    public class HalloweenSignalManager
    {
        [Inject]
        public ShowHalloweenPopupSignal showHalloweenPopupSignal { get; set; }

        public void Initialization ()
        {
            Service.Set<HalloweenSignalManager> (this);
        }
    }
}
