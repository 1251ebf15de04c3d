// Marks an entity that the arena camera keeps in view.
using Artemis.Interface;

namespace rot.main.components
{
	public class MultiCamTrackingComponent : IComponent
	{
	}
}
