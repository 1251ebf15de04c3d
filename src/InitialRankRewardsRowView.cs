/*
 * One reward row showing the rank icon, the required arena points, the gem and GP amounts, and a
 * claim marker based on the player's highest rank.
 */
using System;
using drataTo.Utils.Core;
using rot.telvoDexager;
using UnityEngine;

public class InitialRankRewardsRowView : MonoBehaviour
{
	public UILabel lb_title;

	public UISprite sp_rank;

	public UILabel lb_rankPoint;

	public UILabel lb_gem;

	public UILabel lb_gp;

	public GameObject wg_claim;

	public void Show (SecondArenaRewardInitialUserData data)
	{
		NGUITools.SetActiveSelf (gameObject, true);
		lb_title.text = LocalizationText.CHAMPION_RANK_INITIAL_REWARDS;
		lb_rankPoint.text = data.arenapoint.ToString () + "+";
		sp_rank.spriteName = data.rankicon.ToLower ();
		// items needs at least two entries: index 1 feeds the gem label and index 0 feeds the GP
		// label.
		lb_gem.text = data.items [1].quantity.ToString ();
		lb_gp.text = data.items [0].quantity.ToString ();
		// MakePixelPerfect with a free aspect gives the sprite its native size. Locking the aspect
		// to width and then setting the width to 55 scales the height to keep that ratio.
		sp_rank.keepAspectRatio = UIWidget.AspectRatioSource.Free;
		sp_rank.MakePixelPerfect ();
		sp_rank.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
		sp_rank.width = 55;
		int highestRank = Service.Get<UserData> ().userSecondArenaData.highestRank;
		// A highestRank of -1 never shows the marker. Otherwise the marker shows when the highest
		// rank number is the same as or lower than the row's, so 3 against 5 shows it and 7
		// against 5 does not.
		bool flag = highestRank != -1 && highestRank <= data.rank;
		NGUITools.SetActive (wg_claim.gameObject, flag);
	}

	public void Hide ()
	{
		NGUITools.SetActiveSelf (gameObject, false);
	}
}
