// Marks an entity that can be brought back after it falls.
using Artemis.Interface;

namespace rot.main.components
{
	public class RevivableComponent : IComponent
	{
	}
}
