/*
 * Lets the player switch PvP battles between normal and slower playback. The choice is stored in
 * shared game data, and Unity's global time scale is set to match. The mediator re-runs Init
 * whenever a refresh signal arrives, which syncs the toggle with the stored flag.
 */
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.view;
using rot.main.telvodexager;

namespace rot.main.mediator
{
    public class PvpSpeedBtnMediator : Mediator
    {
        [Inject]
        public PvpSpeedBtnView view { get; set; }
        [Inject]
        public RefreshPvpGameSpeedSignal refreshSignal { get; set; }

        public override void OnRegister()
        {
            refreshSignal.AddListener(view.Init);
        }

        public override void OnRemove()
        {
            refreshSignal.RemoveListener(view.Init);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}

namespace rot.main.view
{
    public class PvpSpeedBtnView : View
    {
        public UIToggle toggle;

        public void Init()
        {
            toggle.value = Service.Get<GameStaticData>().isPvpFastSpeed;
            Refresh();
        }

        /// <summary>
        /// Flips the stored flag and applies the new speed; it does not set the toggle itself.
        /// </summary>
        public void OnClick()
        {
            Service.Get<GameStaticData>().isPvpFastSpeed = !Service.Get<GameStaticData>().isPvpFastSpeed;
            Refresh();
        }

        void Refresh()
        {
            // Time.timeScale affects all scaled time in the game, so the slower 0.7 speed applies
            // to everything driven by it, not only this battle.
            if (Service.Get<GameStaticData>().isPvpFastSpeed)
            {
                UnityEngine.Time.timeScale = 1f;
            }
            else
            {
                UnityEngine.Time.timeScale = 0.7f;
            }
        }
    }
}
