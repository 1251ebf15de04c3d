// The battle's attack button: while it is held down it raises On_AtkBtnPress each frame.
using System;
using UnityEngine;

namespace rot.main.view
{
	public class AttackButtonView : MonoBehaviour
	{
		public Action On_AtkBtnPress;

		bool pressed;

		void OnPress(bool isPressed)
		{
			pressed = isPressed;
		}

		void Update()
		{
			if (pressed && On_AtkBtnPress != null) On_AtkBtnPress();
		}
	}
}
