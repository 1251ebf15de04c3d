// The team pick before a cave or crusade battle: the team of the shown formation parameter in the
// team formation widget, a confirm that runs the parameter's confirm, and a back button.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;

public class CaveTeamFormationPopup : BasePopup
{
	public GameObject btn_confirm;
	public GameObject btn_back;
	public UILabel lb_confirm;
	public UILabel lb_back;

	private TeamFormationView teamFormationView;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_confirm).onClick += Confirm;
		UIEventListener.Get(btn_back).onClick += Back;
		// The formation widget is made under this panel, as the arena formation popup makes its own.
		Service.Get<SignalManager>().instantiateTeamFormationSignal.Dispatch(GetComponent<UIPanel>(), rot.main.sort.SortingSource.ARENA_FORMATION_POPUP);
		teamFormationView = GetComponentInChildren<TeamFormationView>();
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Back;
	}

	public void Show()
	{
		ShowTeamFormationParameter parameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		NGUITools.SetActive(gameObject, true);
		teamFormationView.Show();
		if (parameter.confirm != null && !string.IsNullOrEmpty(parameter.confirm.tittle)) lb_confirm.text = parameter.confirm.tittle;
		if (parameter.back != null && !string.IsNullOrEmpty(parameter.back.tittle)) lb_back.text = parameter.back.tittle;
	}

	private void Confirm(GameObject o)
	{
		ButtonDelegate confirm = Service.Get<GameStaticData>().showTeamFormationParameter.confirm;
		if (confirm != null && confirm.onClickDelegate != null) confirm.onClickDelegate.Execute();
	}

	private void Back(GameObject o)
	{
		ButtonDelegate back = Service.Get<GameStaticData>().showTeamFormationParameter.back;
		BackPopup();
		if (back != null && back.onClickDelegate != null) back.onClickDelegate.Execute();
	}
}
