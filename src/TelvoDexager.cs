// The general manager InitTelvoDexager builds first; the parts of the game that would read it are not in this code base, so it only registers itself.
using drataTo.Utils.Core;

public class TelvoDexager
{
	public TelvoDexager()
	{
		Service.Set(this);
	}
}
