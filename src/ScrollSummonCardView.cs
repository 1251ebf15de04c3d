// The card of the scroll a summon uses: icon, quality frame and name.
using UnityEngine;

public class ScrollSummonCardView : MonoBehaviour
{
	public UISprite icon;
	public UISprite bg_quality;
	public UILabel lb_name;

	public void Show(int scrollId)
	{
		icon.spriteName = Utils.GetScrollIcon(scrollId, icon);
		bg_quality.spriteName = Utils.GetScrollBgQuality(scrollId);
		lb_name.text = Utils.GetScrollFullName(scrollId);
	}
}
