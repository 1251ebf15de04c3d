/*
 * Popup for choosing the hero who receives equipment. Show fills its inventory with heroes through
 * a signal, then draws the target hero's equipped items and a model preview. UpdateData redraws
 * both when the target hero changes. The model root comes from GameStaticData and is hidden again
 * whenever the popup is disabled.
 */
using UnityEngine;

using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.views.collect;

public class EquipmentSelectTargetHeroPopup : BasePopup
{
    public AbstractInventoryView inventoryView;
    public GameObject btn_close;

    public GameObject model;

    private EquipmentView[] equipmentViews;

    private GameObject Game_modelRoot;

    protected override void Awake()
    {
        base.Awake();
        // Collected once, inactive views included. Their order must match the hero's equipmentIDs
        // slot order, because both are read with the same index.
        equipmentViews = GetComponentsInChildren<EquipmentView>(true);
        Game_modelRoot = Service.Get<GameStaticData>().GetTopModel();

        UIEventListener.Get(btn_close).onClick += Hide;
    }

    protected override void onEnable()
    {
        base.onEnable();
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // Hides the shared top model root so the preview does not stay on screen after the popup
        // closes.
        NGUITools.SetActive(Game_modelRoot, false);
    }

    public virtual void Show()
    {
        NGUITools.SetActive(gameObject, true);
        // Heroes are listed with the default rule and ordered by DungeonHeroGradeComparer.
        Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(new ShowInventoryParameter(inventoryView, CollectType.HERO,
                                                                                                 InventoryType.EQUIPMENT_SELECTHERO,
                                                                                                 new DefaultGetCollectDataRule(),
                                                                                                 new DungeonHeroGradeComparer(null, Purpose.SCENARIO_1)));
        UpdateData();
    }

    private void Hide(GameObject o)
    {
        Hide();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    public void UpdateData()
    {
        UpdateEquipmentView();
        DelayUpdateModel();
    }

    private void UpdateEquipmentView()
    {
        EquipmentTelvoDexager equipmentTelvoDexager = Service.Get<EquipmentTelvoDexager>();
        HeroCollectData heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(equipmentTelvoDexager.GetTargetHero());

        // One view per slot; equipmentIDs must have at least as many entries as there are views.
        for (int i = 0; i < equipmentViews.Length; i++)
        {
            int equipmentId = heroCollectData.equipmentIDs[i];
            EquipmentCollectData equipmentCollectData = Service.Get<UserCollectData>().GetEquipmentCollectData(equipmentId);
            equipmentViews[i].Show(equipmentCollectData);
        }
    }

    private void DelayUpdateModel()
    {
        EquipmentTelvoDexager equipmentTelvoDexager = Service.Get<EquipmentTelvoDexager>();
        HeroCollectData collectData = Service.Get<UserCollectData>().GetHeroCollectData(equipmentTelvoDexager.GetTargetHero());
        // Loads the target hero's model preview into model under the shared root fetched in Awake.
        Utils.LoadModelReview(collectData.GetHeroData(), model, Game_modelRoot, new ModelPreviewCollider(), 0.85f, false, -1f, true);
    }
}
