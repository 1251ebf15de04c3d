/*
 * Shows one combine-scroll slot. With data, it shows the card background and lets InventoryTools
 * fill the name, quantity, icon and quality. With null, it hides those widgets and switches the
 * background to the empty-slot sprite.
 */
using UnityEngine;
using rot.main.telvodexager;

	public class CombineScrollView : MonoBehaviour
	{
		public UISprite bg_quality;

		public UISprite icon;

		public UILabel name;

		public UILabel quantity;

		public UISprite bg;

		public void Show(CombineScrollCollectData collectData) {
			// Hides everything first so each call starts from the empty state.
			SetActive (false);
			if (collectData != null) {
				SetActive(true);
				bg.spriteName = "cardBg";
				InventoryTools.ShowCombineScroll(collectData,name,quantity,icon,bg_quality);
			} else {
				bg.spriteName = "emptySlot";
			}
		}

		private void SetActive(bool active){
			NGUITools.SetActive(bg_quality.gameObject, active);
			NGUITools.SetActive(icon.gameObject, active);
			NGUITools.SetActive(name.gameObject, active);
			NGUITools.SetActive(quantity.gameObject, active);
		}

	}
