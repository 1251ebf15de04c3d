// The portal of a dungeon, known by the id of the hero data it is built from.
using Artemis.Interface;

namespace rot.main.components
{
	public class PortalComponent : IComponent
	{
		public int portalID;

		public PortalComponent(int portalID)
		{
			this.portalID = portalID;
		}
	}
}
