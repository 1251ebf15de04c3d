/*
 * Connects the sign-in screen view to the login-completed and scene-loaded signals, which call
 * LoginCompleted and StartIntro on the view.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;

public class SignInScreenMediator : Mediator {

	[Inject]
	public SignInScreenView view { get; set; }
	
	[Inject]
	public LoginCompletedSignal loginCompletedSignal { get; set; }

	[Inject]
	public FinishLoadSceneWithAllRequirementSignal finishLoadSceneWithAllRequirementSignal {get;set;}
	
	public override void OnRegister()
	{
		loginCompletedSignal.AddListener(view.LoginCompleted);
		finishLoadSceneWithAllRequirementSignal.AddListener(view.StartIntro);
	}
	
	public override void OnRemove()
	{
		loginCompletedSignal.RemoveListener(view.LoginCompleted);
		finishLoadSceneWithAllRequirementSignal.RemoveListener(view.StartIntro);
	}
	
	/// <summary>
	/// Removing the listeners on destroy as well keeps the signals from calling into a destroyed
	/// view.
	/// </summary>
	void OnDestroy()
	{
		OnRemove();
	}

}
