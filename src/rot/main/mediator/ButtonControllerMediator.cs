/*
 * Connects the battle button panel to the entity world. It forwards auto-mode signals to the view
 * and relays the view's button actions to an input system. The view calls back into this mediator,
 * and each action is passed on to the system chosen at registration.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.systems;
using rot.utils;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class ButtonControllerMediator : Mediator, ICallback
	{
		[Inject]
		public view.ButtonControllerView view{ get; set;}

		[Inject]
		public ActivateAutoSignal activateAutoSignal{ get; set;}

		[Inject]
		public ActivateAutoSkillSignal activateAutoSkillSignal{ get; set;}

		public ICallback systemCallback{ get; set; }

		public override void OnRegister ()
		{
			activateAutoSignal.AddListener(view.OnActivateAuto);
			activateAutoSkillSignal.AddListener(view.OnActivateAutoSkill);
			view.mediatorCallback=this;
			var gmdata = Service.Get<GameModeData>();
			// Arena-type modes send actions to ArenaInputSkillSystem, and all other modes send
			// them to ManualInputSystem.
			if(Utils.IsPvpTypeMode()) {
				this.systemCallback = Service.Get<Artemis.EntityWorld>().SystemManager.GetSystem<ArenaInputSkillSystem>();
			} else {
				this.systemCallback = Service.Get<Artemis.EntityWorld>().SystemManager.GetSystem<ManualInputSystem>();
			}
		}

		public override void OnRemove ()
		{
			activateAutoSignal.RemoveListener(view.OnActivateAuto);
			activateAutoSkillSignal.RemoveListener(view.OnActivateAutoSkill);
			view.mediatorCallback=null;
			this.systemCallback = null;
		}

		void OnDestroy()
		{
			OnRemove();
		}

		public void Callback (ActionType action, params object[] cookie)
		{
			// This is valid only between OnRegister and OnRemove, because OnRemove sets
			// systemCallback to null.
			this.systemCallback.Callback(action, cookie);
		}
	}
}
