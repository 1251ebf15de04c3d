// The hero transcend feature's manager; its screens are not in this code base, so it only registers itself.
using drataTo.Utils.Core;

public class HeroTranscendTelvoDexager
{
	public HeroTranscendTelvoDexager()
	{
		Service.Set(this);
	}
}
