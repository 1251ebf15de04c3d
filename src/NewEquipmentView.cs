// An equipment card: icon, quality frame, stars and enhance level.
using rot.net;
using UnityEngine;

public class NewEquipmentView : MonoBehaviour
{
	public UISprite icon;
	public UISprite qualityBg;
	public UISprite star;
	public UILabel lb_enhance;

	public void Show(EquipmentData data)
	{
		// The config id drives the icon, frame and star sprites; the enhance level comes from the
		// data itself.
		EquipmentConfigId configId = data.GetConfigId();
		icon.spriteName = Utils.GetEquipmentIcon(configId, icon);
		qualityBg.spriteName = Utils.GetEquipmentQualityBg(configId, qualityBg);
		star.spriteName = Utils.GetEquipmenStarIcon(configId);
		// An enhance level of 0 or less leaves the label empty; level 3 shows "+3".
		lb_enhance.text = data.enhanceLv > 0 ? "+" + data.enhanceLv : string.Empty;
	}
}
