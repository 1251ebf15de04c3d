// A label that flashes while shown: its alpha goes down and up again once a period.
using UnityEngine;

public class CustomFlashingText : MonoBehaviour
{
	public UILabel label;
	public float period = 1f;

	float time;

	void Update()
	{
		time = (time + Time.deltaTime) % period;
		label.alpha = Mathf.Abs(1f - 2f * time / period);
	}
}
