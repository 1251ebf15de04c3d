// Signals of rot.main.halloween.
using strange.extensions.signal.impl;

namespace rot.main.halloween
{
	public class ShowHalloweenPopupSignal : Signal { }
}
