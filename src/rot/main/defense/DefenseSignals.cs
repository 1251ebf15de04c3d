// Signals of rot.main.defense.
using strange.extensions.signal.impl;

namespace rot.main.defense
{
	public class ShowDefenseModeUISignal : Signal { }
}
