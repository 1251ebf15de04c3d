// The start scene's context view: it creates MainContext, which maps the game's bindings and runs START.
using strange.extensions.context.impl;

namespace rot.main
{
	public class MainBoostrap : ContextView
	{
		// In Awake, so the bindings exist before any view's Start registers with the context. The one
		// context lives on through every level load.
		void Awake()
		{
			DontDestroyOnLoad(gameObject);
			context = new MainContext();
		}
	}
}
