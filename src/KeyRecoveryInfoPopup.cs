/*
 * Shows a short-lived info popup for one key type, anchored under a given transform, listing the
 * current time, purchases left for that key's shop item and its recovery times. Show stores the
 * key, anchors the widget and restarts a fade tween whose finish hides the popup, so the popup
 * stays up only while the tween plays. Meanwhile Update rebuilds the label once a second.
 */
using UnityEngine;
using System;
using drataTo.Utils.Core;

public class KeyRecoveryInfoPopup : BasePopup {
	private const float DELAY = 1.0f;
	private float time;
	public UILabel lb_currentTime;
	public UIWidget wg;
	public TweenAlpha tweenAlpha;
	private UserData.KeyCode keyCode;
	/// <summary>
	/// Indexed by (int)keyCode, so this order must follow the integer values of UserData.KeyCode.
	/// </summary>
	private int[] ITEM_ID = { rot.config.MerchantInfos.DUNGEON_KEY, rot.config.MerchantInfos.TOWER_KEY, rot.config.MerchantInfos.ARENA_KEY };

	protected override void Awake() {
		base.Awake();
		// The popup closes itself after one forward play of the tween.
		tweenAlpha.onFinished.Add(new EventDelegate(delegate() { Hide(); }));
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack() {
		// Android back does not close this popup; only the tween finish hides it.
		return global::MethodClickAndroidBack.None;
	}

	public void Show(UserData.KeyCode keyCode, Transform anchor) {
		NGUITools.SetActive(this.gameObject, true);
		this.keyCode = keyCode;
		Anchor(anchor);

		// Resetting first makes a repeated Show restart the fade from its beginning.
		tweenAlpha.ResetToBeginning();
		tweenAlpha.PlayForward();

		UpdateData();
		time = 0.0f;
	}

	private void Anchor(Transform anchor) {
		wg.topAnchor.target = anchor;
		// In NGUI, relative 0 refers to the target's bottom edge, so the popup's top sits 10 units
		// below the anchor; 0.5 puts its left edge at the anchor's horizontal centre.
		wg.topAnchor.absolute = -10;
		wg.topAnchor.relative = 0.0f;

		wg.leftAnchor.target = anchor;
		wg.leftAnchor.absolute = 0;
		wg.leftAnchor.relative = 0.5f;
	}

	private void UpdateData() {
		lb_currentTime.text = CurrentTime() + NumOfPurchase() + GetRecoveryTime();
	}

	private string CurrentTime() {
		DateTime now = RotTime.GetCurrentTimeWithTimeZone();
		return LocalizationText.CURRENT_TIME + ": " + NumberToString(now.Hour)
			+ ":" + NumberToString(now.Minute) + ":" + NumberToString(now.Second);
	}

	private string NumOfPurchase() {
		int itemID = ITEM_ID[(int)keyCode];
        ShopMerchantProducts shopMerchantProducts =
            Service.Get<ConfigManager>().GetShopMerchantConfig().GetShopMerchantProduct(itemID);
			int numOfPurchase = shopMerchantProducts.numOfPurchaseLeft;
			int maxNumOfPurchase = shopMerchantProducts.actualMaxNumOfPurchase;
		return "\n" + LocalizationText.NUMBER_OF_THE_PURCHASED + ": " + numOfPurchase + "/" + maxNumOfPurchase;
	}

	private string GetRecoveryTime() {
		string text = string.Empty;
		float[] recoveryTime = Service.Get<ConfigManager>().GetConstantConfig().newKeyGenerateTime;

		// A full key shows only the full message. Pvp gets only the full-recovery line, and other
		// keys also get the next-key cooldown and the interval.
		if(!UserTools.IsMaxKey(keyCode)) {
			if(keyCode != UserData.KeyCode.Pvp) {
				int nextTime = 0;
				int timeCooldown = 0;
				if (keyCode == UserData.KeyCode.Dungeon) {
					nextTime = Service.Get<UserData>().GetDungeonKey(ref timeCooldown);
				}
				else {
					nextTime = Service.Get<UserData>().GetTowerKey(ref timeCooldown);
				}

				text += "\n" + LocalizationText.MORE_IN + ": " + Utils.TimeToString(timeCooldown);
			} 

			text += "\n" + LocalizationText.FULL_IN + ": " + UserTools.GetKeyFullRecovery(keyCode);

			if(keyCode != UserData.KeyCode.Pvp) {
				// The config value is divided by 60 and truncated, so 1830 gives "30M".
				text += "\n" + LocalizationText.INTERVAL + ": " + ((int)(recoveryTime[(int)keyCode] / 60)) + "M";
			}
		}
		else {
			text = "\n" + LocalizationText.KEY_IS_FULL;
		}
		return text;
	}

	private void Update() {
		// time is zeroed after each refresh, so this stays true and the label refreshes about
		// every DELAY seconds.
		if(time < DELAY) {
			time += Time.deltaTime;
			if(time >= DELAY) {
				UpdateData();
				time = 0.0f;
			}
		}
	}

	private string NumberToString(int number) {
		// Pads single digits, so 7 becomes "07".
		return number >= 10 ? number.ToString() : "0" + number.ToString(); 
	}
}
