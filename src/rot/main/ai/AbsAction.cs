// An AI action a monster may take; its triggers take points off it, and the action with most points is taken.
using Artemis;

namespace rot.main.ai
{
	public abstract class AbsAction
	{
		public float point;

		public abstract Entity GetCurrentTarget();
	}
}
