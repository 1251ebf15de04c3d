using drataTo.Utils.Core;
using rot.config;
using UnityEngine;

/// <summary>
/// Tells the player the main quest to do now: its title and description. Close (or the Android
/// back key) hides it and lets the notice queue go on.
/// </summary>
public class MainQuestNotiPopup : BasePopup
{
	public UILabel lb_title;
	public UILabel lb_description;
	public GameObject btn_close;

	protected ShowPopupNotifyParameter parameter;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(ShowPopupNotifyParameter parameter)
	{
		this.parameter = parameter;
		NGUITools.SetActive(gameObject, true);
		ShowData();
	}

	protected virtual void ShowData()
	{
		MainQuestStats stats = Service.Get<ConfigManager>().GetMainQuestConfig().GetMainQuest(Service.Get<UserData>().mainQuestData.currentQuest);
		lb_title.text = Localization.Get(stats.localizationName);
		lb_description.text = Localization.Get(stats.localizationDescription);
	}

	public override void Hide()
	{
		base.Hide();
		ShowPopupNotifyParameter shown = parameter;
		parameter = null;
		if (shown != null)
		{
			shown.onContinueQueue.Execute();
		}
	}
}
