/*
 * Replaces any EntityWorld in the Service locator with a new one, then initialises the
 * AutoTargetController singleton once the new world is registered.
 */
using strange.extensions.command.impl;
using Artemis;
using drataTo.Utils.Core;

public class InitEntityWorldCmd : Command
{
	public InitEntityWorldCmd ()
	{
	}

	public override void Execute ()
	{
		SetupEntityWorld();
	}

	private void SetupEntityWorld ()
	{
		if (Service.Get<EntityWorld>() != null) {
			Service.Unset<EntityWorld>();
		}
		
		EntityWorld world = new EntityWorld(false, true, false);	
		Service.Set<EntityWorld>(world);
		
		AutoTargetController.Instance.Init();
	}
}
