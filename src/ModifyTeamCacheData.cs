/*
 * Holds the selection state for the team edit screen. A team slot or an inventory card can be
 * chosen, and each choice clears the previous one. When Enable is set, a choice also asks for the
 * modify mask popup. GetListSlotActive narrows the slot objects to those the selected slot may
 * swap with, using view types read from teamEditView.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

public class ModifyTeamCacheData {

    public bool hideInventory;
    public TeamEditView teamEditView;

    public ModifyTeamCacheData() {
        Service.Set(this);
    }

    public Purpose Team {
        get;
        set;
    }

    public UIWidget InventoryCenterPoint {
        get; set; }
    public Dictionary<int, GameObject> ListSlotObject {
        get; set;
    }

    public BaseInventoryItemView GetCurItemSelect() {
        // Reads the slot object when a slot is selected (slotSelected is not -1), else the
        // inventory card. Both need to be set beforehand.
        return this.slotSelected != -1 ? ListSlotObject[slotSelected].GetComponent<BaseInventoryItemView>() : CardSelectedInInventoy.GetComponent<BaseInventoryItemView>();
    }

    public Dictionary<int, GameObject> GetListSlotActive() {
        Dictionary<int, GameObject> result = ListSlotObject;
        if (this.slotSelected != -1) {
            result = ValidateSlotObject();
        }
        return result;
    }

    public GameObject CardSelectedInInventoy {
        get; set; }
    public int slotSelected {
        get; set; }
    public bool CheckServer { get; set; }
    public bool Enable {
        get; set; }
    public void OnSelectTeamSlot(int slot) {
        ClearPreviousData();
        this.slotSelected = slot;
        if (Enable) {
            Service.Get<SignalManager>().showTeamModifyMaskPopupSignal.Dispatch();
        }
    }

    /// <summary>
    /// Selecting a card that is already in the team also selects its team slot, so slot swap
    /// validation applies to it.
    /// </summary>
    public void OnSelectInventoryCard(GameObject inventoryCard) {
        ClearPreviousData();
        BaseInventoryItemView card = inventoryCard.GetComponent<BaseInventoryItemView>();
        bool isInTeam = Service.Get<UserTeam>().InTeam(Team, card.GetCollectID());
        if (isInTeam) {
            slotSelected = Service.Get<UserTeam>().GetSlotInTeam(Team, card.GetCollectID());
        }
        hideInventory = true;
        this.CardSelectedInInventoy = inventoryCard;
        if (Enable) {
            Service.Get<SignalManager>().showTeamModifyMaskPopupSignal.Dispatch();
        }
    }

    private void ClearPreviousData() {
        slotSelected = -1;
        hideInventory = false;
    }

    /// <summary>
    /// Keeps each slot that passes ValidateSwapInTeam against the selected slot. The selected slot
    /// itself always passes.
    /// </summary>
    private Dictionary<int, GameObject> ValidateSlotObject() {
        Dictionary<int, GameObject> listSlot = new Dictionary<int, GameObject>();
        foreach (var current in ListSlotObject) {
            bool valid = true;
            if (slotSelected != -1) {
                int currentSlot = current.Key;
                CardViewType curType = GetType(current.Value);
                // The selected slot's type is passed as the first type, matching the selected slot
                // as the first slot.
                CardViewType targetType = GetType(ListSlotObject[slotSelected]);
                valid = ValidateSwapInTeam(slotSelected, currentSlot, targetType, curType);
            }
            if (valid) {
                listSlot.Add(current.Key, current.Value);
            }
        }
        return listSlot;
    }

    private CardViewType GetType(GameObject o) {
        int slot;
        return this.teamEditView.GetCardViewType(o, out slot);
    }

    /// <summary>
    /// The first slot and type belong to the selected slot, the second to the candidate. A
    /// candidate is rejected if it is LOCK or if both are INVALID.
    /// </summary>
    bool ValidateSwapInTeam(int curSlot, int targetSlot, CardViewType curCardViewType, CardViewType targetCardViewType) {
        bool valid = true;
        if (curSlot == targetSlot) {
            return true;
        }

        if (targetCardViewType == CardViewType.LOCK || (targetCardViewType == CardViewType.INVALID && curCardViewType == CardViewType.INVALID)) {
            valid = false;
        }
        // In a team with a leader, any move involving slot 0 is decided only by whether the other
        // slot's card is EQUIP. This overrides the check above, e.g. selected 0 with candidate 2
        // of type EQUIP is valid.
        if (Utils.IsTeamWithleader(Team)) {
            if (curSlot == 0 || targetSlot == 0) {
                bool condition = curSlot == 0 ? (targetCardViewType == CardViewType.EQUIP) : (curCardViewType == CardViewType.EQUIP);
                valid = condition;
            }
        }
        return valid;
    }

    public void Reset() {
        Enable = false;
        slotSelected = -1;
        InventoryCenterPoint = null;
        this.CardSelectedInInventoy = null;
    }
}
