/*
 * A popup for raiding the current dungeon with raid tickets, either once or several times in a
 * row. Show sets the multi-raid button by VIP privilege, then UpdateData. UpdateData runs
 * Calculation, which caches the entry counts in fields, and then SetText, which writes the labels
 * from those fields. Raid and MultiRaid each chain callbacks: an entry-count check, then an
 * inventory-slot check, and only then the ticket request signal. The MultiRaid callback reads the
 * cached fields, so its count is the one from the last UpdateData.
 */
using UnityEngine;
using Core = drataTo.Utils.Core;
using rot.main.telvodexager;

public class RaidPreparationPopup : BasePopup
{
	public UILabel lb_tittle;
	public UILabel lb_dailyChallenge;
	public UILabel lb_keyCost;
	public UILabel lb_reset;
	public UILabel lb_raidTotal;

	public GameObject btn_close;
	public GameObject btn_raid;
	public GameObject btn_raidtotal;
	public UITable table;

	/// <summary>
	/// Set by Calculation and read by SetText and the MultiRaid callback, so UpdateData must run
	/// before either.
	/// </summary>
	private int enterCount;
	private int remaining;
	private int maxcount;
	private int maxEnterCount;

	protected override void Awake ()
	{
		base.Awake ();
		// The three button handlers are attached once, in Awake.
		UIEventListener.Get (btn_close).onClick += Hide;
		UIEventListener.Get (btn_raid).onClick += Raid;
		UIEventListener.Get (btn_raidtotal).onClick += MultiRaid;
	}

	public void Show ()
	{
		NGUITools.SetActive (gameObject, true);
		//check vip to show multi raid button
		NGUITools.SetActive (btn_raidtotal.gameObject, Core.Service.Get<UserData> ().vipPrivileges.IsEnableMultipleRaid ());
		// Reposition after toggling the multi-raid button, so the table lays out only the buttons
		// that are visible.
		table.Reposition ();
		UpdateData ();
	}

	public void UpdateData ()
	{
		Calculation ();
		SetText ();
	}

	private void Calculation ()
	{
		//update number of times user Enter dungeon
		DungeonInfo dungeon = Core.Service.Get<DungeonData> ().CurrentDungeon;

		enterCount = Core.Service.Get<WorldMapData> ().GetEnterCount (dungeon.id);
		maxEnterCount = WorldMapTools.GetClearDungeonMax (dungeon.mode);
		remaining = maxEnterCount - enterCount;
	}

	private void SetText ()
	{
		ConstantConfig cConfig = Core.Service.Get<ConfigManager> ().GetConstantConfig ();
		DungeonInfo dungeon = Core.Service.Get<DungeonData> ().CurrentDungeon;
		ScenarioMapTelvoDexager mapTelvoDexager = Core.Service.Get<ScenarioMapTelvoDexager> ();
		int max = Core.Service.Get<ConfigManager> ().GetConstantConfig ().multipleRaidMax;

		lb_dailyChallenge.text = ":  " + remaining + "/" + maxEnterCount;
		// Elite dungeons use the elite key cost; every other mode uses the normal dungeon cost.
		int keyCost = (dungeon.mode == DungeonMode.ELITE) ? cConfig.eliteModeKeyRequired : cConfig.dungeonKeyRequired;
		lb_keyCost.text = ":  " + keyCost;

		// The count is the smaller of the remaining entries and multipleRaidMax. With a max of 10,
		// 3 remaining gives X3 and 15 remaining gives X10.
		int count = (maxEnterCount - enterCount >= max) ? max : remaining;

		lb_raidTotal.text = LocalizationText.RAID_UPCASE + " X" + count;

		lb_reset.text = ":  " + mapTelvoDexager.GetRemainingBuyReset (dungeon.id) + "/" + mapTelvoDexager.GetDungeonMaxReset (dungeon.id);
	}

	/// <summary>
	/// The ticket request is sent only if the entry-count check calls its callback, and then the
	/// slot check (for 1 slot) calls useTicket.
	/// </summary>
	public void Raid (GameObject o)
	{
		int dungeonID = Core.Service.Get<DungeonData> ().CurrentDungeon.id;
		// validate the daily dungeon count
		Core.Service.Get<SignalManager> ().validateDungeonEnterCountSignal.Dispatch (dungeonID,
			new EventDelegate (() => {
					var useTicket = new EventDelegate (() => { //approve get rewards
					//send signal to request
					SendUsingRaidTicketObject sendObject = new SendUsingRaidTicketObject (dungeonID, CmdId.USE_RAID_TICKET.ToString ());
					Core.Service.Get<SignalManager> ().sendUsingRaidTicketRequestSignal.Dispatch (sendObject);
				});

				Core.Service.Get<SignalManager> ().validateInventorySlotSignal.Dispatch (new ValidateInventorySlotParameter (1, useTicket, new EventDelegate ()));
			})
		);
	}

	public void MultiRaid (GameObject o)
	{
		int dungeonID = Core.Service.Get<DungeonData> ().CurrentDungeon.id;

		Core.Service.Get<SignalManager> ().validateDungeonEnterCountSignal.Dispatch (dungeonID,	//validate if eligible for multiple raid
			new EventDelegate (() => {
				int max = Core.Service.Get<ConfigManager> ().GetConstantConfig ().multipleRaidMax;
				// Same cap as the label in SetText, worked out from the fields cached by the last
				// Calculation.
				int count = (maxEnterCount - enterCount >= max) ? max : maxEnterCount - enterCount;
				var useTicket = new EventDelegate (() => { //approve get rewards
					//send signal to request
					SendUsingMultipleRaidTicketObject sendObject = new SendUsingMultipleRaidTicketObject (dungeonID, CmdId.USE_MULTIPLE_RAID_TICKET.ToString (), count);
					Core.Service.Get<SignalManager> ().sendUseMultipleRaidTicketSignal.Dispatch (sendObject);
				});

				// Asks for as many free inventory slots as raids requested, then sends the
				// multi-raid request through useTicket.
				Core.Service.Get<SignalManager> ().validateInventorySlotSignal.Dispatch (new ValidateInventorySlotParameter (count, useTicket, new EventDelegate ()));
			})
		);
	}

	public void Hide (GameObject o)
	{
		// Button-click adapter that forwards to BasePopup's Hide.
		Hide ();
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Close;
	}
}
