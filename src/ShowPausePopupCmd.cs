// Stops game time and opens the pause panel, whose buttons go on, to the map or home.
using rot.main.signals;
using rot.main.view;
using UnityEngine;

public class ShowPausePopupCmd : BaseShowPopupCmd
{
	[Inject]
	public PauseGameTimeSignal pauseGameTimeSignal { get; set; }

	public override void Execute()
	{
		pauseGameTimeSignal.Dispatch(true);
		NGUITools.SetActive(GetInstance<PausePanelView>().gameObject, true);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/PausePanelView";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
