using strange.extensions.mediation.impl;

using rot.main.signals;

public class EquipmentSelectHeroInventoryItemMediator:Mediator
{
	[Inject]
	public EquipmentSelectHeroInventoryItemView view{ get; set; }
	
	[Inject]
	public OnChangeEquipmentSelectHeroSignal onChangeEquipmentSelectHeroSignal{ get; set; }
	
	// Adds listeners to the signals when the view is enabled.
	public override void OnRegister ()
	{
		onChangeEquipmentSelectHeroSignal.AddListener (view.UpdateData);
	}
	
	// Removes listeners from the signals when the view is disabled.
	public override void OnRemove ()
	{
		onChangeEquipmentSelectHeroSignal.RemoveListener (view.UpdateData);
	}
	
	void OnDestroy ()
	{
		OnRemove ();
	}
	
	void UpdateData ()
	{
		// Only visible items redraw; hidden items refresh when they are shown.
		if (NGUITools.GetActive (gameObject))
		{
			view.UpdateData ();
		}
	}
}
