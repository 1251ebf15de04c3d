// One floating-text style: its colour and how long a text of it stays.
using System;
using UnityEngine;

namespace utils.hudtext
{
	[Serializable]
	public class HUDTextInfo
	{
		public HUDTextType type;
		public Color color = Color.white;
		public float stayDuration = 1f;
	}
}
