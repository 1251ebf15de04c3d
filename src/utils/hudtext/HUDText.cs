// The floating text over a unit: each Add shows a label in its style's colour, which goes after the style's time.
using UnityEngine;

namespace utils.hudtext
{
	public class HUDText : MonoBehaviour
	{
		// A heal (positive) shows with a plus sign, damage (negative) with its minus.
		public void Add(float value, HUDTextInfo info)
		{
			Add(value > 0f ? "+" + value : value.ToString(), info);
		}

		public void Add(string text, HUDTextInfo info)
		{
			GameObject go = new GameObject("HUDText");
			go.layer = gameObject.layer;
			go.transform.parent = transform;
			UILabel label = go.AddComponent<UILabel>();
			label.text = text;
			label.color = info.color;
			Destroy(go, info.stayDuration);
		}
	}
}
