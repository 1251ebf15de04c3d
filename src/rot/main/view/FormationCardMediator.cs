/*
 * Strange IoC mediator for a formation card. It listens to the card's add, switch and dismiss hero
 * signals and forwards each payload unchanged. When showTeamFormationParameter.checkServer is set,
 * the payload goes to the injected send signals; otherwise it goes to the matching quick signals
 * on SignalManager. Listeners are attached in OnRegister and removed in OnRemove.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
    public class FormationCardMediator : Mediator
    {
        [Inject]
        public FormationCard view { set; get; }

        [Inject]
        public SendHeroAddSignal sendHeroAddSignal { get; set; }

        [Inject]
        public SendHeroSwitchSignal sendHeroSwitchSignal { get; set; }

        [Inject]
        public SendHeroDismissSignal sendHeroDismissSignal { get; set; }

        /// <summary>
        /// Both services are looked up on every access instead of being injected.
        /// </summary>
        private GameStaticData GameStaticData
        {
            get { return Service.Get<GameStaticData>(); }
        }

        private SignalManager SignalManager
        {
            get { return Service.Get<SignalManager>(); }
        }

        public override void OnRegister()
        {
            view.sendHeroAddSignal.AddListener(SendHeroAddSignal);
            view.sendHeroDismissSignal.AddListener(SendHeroDismissSignal);
            view.sendHeroSwitchSignal.AddListener(SendHeroSwitchSignal);
        }

        public override void OnRemove()
        {
            view.sendHeroAddSignal.RemoveListener(SendHeroAddSignal);
            view.sendHeroDismissSignal.RemoveListener(SendHeroDismissSignal);
            view.sendHeroSwitchSignal.RemoveListener(SendHeroSwitchSignal);
        }

        /// <summary>
        /// checkServer is read on each call, so a change to the shared parameter affects the next
        /// action.
        /// </summary>
        private void SendHeroAddSignal(SendHeroAddObject parameter)
        {
            if (GameStaticData.showTeamFormationParameter.checkServer)
            {
                sendHeroAddSignal.Dispatch(parameter);
            }
            else
            {
                SignalManager.quickHeroAddToTeamSignal.Dispatch(parameter);
            }
        }

        private void SendHeroSwitchSignal(SendHeroSwitchObject paramater)
        {
            if (GameStaticData.showTeamFormationParameter.checkServer)
            {
                sendHeroSwitchSignal.Dispatch(paramater);
            }
            else
            {
                SignalManager.quickHeroSwitchSIgnal.Dispatch(paramater);
            }
        }

        private void SendHeroDismissSignal(SendHeroDismissObject paramater)
        {
            if (GameStaticData.showTeamFormationParameter.checkServer)
            {
                sendHeroDismissSignal.Dispatch(paramater);
            }
            else
            {
                SignalManager.quickHeroDismissSignal.Dispatch(paramater);
            }
        }

        /// <summary>
        /// OnRemove also runs when the object is destroyed, so the view's signals drop these
        /// handlers.
        /// </summary>
        void OnDestroy()
        {
            OnRemove();
        }
    }
}
