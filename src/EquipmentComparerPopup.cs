/*
 * Shows two equipment info panes side by side. The left pane holds the item in the target hero's
 * selected slot and the right pane holds the selected inventory item, each with per-stat
 * comparison results against the other. Selection state comes from EquipmentTelvoDexager. Enabling
 * the popup re-dispatches that selection, while disabling the popup or closing a pane clears it
 * through signals. Any equipment collect or equip update closes the whole popup.
 */
using UnityEngine;
using System.Collections;
using rot.main.view;
using System.Collections.Generic;
using rot.main.telvodexager;
using drataTo.Utils.Core;

public class EquipmentComparerPopup : BasePopup , Observer<UserCollectData> {
	public EquipmentInfoPopup leftPopup;
	public EquipmentInfoPopup rightPopup;
	public GameObject[] btn_close;
    private int previousDepth;

    protected override void Awake()
    {
        base.Awake();
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.COLLECT_EQUIPMENT.GetHashCode());
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.EQUIP_EQUIPMENT.GetHashCode());
        // btn_close must hold at least two objects: index 0 closes the left pane and index 1 the
        // right.
        UIEventListener.Get(btn_close[0]).onClick += HideLeft;
        UIEventListener.Get(btn_close[1]).onClick += HideRight;
    }

    void HideLeft(GameObject o)
    {
        leftPopup.Hide();
        Service.Get<SignalManager>().sendChangeEquipmentSlotSelectedSignal.Dispatch(EquipmentSlot.UNKNOW);
        // The popup itself closes only when both panes are inactive.
        if( !NGUITools.GetActive(leftPopup) && !NGUITools.GetActive(rightPopup) )
            Hide();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        Service.Get<UserCollectData>().RemoveObserver(this);
    }

    public void HideRight(GameObject o )
    {
        rightPopup.Hide();
        Service.Get<SignalManager>().sendChangeEquipmentSelectedSignal.Dispatch(-1);
        if( !NGUITools.GetActive(leftPopup) && !NGUITools.GetActive(rightPopup) )
            Hide();
	}

    protected override void onEnable()
    {
        base.onEnable();
        // Init is deferred by a zero-second wait inside a coroutine instead of running directly in
        // onEnable.
        StartCoroutine(Wait());
        Service.Get<TutorialManager>().Dispatch(TutorialKey.EQUIPMENT_INFO_POPUP);
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    protected override void OnAndroidBack()
    {
        Hide();
    }

    /// <summary>
    /// Resets the equipment selection to -1, the slot to UNKNOW and the equip flag to false
    /// whenever the popup goes inactive.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        Service.Get<SignalManager>().sendChangeEquipmentSelectedSignal.Dispatch(-1);
        Service.Get<SignalManager>().sendChangeEquipmentSlotSelectedSignal.Dispatch(EquipmentSlot.UNKNOW);
        Service.Get<SignalManager>().setEquipEquipmentSignal.Dispatch(false);
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0f);
        Init();
    }

    private void Init()
    {
        EquipmentTelvoDexager equipmentTelvoDexager = Service.Get<EquipmentTelvoDexager>();
        EquipmentSelectData selectData = equipmentTelvoDexager.GetSelectedData();
        // Re-sends only the parts of the selection that are set, so listeners match the stored
        // state.
        if( selectData.GetEquipmentSelect() != -1 )
        {
            Service.Get<SignalManager>().sendChangeEquipmentSelectedSignal.Dispatch(selectData.GetEquipmentSelect());
        }
        if( selectData.GetEquipmentSlot() != EquipmentSlot.UNKNOW)
        {
            Service.Get<SignalManager>().sendChangeEquipmentSlotSelectedSignal.Dispatch(selectData.GetEquipmentSlot());
        }
        Service.Get<SignalManager>().setEquipEquipmentSignal.Dispatch(false);
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        // Both panes are hidden first; UpdateData then reopens only those that have an item.
        rightPopup.Hide();
		leftPopup.Hide();
        UpdateData();
    }

    public void UpdateData()
    {
        EquipmentTelvoDexager equipmentTelvoDexager = Service.Get<EquipmentTelvoDexager>();
        UserCollectData collectData = Service.Get<UserCollectData>();
        EquipmentSelectData selectData = equipmentTelvoDexager.GetSelectedData();
        EquipmentData dataEquipment = null;
        EquipmentData dataSelect = null;
        EquipmentCollectData collectEquipment = null;
        EquipmentCollectData collectSelect = null;

        // The left pane needs a selected slot and a selection not marked in use. Its item is the
        // one the target hero wears in that slot, found by using the slot's enum value as an
        // index.
        if (selectData.GetEquipmentSlot() != EquipmentSlot.UNKNOW && !selectData.IsUse())
        {
            HeroCollectData heroCollect = collectData.GetHeroCollectData(equipmentTelvoDexager.GetTargetHero());
            collectEquipment = collectData.GetEquipmentCollectData(heroCollect.equipmentIDs[(int)selectData.GetEquipmentSlot()]);
        }
        if (selectData.GetEquipmentSelect() != -1)
        {
            collectSelect = collectData.GetEquipmentCollectData(selectData.GetEquipmentSelect());
        }
        if (collectEquipment != null)
        {
            dataEquipment = collectEquipment.GetEquipmentData();
        }
        if (collectSelect != null)
        {
            dataSelect = collectSelect.GetEquipmentData();
        }

        // Each pane compares its own item against the other, or gets null when the other side is
        // empty; the left pane uses Comparer(equipped, selected).
        if( collectEquipment != null )
        leftPopup.Show(collectEquipment, dataSelect != null ? Comparer(dataEquipment, dataSelect) : null );
        if( collectSelect != null )
        rightPopup.Show(collectSelect, dataEquipment != null ? Comparer(dataSelect, dataEquipment) : null );
    }

    private int[] Comparer(EquipmentData data1, EquipmentData data2)
    {
        // Nine entries: index 0 for the basic stat and 1 to 8 for bonus stats in data1's order.
        // Entries without a match stay 1, so data1 may have at most 8 bonus properties.
        int[] array = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        if (data1 != null && data2 != null)
        {
            // CompareTo yields negative, zero or positive when data1 is lower than, equal to or
            // higher than data2.
            array[0] = EquipmentTools.GetBasicStatsWithEnhance(data1).CompareTo(EquipmentTools.GetBasicStatsWithEnhance(data2));
            EquipmentPropertyInfo[] propertiesEquipment = EquipmentTools.GetPropertiesInfo(data1.GetBonusStatConfig());
            EquipmentPropertyInfo[] propertiesSelected = EquipmentTools.GetPropertiesInfo(data2.GetBonusStatConfig());
            Dictionary<string, double> dictionaryProperties = new Dictionary<string, double>();
            for (int i = 0; i < propertiesSelected.Length; ++i)
            {
                // Dictionary.Add throws on a repeated name, so data2's bonus property names must
                // be unique.
                dictionaryProperties.Add(propertiesSelected[i].propertyName, propertiesSelected[i].value);
            }
            // Example: data1 bonuses [ATK 10, HP 5] and data2 [HP 7] give array[1] = 1, since ATK
            // has no match, and a negative array[2], since 5 < 7.
            for (int i = 0; i < propertiesEquipment.Length; ++i)
            {
                string key = propertiesEquipment[i].propertyName;
                double value = propertiesEquipment[i].value;
                if (dictionaryProperties.ContainsKey(key))
                {
                    double tempsValue = dictionaryProperties[key];
                    array[i + 1] = value.CompareTo(tempsValue);
                }
            }
        }
        return array;
    }

	public void UpdateObserver (UserCollectData subcriber, int type)
	{
		// Unity's overloaded equality makes this false once the object is destroyed.
		if(this != null)
		{
			Hide ();
		}
	}

}
