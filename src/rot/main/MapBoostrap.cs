/*
 * Context view that, on Awake, creates the map generator context with itself as the view.
 */
using rot.main;
using strange.extensions.context.impl;
namespace rot.main
{
    public class MapBoostrap : ContextView
	{
		public MapBoostrap ():base()
		{
		}

		void Awake()
		{
            context = new MapGeneratorContext(this);
        }
	}
}
