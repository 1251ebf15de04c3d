// Signals of rot.main.hopscotchX.
using strange.extensions.signal.impl;

namespace rot.main.hopscotchX
{
	public class ShowHopscotchXPopupSignal : Signal { }
}
