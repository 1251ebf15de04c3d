using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Warns that a hero still wears equipment: the equipment's icons (spare icons hidden) and the
/// caller's text. OK hides it and runs onConfirm; cancel or the Android back key runs onCancel.
/// </summary>
public class HeroEquipmentUsingPopup : BasePopup
{
	public UILabel lb_content;
	public UISprite[] icons;
	public GameObject btn_confirm;
	public GameObject btn_cancel;

	private ShowHeroEquipmentUsingParameter parameter;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_confirm).onClick += Confirm;
		UIEventListener.Get(btn_cancel).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(ShowHeroEquipmentUsingParameter parameter)
	{
		this.parameter = parameter;
		NGUITools.SetActive(gameObject, true);
		lb_content.text = parameter.content;
		List<EquipmentData> equipments = parameter.equipments;
		for (int i = 0; i < icons.Length; i++)
		{
			NGUITools.SetActive(icons[i].gameObject, i < equipments.Count);
			if (i < equipments.Count)
			{
				icons[i].spriteName = Utils.GetEquipmentIcon(equipments[i].GetConfigId(), icons[i]);
			}
		}
	}

	private void Confirm(GameObject o)
	{
		ShowHeroEquipmentUsingParameter shown = parameter;
		parameter = null;
		base.Hide();
		if (shown != null && shown.onConfirm != null)
		{
			shown.onConfirm.Execute();
		}
	}

	public override void Hide()
	{
		ShowHeroEquipmentUsingParameter shown = parameter;
		parameter = null;
		base.Hide();
		if (shown != null && shown.onCancel != null)
		{
			shown.onCancel.Execute();
		}
	}
}
