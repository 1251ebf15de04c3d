// A reply from the game's server; each subclass reads its own fields from the reply's data.
using Sfs2X.Entities.Data;

namespace core.drataTo.Network
{
	public class BaseRec
	{
		public BaseRec()
		{
		}

		public BaseRec(ISFSObject data)
		{
		}
	}
}
