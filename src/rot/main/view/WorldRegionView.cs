// A region of the world map; its mediator only binds it.
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	public class WorldRegionView : View
	{
	}
}
