// The map editor's signal manager: MapGeneratorContext binds it, and nothing in this code base reads a member of it.
namespace rot.main
{
	public class MapCreatorSignalManager
	{
	}
}
