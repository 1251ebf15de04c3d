/*
 * Shows the gold needed to rank up the main equipment and handles the rank-up button. The cost
 * label refreshes one frame after enable and whenever UpdateData is called from outside. A click
 * compares the player's gold with the cost and either opens the rank-up confirm popup or offers
 * the gold shop.
 */
using System.Collections;
using UnityEngine;

using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.config;

public class EquipmentRankUpGoldView:strange.extensions.mediation.impl.View
{
	public UILabel lb_gold;
	public GameObject btn_ok;

	private void Awake ()
	{
		UIEventListener.Get (btn_ok).onClick += RankUp;
	}
	
	void OnEnable ()
	{
		// Runs on RotCoroutiner rather than on this component.
		RotCoroutiner.StartCoroutine (Delay ());
	}
	
	private IEnumerator Delay ()
	{
		yield return null; // yield return for ui to be updated properly
		// Skips the update if the view was disabled during the one-frame wait.
		if (NGUITools.GetActive (gameObject))
		{
			UpdateData ();
		}
	}

	public void UpdateData ()
	{
		// Unity's overloaded equality makes this true for a destroyed component, so a late call
		// does not touch destroyed labels.
		if (this == null)
		{
			return;
		}
		
		// When rank-up is not possible, the label keeps its previous text.
		if (Service.Get<EquipmentTelvoDexager>().CanRankUp ())
		{
			lb_gold.text = Utils.NumberFormat (Service.Get<EquipmentTelvoDexager>().GetEquipmentRankUpGold ());
		}
	}

	private void RankUp (GameObject o)
	{
		if (Service.Get<EquipmentTelvoDexager>().CanRankUp ())
		{
			int goldNeed = Service.Get<EquipmentTelvoDexager>().GetEquipmentRankUpGold ();
			// Example: 1,000 gold against a cost of 1,200 leaves -200 and shows the
			// not-enough-gold prompt; a remainder of exactly 0 still goes on to the confirm popup.
			int remainGold = Service.Get<UserData> ().gold - goldNeed;
			if (remainGold < 0)
			{
				EventDelegate onYes = new EventDelegate (delegate
				{
					// Yes opens the gold tab of the draw shop.
					Service.Get<SignalManager> ().quickShowChestSignal.Dispatch (DrawShopTab.Gold, new EventDelegate ());
				});
				Service.Get<SignalManager> ().showConfirmPopupSignal.Dispatch (new ConfirmPopupParameter (string.Empty, LocalizationText.NOT_ENOUGH_GOLD,
                                                                               null, onYes, LocalizationText.NO,
				                                                                LocalizationText.YES));
			}
			else
			{
				Service.Get<SignalManager> ().showEquipmentRankUpConfirmPopupSignal.Dispatch ();
			}
		}
		else
		{
			GameLog.Log ("Can't rank up");
		}
	}
}
