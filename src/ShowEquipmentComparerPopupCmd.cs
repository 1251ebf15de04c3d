// Opens the comparer of the picked equipment with what the hero wears in that slot.
using drataTo.Utils.Core;

public class ShowEquipmentComparerPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public EquipmentSelectData selectData { get; set; }

	public override void Execute()
	{
		Service.Get<EquipmentTelvoDexager>().SetEquipmentSelectData(selectData);
		GetInstance<EquipmentComparerPopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/EquipmentComparerPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
