// Parameter of ShowTooltipAtPositionSignal: the text, its offset from the anchor, and how long it stays (0: until closed).
using UnityEngine;

public class ShowTooltipAtPositionParameter
{
	public string content;
	public Vector3 offset;
	public GameObject anchor;
	public float duration;

	public ShowTooltipAtPositionParameter(string content, Vector3 offset, GameObject anchor = null, float duration = 0f)
	{
		this.content = content;
		this.offset = offset;
		this.anchor = anchor;
		this.duration = duration;
	}
}
