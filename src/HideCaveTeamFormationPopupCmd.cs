// Closes the team formation of a cave or crusade battle if it is open.
using strange.extensions.command.impl;

public class HideCaveTeamFormationPopupCmd : Command
{
	public override void Execute()
	{
		if (injectionBinder.GetBinding<BasePopup>("CaveTeamFormationPopup") != null)
		{
			BasePopup popup = injectionBinder.GetInstance<BasePopup>("CaveTeamFormationPopup");
			if (popup != null)
			{
				popup.Hide();
			}
		}
	}
}
