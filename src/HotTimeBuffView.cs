// One buff of a hot-time day: the resource it raises and by how much.
using assets.scripts.utils.hottimesbuff;
using UnityEngine;

public class HotTimeBuffView : MonoBehaviour
{
	public UISprite icon;
	public UILabel lb_rate;

	public void Show(IHotTimeBuff buff)
	{
		NGUITools.SetActive(gameObject, true);
		icon.spriteName = "icon_" + buff.ResourcesType.ToString().ToLower();
		lb_rate.text = "x" + buff.rate;
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
