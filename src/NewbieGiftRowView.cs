// A day of the newbie gifts: the day, its gifts and a claim button while the gift has come and is not yet claimed.
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using strange.extensions.mediation.impl;
using UnityEngine;

public class NewbieGiftRowView : View
{
	public UILabel lb_day;
	public UISprite[] giftIcons;
	public GameObject btn_claim;
	public GameObject claimed;

	NewbieGift gift;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_claim).onClick += o => Service.Get<SignalManager>().sendClaimNewbieGiftSignal.Dispatch(gift.id);
	}

	public void Show(NewbieGift gift, int index)
	{
		this.gift = gift;
		lb_day.text = gift.day.ToString();
		var gifts = gift.GetGiftInfos();
		for (int i = 0; i < giftIcons.Length; i++)
		{
			NGUITools.SetActive(giftIcons[i].gameObject, i < gifts.Count);
			if (i < gifts.Count) rot.utils.Tools.SetIcon(gifts[i], ref giftIcons[i]);
		}
		UpdateStatus();
	}

	// The claim button while the gift has come and is not claimed; the claimed mark once it is.
	public void UpdateStatus()
	{
		NGUITools.SetActive(btn_claim, HasGift() && !HasClaim());
		NGUITools.SetActive(claimed, HasClaim());
	}

	public bool HasGift()
	{
		return Array.IndexOf(CheckIn().receivedGifts, gift.id) >= 0;
	}

	public bool HasClaim()
	{
		return Array.IndexOf(CheckIn().claimedGifts, gift.id) >= 0;
	}

	static CheckInData CheckIn()
	{
		return Service.Get<UserData>().eventData.checkInData;
	}
}
