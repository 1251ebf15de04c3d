// Opens the details of a piece of equipment the player owns.
using rot.main.view;

public class ShowEquipmentInfoPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public EquipmentCollectData equipment { get; set; }

	public override void Execute()
	{
		GetInstance<EquipmentInfoPopup>().Show(equipment);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/EquipmentInfoPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
