/*
 * Shows the TooltipAtPosition popup with the injected ShowTooltipAtPositionParameter; the
 * overrides return a prefab path directly under GUIPrefabs, an empty inject name and the UI_2
 * camera.
 */
using UnityEngine;

public class ShowTooltipAtPositionCmd : BaseShowPopupCmd
{
	[Inject] public ShowTooltipAtPositionParameter Parameter {get;set;}
		
	public ShowTooltipAtPositionCmd()
	{
		
	}
	
	public override void Execute ()
	{
		TooltipAtPosition popup = GetInstance<TooltipAtPosition>();
		popup.Show(Parameter);
	}
	
	protected override string GetAssetPath ()
	{
		return "GUIPrefabs/TooltipAtPosition";
	}
	
	protected override string GetInjectName ()
	{
		return string.Empty;
	}

	protected override PopupCamera GetCamera ()
	{
		return PopupCamera.UI_2;
	}
}
