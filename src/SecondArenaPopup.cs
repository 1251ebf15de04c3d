// The second arena's screen: the fight button opens the current arena formation, the others the leaderboard, battle record, rules and shop.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using UnityEngine;

public class SecondArenaPopup : BasePopup
{
	public GameObject btn_fight;
	public GameObject btn_leaderboard;
	public GameObject btn_record;
	public GameObject btn_rule;
	public GameObject btn_shop;
	public GameObject btn_close;

	[Inject]
	public ShowCurrentArenaFormationPopupSignal showCurrentArenaFormationPopupSignal { get; set; }

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_fight).onClick += Fight;
		UIEventListener.Get(btn_leaderboard).onClick += o => Service.Get<SignalManager>().showArenaLeaderBoardPopupSignal.Dispatch();
		UIEventListener.Get(btn_record).onClick += o => Service.Get<SignalManager>().showArenaRecordPopupSignal.Dispatch();
		UIEventListener.Get(btn_rule).onClick += o => Service.Get<SignalManager>().showArenaRulePopupSignal.Dispatch();
		UIEventListener.Get(btn_shop).onClick += o => Service.Get<SignalManager>().showArenaShopPopupSignal.Dispatch();
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
	}

	// The formation popup takes this one's place, with the attack team; its back button opens this one again.
	void Fight(GameObject o)
	{
		Hide();
		Service.Get<GameStaticData>().showArenaFormationParameter = new rot.main.view.ShowArenaFormationParameter(Purpose.ARENA_ATTACK);
		showCurrentArenaFormationPopupSignal.Dispatch();
	}
}
