// The hero and item screen: the resource bar, the team of its purpose and the inventory, with a hero's info view over the inventory.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

public class HeroAndItemPopup : BasePopup
{
	public UIWidget teamContainer;
	public UIWidget inventoryContainer;
	public GameObject infoView;

	protected override void Awake()
	{
		base.Awake();
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(GetInstantiateUserResourcesPanelParameter());
		Service.Get<SignalManager>().instantiateTeamViewSignal.Dispatch(GetInstantiateTeamViewParameter());
	}

	// The sell mask covers the inventory of the shown popup.
	protected override void onEnable()
	{
		base.onEnable();
		Service.Get<GameStaticData>().inventoryBound = inventoryContainer;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Back;
	}

	protected virtual InstantiateUserResourcesPanelParameter GetInstantiateUserResourcesPanelParameter()
	{
		return new InstantiateUserResourcesPanelParameter(gameObject, new UpdateType[] { UpdateType.GOLD, UpdateType.GEM }, string.Empty, new EventDelegate(() => BackPopup()));
	}

	protected virtual InstantiateTeamViewParameter GetInstantiateTeamViewParameter()
	{
		return new InstantiateTeamViewParameter(teamContainer.gameObject, GetTeam(), TeamViewType.SCENARIO, false);
	}

	protected virtual Purpose GetTeam()
	{
		return Service.Get<UserData>().dungeonTeamID;
	}

	public void ShowInfoView()
	{
		NGUITools.SetActive(infoView, true);
	}

	// A tap on the inventory tab while the info view is up goes back to the inventory.
	public void CheckInventoryTabClick()
	{
		NGUITools.SetActive(infoView, false);
	}
}
