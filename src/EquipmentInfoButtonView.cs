/*
 * Drives one action button in the equipment info popup. The inspector-set type decides both the
 * label it shows and what a click does. Init stores the equipment and refreshes the label, and
 * OnDisable clears that reference, so each showing needs a fresh Init. Clicks read shared
 * selection state from the EquipmentTelvoDexager service (target hero, selected slot). They act
 * mostly by dispatching signals on SignalManager rather than by changing data directly.
 */
using UnityEngine;

using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model.send;

public class EquipmentInfoButtonView:MonoBehaviour
{
	/// <summary>
	/// Set in the inspector; it chooses both the label text and the click behaviour. SELL has a
	/// label case but no click case, so a SELL click does nothing here.
	/// </summary>
	public EquipmentInfoButtonType type;

	/// <summary>
	/// Equipment this button acts on; set by Init and reset to null in OnDisable.
	/// </summary>
	EquipmentCollectData equipmentCollectData = null;

	void Awake ()
	{
		// Subscribed once in Awake, so disabling and re-enabling the button does not add the
		// handler again.
		UIEventListener.Get (gameObject).onClick += ClickBtn;
	}

	void OnDisable ()
	{
		equipmentCollectData = null;
	}

	/// <summary>
	/// type must already be set, because UpdateButtonLabel switches on it and its ADD_GEM case
	/// reads the equipment passed here.
	/// </summary>
	public void Init (EquipmentCollectData equipmentCollectData)
	{
		this.equipmentCollectData = equipmentCollectData;
		UpdateButtonLabel ();
	}

	private void ClickBtn (GameObject o)
	{
		var equipmentTelvoDexager = Service.Get<EquipmentTelvoDexager> ();
		switch (type)
		{
		// EQUIP with a slot already selected sends the equip only when that slot of the target
		// hero currently holds an item; with no slot selected, CheckAndAutoEquipItem picks a free
		// slot itself.
		case EquipmentInfoButtonType.EQUIP:
			var selectData = equipmentTelvoDexager.GetSelectedData ();
			// Dispatched before any branching, so it fires even when no equip request follows.
			Service.Get<SignalManager> ().setEquipEquipmentSignal.Dispatch (true);
			if (selectData.GetEquipmentSlot () != EquipmentSlot.UNKNOW)
			{
				HeroCollectData heroCollectData = Service.Get<UserCollectData> ()
			                                                   .GetHeroCollectData (equipmentTelvoDexager.GetTargetHero ());
				// equipmentIDs is indexed by the slot enum's integer value; old is non-null only
				// when an item already occupies that slot, which makes this a replacement.
				EquipmentCollectData old = Service.Get<UserCollectData> ()
			                                                .GetEquipmentCollectData (heroCollectData.equipmentIDs [
				(int)selectData.GetEquipmentSlot ()]);
				if (old != null)
				{
					Service.Get<SignalManager> ().sendEquipEquipmentSignal.Dispatch ();
				}
			}
			else
			{
				CheckAndAutoEquipItem ();
			}
			break;
		case EquipmentInfoButtonType.UNEQUIP:
			UnEquip ();
			break;
		// ENHANCE first switches the inventory tab to this equipment's type, then selects it as
		// the enhance target, then closes the popups.
		case EquipmentInfoButtonType.ENHANCE:
			Service.Get<SignalManager> ().changeEquipmentInventoryTabSignal.Dispatch (equipmentCollectData.GetEquipmentData ().GetEquipmentType ());
			Service.Get<SignalManager> ().selectMainEquipmentEnhanceSignal.Dispatch (equipmentCollectData.collectID);
			Hide ();
			break;
		case EquipmentInfoButtonType.CLOSE:
			Hide ();
			break;
		// ADD_GEM opens the gem info popup when a gem is already set, otherwise the gem equip
		// popup. Both receive a new EquipmentSelectData copied from the shared selection, so later
		// changes to that selection do not reach them.
		case EquipmentInfoButtonType.ADD_GEM:
			if (equipmentCollectData.HasGem ())
			{
				// Only the gem at socket index 0 is looked up.
				GemCollectData gemCollectData = Service.Get<UserCollectData> ()
                                                                       .GetGemCollectData (
                                                                              equipmentCollectData.GetCurrentGemAdded (0));
				Service.Get<SignalManager> ().showSocketGemAddedInfoPopupSignal.Dispatch (new ShowSocketGemAddedInfoParameters (
                gemCollectData,
				new EquipmentSelectData (equipmentTelvoDexager.GetSelectedData ()),
				equipmentCollectData));
			}
			else
			{
				Service.Get<SignalManager> ().showSocketGemEquipPopupSignal.Dispatch (new ShowSocketGemEquipParameters (
				new EquipmentSelectData (equipmentTelvoDexager.GetSelectedData ()), equipmentCollectData, false));
			}
			Hide ();
			break;
		}
	}

	/// <summary>
	/// Shows a confirm popup with the unequip cost. The unequip request is sent only from the OK
	/// callback, using the target hero and selected slot read when OK is pressed.
	/// </summary>
	private void UnEquip ()
	{
		var costUnequip = Service.Get<ConfigManager> ().GetIEquipmentConfig ().GetUnequipEquipmentCost (
        equipmentCollectData.GetEquipmentData ().GetGrade ());
		var equipmentTelvoDexager = Service.Get<EquipmentTelvoDexager> ();
		EventDelegate onOk = new EventDelegate (delegate
		{
			Service.Get<SignalManager> ().sendHeroUnequipItemRequestSignal.Dispatch (new SendHeroUnequipItem (
            equipmentTelvoDexager.GetTargetHero (),
            equipmentTelvoDexager.GetSelectedData ().GetEquipmentSlot ()));
		});
		
		// Gem cost takes precedence: gem > 0 shows the gem note with the gem amount, otherwise the
		// second note with the gold amount. For example, a cost of gem 0 and gold 500 formats
		// "500" into UNEQUIP_NOTE_2.
		string note = costUnequip.gem > 0 ? LocalizationText.UNEQUIP_NOTE : Localization.Get ("UNEQUIP_NOTE_2");
		int amountToShow = costUnequip.gem > 0 ? costUnequip.gem : costUnequip.gold;
		string content = string.Format (note, amountToShow.ToString ());
		
		Service.Get<SignalManager> ().showConfirmPopupSignal.Dispatch (new ConfirmPopupParameter (
        Utils.FirstLetterToUpper (LocalizationText.UNEQUIP.ToLower ()), content, null, onOk, LocalizationText.CANCEL.ToUpper (),
		LocalizationText.UNEQUIP.ToUpper ()));
	}

	/// <summary>
	/// The equip popup is hidden only when the comparer popup is not cached or not active; the
	/// comparer hide signal is dispatched in every case.
	/// </summary>
	private void Hide ()
	{
		GameObject obj = Service.Get<GameStaticData> ().GetCachePopup (typeof(EquipmentComparerPopup));
		
		if (obj == null || !NGUITools.GetActive (obj))
		{
			Service.Get<SignalManager> ().hideEquipEquipmentPopupSignal.Dispatch ();
		}
		Service.Get<SignalManager> ().hideEquipmentComparerPopupSignal.Dispatch ();
	}

	/// <summary>
	/// Writes to the first UILabel under the button, inactive ones included, then repositions the
	/// parent UITable, because ADD_GEM can hide the button and change the layout.
	/// </summary>
	private void UpdateButtonLabel ()
	{
		string message = string.Empty;
		switch (type)
		{
		case EquipmentInfoButtonType.EQUIP:
			message = LocalizationText.EQUIP.ToUpper ();
			break;
		case EquipmentInfoButtonType.UNEQUIP:
			message = LocalizationText.UNEQUIP.ToUpper ();
			break;
		case EquipmentInfoButtonType.CLOSE:
			message = LocalizationText.CLOSE.ToUpper ();
			break;
		case EquipmentInfoButtonType.SELL:
			message = LocalizationText.SELL.ToUpper ();
			break;
		case EquipmentInfoButtonType.ENHANCE:
			message = LocalizationText.ENHANCE.ToUpper ();
			break;
		case EquipmentInfoButtonType.ADD_GEM:
			// Without a socket at index 0 the button is hidden and its label text is left empty.
			bool hasGemSocket = equipmentCollectData.HasSocket (0);
			NGUITools.SetActive (gameObject, hasGemSocket);
			if (!hasGemSocket)
			{
				break;
			}
			message = LocalizationText.ADD_GEM.ToUpper ();
			// When a gem is already set, the label becomes GEM_OPTION instead of ADD_GEM.
			if (equipmentCollectData.HasGem ())
			{
				message = LocalizationText.GEM_OPTION.ToUpper ();
			}
			break;
		}
		
		this.GetComponentsInChildren <UILabel> (true) [0].text = message;
		// Requires the button's parent to carry a UITable.
		transform.parent.GetComponent <UITable> ().Reposition ();
	}

	/// <summary>
	/// Replaces the shared selection with a slot-only EquipmentSelectData, stores this equipment's
	/// collectID in it, then dispatches the equip send. Nothing happens when no slot is returned.
	/// </summary>
	private void CheckAndAutoEquipItem ()
	{
		EquipmentSlot autoEquipSlot = GetSlotAutoEquip ();
		if (autoEquipSlot != EquipmentSlot.UNKNOW)
		{ // add item
			EquipmentTelvoDexager equipmentTelvoDexager = Service.Get<EquipmentTelvoDexager> ();
			equipmentTelvoDexager.SetEquipmentSelectData (new EquipmentSelectData (autoEquipSlot));
			equipmentTelvoDexager.GetSelectedData ().SetEquipmentSelected (equipmentCollectData.collectID);
			Service.Get<SignalManager> ().sendEquipEquipmentSignal.Dispatch ();
		}
	}

	/// <summary>
	/// Returns a target-hero slot for this equipment's type, or UNKNOW. Accessories go to the
	/// primary slot if it is empty, otherwise to the secondary slot, whether or not that slot is
	/// filled. Weapons and armor take the first empty slot, primary before secondary. Example: a
	/// weapon with the primary slot filled and the secondary empty gets SECONDARY_WEAPON; both
	/// filled gives UNKNOW. Any other type gives UNKNOW.
	/// </summary>
	private EquipmentSlot GetSlotAutoEquip ()
	{
		EquipmentTelvoDexager equipmentTelvoDexager = Service.Get<EquipmentTelvoDexager> ();
		HeroCollectData heroCollectData = Service.Get<UserCollectData> ().GetHeroCollectData (equipmentTelvoDexager.GetTargetHero ());
		EquipmentType equipmentType = equipmentCollectData.GetEquipmentData ().GetEquipmentType ();
		
		if (equipmentType == EquipmentType.ACCESSORY)
		{
			EquipmentCollectData equipmentPrime = Service.Get<UserCollectData> ()
                                                                       .GetEquipmentCollectData (
                                                                              heroCollectData.equipmentIDs [
                (int)
                EquipmentSlot.
                PRIMARY_ACCESSSORY]);
			return equipmentPrime == null ? EquipmentSlot.PRIMARY_ACCESSSORY : EquipmentSlot.SECONDARY_ACCESSSORY;
		}
		else if (equipmentType == EquipmentType.WEAPON || equipmentType == EquipmentType.ARMOR)
		{
			EquipmentSlot[] equipmentSlots;
			if (equipmentType == EquipmentType.WEAPON)
			{
				equipmentSlots = new[]{ EquipmentSlot.PRIMARY_WEAPON, EquipmentSlot.SECONDARY_WEAPON };
			}
			else
			{
				equipmentSlots = new[]{ EquipmentSlot.PRIMARY_ARMOR, EquipmentSlot.SECONDARY_ARMOR };
			}
			
			for (int i = 0; i < equipmentSlots.Length; i++)
			{
				EquipmentCollectData old = Service.Get<UserCollectData> ().GetEquipmentCollectData (
                heroCollectData.equipmentIDs [(int)equipmentSlots [i]]);
				if (old == null)
				{
					return equipmentSlots [i];
				}
			}
		}
		
		return EquipmentSlot.UNKNOW;
	}
}
