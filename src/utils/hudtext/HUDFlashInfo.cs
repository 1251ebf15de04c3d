// How a boss's health frame flashes when it is hit: the colour curve and how long it takes.
using System;
using UnityEngine;

namespace utils.hudtext
{
	[Serializable]
	public class HUDFlashInfo
	{
		public AnimationCurve curve;
		public float duration = 0.2f;
	}
}
