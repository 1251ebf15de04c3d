// Closes the equip equipment popup if it is open; the popup itself is not in this code base.
using strange.extensions.command.impl;

public class HideEquipEquipmentPopupCmd : Command
{
	public override void Execute()
	{
		if (injectionBinder.GetBinding<BasePopup>("EquipEquipmentPopup") != null)
		{
			BasePopup popup = injectionBinder.GetInstance<BasePopup>("EquipEquipmentPopup");
			if (popup != null)
			{
				popup.Hide();
			}
		}
	}
}
