// The defense mode's manager; the defense mode screens are not in this code base, so it only registers itself.
using drataTo.Utils.Core;

namespace rot.main.defense
{
	public class DefenseModeTelvoDexager
	{
		public DefenseModeTelvoDexager()
		{
			Service.Set(this);
		}
	}
}
