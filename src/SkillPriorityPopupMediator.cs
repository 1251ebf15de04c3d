/*
 * Adds the popup's mask handler to the change-skill-priority signal on register, and removes it on
 * remove or when the object is destroyed.
 */
using UnityEngine;
using rot;
using rot.main.telvodexager;
using rot.main.signals;

public class SkillPriorityPopupMediator : strange.extensions.mediation.impl.Mediator {
	
	[Inject]
	public SkillPriorityPopup view { get; set; }
	
	[Inject]
	public ChangeUIToChangeSkilPrioritySignal ChangeUiToChangeSkilPrioritySignal { get; set; }

	public override void OnRegister ()
	{
		ChangeUiToChangeSkilPrioritySignal.AddListener (view.OnChangeToChangeSkillPriority);
	}
	
	public override void OnRemove ()
	{
		ChangeUiToChangeSkilPrioritySignal.RemoveListener (view.OnChangeToChangeSkillPriority);
	}

	void OnDestroy()
	{
		OnRemove ();
	}
	
}
