// Keeps the Tower of Devils screen on the tower and floor picked (a tower picked by its tab opens at its highest open floor), and starts the picked floor's battle from the start button.
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

public class TowerOfDevilsUIMediator : Mediator
{
	[Inject]
	public TowerOfDevilUI view { get; set; }

	[Inject]
	public ChangeToDTowerSignal changeToDTowerSignal { get; set; }

	[Inject]
	public ChangeToDFloorSignal changeToDFloorSignal { get; set; }

	[Inject]
	public QuickMoveToFloorSignal quickMoveToFloorSignal { get; set; }

	[Inject]
	public SendStartTowerOfDevilRequest sendStartTowerOfDevilRequest { get; set; }

	public override void OnRegister()
	{
		changeToDTowerSignal.AddListener(ChangeTower);
		changeToDFloorSignal.AddListener(view.ChangeFloor);
		quickMoveToFloorSignal.AddListener(view.QuickMoveToFloor);
		UIEventListener.Get(view.btn_start).onClick += StartBattle;
	}

	public override void OnRemove()
	{
		changeToDTowerSignal.RemoveListener(ChangeTower);
		changeToDFloorSignal.RemoveListener(view.ChangeFloor);
		quickMoveToFloorSignal.RemoveListener(view.QuickMoveToFloor);
		UIEventListener.Get(view.btn_start).onClick -= StartBattle;
	}

	void OnDestroy()
	{
		OnRemove();
	}

	void ChangeTower(int tower)
	{
		quickMoveToFloorSignal.Dispatch(new int[] { tower, view.OpenFloor(tower) });
	}

	void StartBattle(GameObject o)
	{
		sendStartTowerOfDevilRequest.Dispatch(new StartTowerOfDevilParameter(view.CurrentTower, view.CurrentFloor));
	}
}
