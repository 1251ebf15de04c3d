// The cheat codes' manager; the cheat console that would use it is not in this code base, so it only registers itself.
using drataTo.Utils.Core;

namespace rot.utils.cheatcode
{
	public class CheatCodeManager
	{
		public CheatCodeManager()
		{
			Service.Set(this);
		}
	}
}
