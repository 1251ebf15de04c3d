// Opens the confirm popup for ranking up the main enhance equipment.
public class ShowEquipmentRankUpConfirmPopup : BaseShowPopupCmd
{
    public override void Execute()
    {
        EquipmentRankUpConfirmPopup popup = GetInstance<EquipmentRankUpConfirmPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/EquipmentRankUpConfirmPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_2;
    }
}
