// The press area of a quest reward chest: pressing it raises On_BtnDown, letting go On_BtnRelease (its preview shows while it is held).
using System;
using UnityEngine;

namespace rot.main.view
{
	public class MainquestRewardButtonView : MonoBehaviour
	{
		public Action On_BtnDown;
		public Action On_BtnRelease;

		void OnPress(bool pressed)
		{
			Action action = pressed ? On_BtnDown : On_BtnRelease;
			if (action != null) action();
		}
	}
}
