using strange.extensions.mediation.impl;

using rot.main.signals;

public class EquipmentRankUpGoldMediator:Mediator
{
	[Inject]
	public EquipmentRankUpGoldView view{ get; set; }
	
	[Inject]
	public UpdateEnhanceViewSignal updateEnhanceViewSignal{ get; set; }
	
	// Adds listeners to the signals when the view is enabled.
	public override void OnRegister ()
	{
		// The view refreshes its gold label whenever the enhance view update signal fires.
		updateEnhanceViewSignal.AddListener (view.UpdateData);
	}
	
	// Removes listeners from the signals when the view is disabled.
	public override void OnRemove ()
	{
		updateEnhanceViewSignal.RemoveListener (view.UpdateData);
	}
	
	/// <summary>
	/// This removes the listener on destroy as well.
	/// </summary>
	void OnDestroy ()
	{
		OnRemove ();
	}
}
