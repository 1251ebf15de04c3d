// How a crowd-control effect on a boss shows: the component type of the effect and its icon.
using System;

namespace utils.hudtext
{
	[Serializable]
	public class HUDCCInfo
	{
		// The full name of the effect's component type.
		public string type;
		public string icon;

		public Type GetCCType()
		{
			return Type.GetType(type);
		}
	}
}
