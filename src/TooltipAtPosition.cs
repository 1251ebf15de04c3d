// A tooltip text over the widget it is about (or the screen's middle), moved by its offset; it goes after its duration, or when tapped if it has none.
using UnityEngine;

public class TooltipAtPosition : BasePopup
{
	public UILabel lb_content;

	float timeLeft;

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(ShowTooltipAtPositionParameter parameter)
	{
		NGUITools.SetActive(gameObject, true);
		lb_content.text = parameter.content;
		transform.localPosition = Vector3.zero;
		if (parameter.anchor != null) transform.position = parameter.anchor.transform.position;
		transform.localPosition += parameter.offset;
		timeLeft = parameter.duration;
	}

	void Update()
	{
		if (timeLeft <= 0f) return;
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0f) Hide();
	}

	void OnClick()
	{
		Hide();
	}
}
