/*
 * Shows the story line dialog popup, passing the injected ShowDialogParameter to Show; the
 * overrides return its prefab path and an empty inject name.
 */
using rot.main.story;
using UnityEngine;

public class ShowStoryLineDialogPopup : BaseShowPopupCmd
{
	[Inject] public ShowDialogParameter parameter{get;set;}

	public ShowStoryLineDialogPopup()
	{
	
	}

	public override void Execute ()
	{
		StoryLineDialogPopup popup=GetInstance<StoryLineDialogPopup>();
		popup.Show(parameter);
	}
	
	protected override string GetAssetPath ()
	{
		return "GUIPrefabs/Popup/StoryLineDialog";
	}
	
	protected override string GetInjectName ()
	{
		return string.Empty;
	}
}
