// Opens the equipment just received; close runs the caller's callback.
using rot.net;

public class ShowItemReceivePopupCmd : BaseShowPopupCmd
{
	[Inject]
	public EquipmentConfigId configId { get; set; }

	[Inject]
	public EventDelegate onClose { get; set; }

	public override void Execute()
	{
		GetInstance<ItemReceivePopup>().Show(configId, onClose);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ItemReceivePopup";
	}

	protected override string GetInjectName()
	{
		return "ItemReceivePopup";
	}
}
