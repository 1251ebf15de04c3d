// Marks an object as the one a tutorial step points at; type says which anchor it is.
using strange.extensions.mediation.impl;

namespace rot.main
{
	public class TutAnchorView : View
	{
		public TutAnchorObject type;
	}
}
