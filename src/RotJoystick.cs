// The game's on-screen joystick: a press starts it, each drag reports the offset from the press point, the release ends it.
using System;
using UnityEngine;

public class RotJoystick : MonoBehaviour
{
	public Action onStartDelegate;
	public Action<Vector2> onDragDelegate;
	public Action onFinishDelegate;

	Vector2 offset;

	void OnPress(bool pressed)
	{
		if (pressed)
		{
			offset = Vector2.zero;
			if (onStartDelegate != null) onStartDelegate();
		}
		else if (onFinishDelegate != null)
		{
			onFinishDelegate();
		}
	}

	void OnDrag(Vector2 delta)
	{
		offset += delta;
		if (onDragDelegate != null) onDragDelegate(offset);
	}
}
