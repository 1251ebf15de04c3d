// A bar with a "current/max" label, filled by current over max.
using UnityEngine;

public class CustomProgressBar : MonoBehaviour
{
	public UIProgressBar bar;
	public UILabel label;

	int cur;
	int max;

	public void SetCurValue(int value)
	{
		cur = value;
		Refresh();
	}

	public void SetMaxValue(int value)
	{
		max = value;
		Refresh();
	}

	void Refresh()
	{
		label.text = cur + "/" + max;
		bar.value = max > 0 ? Mathf.Clamp01((float)cur / max) : 0f;
	}
}
