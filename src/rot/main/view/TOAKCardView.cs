/*
 * One card on the two-of-a-kind board. Setup draws it face up with its reward if its map item is
 * flipped, and face down otherwise. Clicking a face-down card either reports that no flip chances
 * are left or asks for confirmation and then sends the flip request. When the success signal
 * arrives, OnFlip plays the turn, reveals the reward, then triggers the board refresh, hides the
 * input block and runs the given callback. state blocks a new flip while the card is turning or
 * face up.
 */
using System.Collections;
using strange.extensions.mediation.impl;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using rot.net;
using rot.net.model;
using rot.net.model.send;
using rot.config;

namespace rot.main.view
{
	public class TOAKCardView : View
	{
		public GameObject matchedObj;
		public ItemInfoDisplayView display;
		public ChestShopItemEffectView effects;
		
		private MapItem mapItemData;
		private ItemInfo revealedData;
		private CardState state;
		private int cardIndex;
		
		private UISprite bg;
		private TweenRotation tweenRot;
		
		void Awake()
		{
			bg = this.GetComponent<UISprite>();
			tweenRot = this.GetComponent<TweenRotation>();
			tweenRot.from = Vector3.zero;
			// The tween turns the card about the Y axis from 0 to 80 degrees, and Show swaps the
			// face halfway through its duration.
			tweenRot.to = new Vector3(0f, 80f, 0f);
			UIEventListener.Get(this.gameObject).onClick += Flip;
		}
		
		public void Setup(int index, MapItem mapItemData)
		{
			cardIndex = index;
			UpdateRevealData(mapItemData);
			// revealedData is null when the item is not flipped, so such a card is shown
			// face down.
			if (revealedData == null)
				SetFaceDown();
			else 
			{
				SetFaceUp();
				display.Show(revealedData);
			}
			NGUITools.SetActive(matchedObj, IsMatched());
		}
		
		public void OnFlip(OnTOAKFlipCardSuccessParameters param)
		{
			// Only the card whose map item id matches the flipped item reacts.
			if (param.mapItem.id == mapItemData.id)
			{
				UpdateRevealData(param.mapItem);
				StartCoroutine(Show(revealedData, param.callbackFlipDone));
			}
		}
		
		private void UpdateRevealData(MapItem mapItemData)
		{
			this.mapItemData = mapItemData;
			if (mapItemData.flipped)
			{
				EventTwoOfAKindConfig config = Service.Get<ConfigManager>().GetEventTwoOfAKindConfig();
				// The revealed item is found in two steps: the card config gives a rewardId, and
				// the preloaded reward with that id supplies the ItemInfo.
				revealedData = config.GetPreloadRewardById(config.GetCardById(mapItemData.cardId).rewardId).reward;
			}
			else
				revealedData = null;
		}
		
		private void SetFaceDown()
		{
			state = CardState.FACE_DOWN;
			display.Hide();
			bg.spriteName = "card-bg";
		}
		
		private void SetFaceUp()
		{
			state = CardState.FACE_UP;
			bg.spriteName = "card-fg";
		}
		
		private IEnumerator Show(ItemInfo data, EventDelegate callback)
		{
			// Setting TURNING first makes Flip ignore clicks until Setup sets the state again.
			state = CardState.TURNING;
			tweenRot.ResetToBeginning();
			tweenRot.PlayForward();
			SoundManager.Get().PlaySfx(UISfx.SFX_TOAK_FLIP);
			
			// The wait of half the tween puts the face change mid-turn. After 0.25 seconds more
			// for the effect, the board refresh calls Setup on every card, including this one.
			yield return new WaitForSeconds(tweenRot.duration / 2f);
			SetFaceUp();
			display.Show(data);
			effects.PlayEffect(5);
			
			yield return new WaitForSeconds(0.25f);
			NGUITools.SetActive(matchedObj, IsMatched());
			Service.Get<SignalManager>().refreshTOAKSignal.Dispatch();
			Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
			if (callback != null)
				callback.Execute();
		}
		
		private void Flip(GameObject o)
		{
			// Only a face-down card can be flipped. With zero or fewer chances an error popup is
			// shown; otherwise the request is sent only after the player confirms.
			if (state != CardState.FACE_DOWN)	return;
			if (Service.Get<UserData>().eventData.twoOfAKindData.flipChance <= 0)
				Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get("NOT_ENOUGH_TWO_OF_A_KIND_FLIP_CHANCE"),
																									LocalizationText.OK_UPCASE));
			else
			{
				EventDelegate del = new EventDelegate(() => 
				                                      {
														Service.Get<SignalManager>().sendTwoOfAKindFlipCardSignal.Dispatch(new SendTwoOfAKindFlipCard(mapItemData.id));
													  });
				Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(null,
																										LocalizationText.TOAK_CONFIRM_FLIP_CARD,
																										null,
																										del,
																										LocalizationText.CANCEL_UPCASE,
																										LocalizationText.CONFIRM_UPCASE));
			}
		}
		
		private bool IsMatched()
		{
			// Returns false until Setup or OnFlip has given the card a map item.
			return mapItemData != null && mapItemData.matched;
		}
		
		private enum CardState
		{
			FACE_UP,
			FACE_DOWN,
			TURNING
		}
	}
}
