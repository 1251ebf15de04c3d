// Closes the choice of a combine scroll if it is open; the popup itself is not in this code base.
using strange.extensions.command.impl;

public class HideHeroCombineScrollPopupCmd : Command
{
	public override void Execute()
	{
		if (injectionBinder.GetBinding<BasePopup>("HeroCombineScrollPopup") != null)
		{
			BasePopup popup = injectionBinder.GetInstance<BasePopup>("HeroCombineScrollPopup");
			if (popup != null)
			{
				popup.Hide();
			}
		}
	}
}
