// The battle's auto-attack toggle; ButtonControllerView handles its click.
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	public class AutoButtonView : View
	{
	}
}
