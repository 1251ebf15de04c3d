// One card of the equipment draw preview carousel: the item it shows and its place (index) in the carousel, which it tweens to.
using rot.net;
using rot.net.model;
using UnityEngine;

namespace rot.main.view
{
	public class EquipmentDrawPreviewItemView : MonoBehaviour
	{
		public int index;
		public UISprite icon;
		public UISprite qualityBg;

		public void Show(ItemInfo info)
		{
			EquipmentConfigId configId = Utils.GetEquipmentConfigId(int.Parse(info.configId));
			icon.spriteName = Utils.GetEquipmentIcon(configId, icon);
			qualityBg.spriteName = Utils.GetEquipmentQualityBg(configId, qualityBg);
		}

		// Moves, scales and fades from where the card is now to its new place.
		public void ActivateTweens(Vector3 position, Vector3 scale, float alpha)
		{
			TweenPosition pos = GetComponent<TweenPosition>();
			TweenScale size = GetComponent<TweenScale>();
			TweenAlpha fade = GetComponent<TweenAlpha>();
			pos.from = transform.localPosition;
			pos.to = position;
			size.from = transform.localScale;
			size.to = scale;
			fade.from = GetComponent<UIWidget>().alpha;
			fade.to = alpha;
			pos.ResetToBeginning();
			pos.PlayForward();
			size.ResetToBeginning();
			size.PlayForward();
			fade.ResetToBeginning();
			fade.PlayForward();
		}
	}
}
