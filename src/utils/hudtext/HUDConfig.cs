// The floating-text styles, one for each HUDTextType, set on the config object in the editor.
using System;
using UnityEngine;

namespace utils.hudtext
{
	public class HUDConfig : MonoBehaviour
	{
		public HUDTextInfo[] infos;

		public HUDTextInfo GetHUDTextInfo(HUDTextType type)
		{
			return Array.Find(infos, i => i.type == type);
		}
	}
}
