// The Tower of Devils screen: a tab a tower, the chosen tower's floors under its roof (a row a floor the tower config gives), and the picked floor's monsters, challengers and first-conquest reward, each view following the tower and floor signals; its mediator starts the picked floor's battle from the start button.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;

public class TowerOfDevilUI : BasePopup
{
	public ToDTabView[] tabs;
	public ToDRoofView roof;
	public UITable floorTable;
	public GameObject floorTemplate;
	public GameObject btn_start;
	public GameObject btn_close;

	ToDFloorView[] floors;

	public int CurrentTower { get; private set; }
	public int CurrentFloor { get; private set; }

	protected override void Awake()
	{
		base.Awake();
		for (int i = 0; i < tabs.Length; i++)
		{
			tabs[i].Init(i + 1);
		}
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	// Opens on the highest open tower at its highest open floor.
	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		int floor = 1;
		int tower = Service.Get<TowerOfDevilsManager>().GetHighestTowerUnlockWithFloor(ref floor);
		if (floors == null)
		{
			CreateFloors(tower, floor);
			// These two views meet their mediators only at Start, after this opening's quick move.
			GetComponentInChildren<ToDFloorMonsterInfoView>(true).Init(tower, OpenFloor(tower));
			GetComponentInChildren<ToDFloorChallengerListView>(true).Init(tower, OpenFloor(tower));
		}
		Service.Get<SignalManager>().quickMoveToFloorSignal.Dispatch(new int[] { tower, OpenFloor(tower) });
	}

	void CreateFloors(int tower, int floor)
	{
		floors = new ToDFloorView[Service.Get<ConfigManager>().GetTowerOfDevilsConfig().GetFloorCount()];
		for (int i = 0; i < floors.Length; i++)
		{
			floors[i] = NGUITools.AddChild(floorTable.gameObject, floorTemplate).GetComponent<ToDFloorView>();
			floors[i].Init(i + 1, tower, floor);
		}
		floorTable.Reposition();
	}

	// The highest open floor of a tower, among the floors shown.
	public int OpenFloor(int tower)
	{
		int floor = TowerOfDevilTools.GetHighestFloorUnlock(tower, Service.Get<UserData>().towerData.ToLong());
		return Mathf.Min(floor, floors.Length);
	}

	// arr holds the tower at index 0 and the floor at index 1.
	public void QuickMoveToFloor(int[] arr)
	{
		CurrentTower = arr[0];
		CurrentFloor = arr[1];
		for (int i = 0; i < tabs.Length; i++)
		{
			tabs[i].SetCurrentTower(CurrentTower);
		}
		roof.SetRoofTexture(CurrentTower);
	}

	public void ChangeFloor(int floor)
	{
		CurrentFloor = floor;
	}
}
