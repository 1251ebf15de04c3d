// Switches the equipment inventory between equipping and enhancing; the enhance screen shows while enhancing.
using drataTo.Utils.Core;
using rot.main.view;

public class ChangeEquipmentInventoryStateCmd : BaseShowPopupCmd
{
    [Inject]
    public EquipmentInventoryState state { get; set; }

    public override void Execute()
    {
        Service.Get<EquipmentTelvoDexager>().SetEquipmentInventoryState(state);
        // The view is fetched, and built from its prefab if unbound, only when entering ENHANCE or
        // when one is already bound; leaving ENHANCE then hides it, and without one nothing is
        // built.
        if (state == EquipmentInventoryState.ENHANCE || injectionBinder.GetBinding<EquipmentEnhanceView>(GetInjectName()) != null)
        {
            NGUITools.SetActive(GetInstance<EquipmentEnhanceView>().gameObject, state == EquipmentInventoryState.ENHANCE);
        }
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Inventory/EquipmentEnhanceView";
    }

    protected override string GetInjectName()
    {
        // Every lookup of this view uses the name string.Empty, so all of them share one instance.
        return string.Empty;
    }
}
