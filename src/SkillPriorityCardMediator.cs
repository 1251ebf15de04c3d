/*
 * Connects the card view to the change-skill-priority signal, adding its handler on register and
 * removing it on remove. OnDestroy also calls OnRemove, so the listener is removed when the object
 * is destroyed.
 */
using UnityEngine;
using rot;
using rot.config;
using rot.main.telvodexager;
using rot.main.signals;

public class SkillPriorityCardMediator : strange.extensions.mediation.impl.Mediator {
	
	[Inject]
	public SkillPriorityCardView view { get; set; }

	[Inject]
	public ChangeUIToChangeSkilPrioritySignal ChangeUiToChangeSkilPrioritySignal { get; set; }
	
	public override void OnRegister ()
	{
		ChangeUiToChangeSkilPrioritySignal.AddListener (view.OnChangeUIToChangeSkillPriority);
	}
	
	public override void OnRemove ()
	{
		ChangeUiToChangeSkilPrioritySignal.RemoveListener (view.OnChangeUIToChangeSkillPriority);
	}

	void OnDestroy()
	{
		OnRemove ();
	}

	
}
