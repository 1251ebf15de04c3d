/*
 * Sets up dependencies for the map generator scene. It registers shared singletons and the JSON
 * serializer, then maps each map signal to the commands it runs. Dispatching StartSignal runs the
 * init chain, and the load, optimize and save signals drive map loading and saving.
 */
using drataTo.Utils.Core;
using rot.command;
using rot.main.gamestate;
using rot.main.signals;
using rot.utils;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.injector.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main
{
	public class MapGeneratorContext : SignalContext
	{
		public MapGeneratorContext (MonoBehaviour contextView):base(contextView)
		{
		}

		protected override void mapBindings() 
		{
			base.mapBindings();

			// CrossContext shares each of these singletons with other contexts, so they resolve
			// the same instance.
			injectionBinder.Bind<IRoutineRunner>().To<RoutineRunner>().ToSingleton().CrossContext();
			injectionBinder.Bind<GameStateMachine>().To<GameStateMachine>().ToSingleton().CrossContext();
			injectionBinder.Bind<logic.GameEngine>().To<logic.GameEngine>().ToSingleton().CrossContext();
			injectionBinder.Bind<logic.FrameTimeSubscriber>().ToSingleton().CrossContext();

			// The serializer is registered in the Service locator rather than the injector, so it
			// is reached through Service.Get.
			ISerialization serializer = new JsonSerialization();
			Service.Set<ISerialization>(serializer);

			// InSequence runs these in the listed order, so the routine runner and logger are
			// ready before the state machine, entity world and map generator start.
			commandBinder.Bind<StartSignal>().InSequence()
							.To<InitRoutineRunnerCmd>()
							.To<InitLoggerCmd>()
							.To<InitStateMachineCmd>()
							.To<InitEntityWorldCmd>()
							.To<InitMapGeneratorCmd>();

			// Both loading and optimizing end with SaveMapCmd, so a loaded map is saved straight
			// after loading.
			commandBinder.Bind<LoadMapSignal>().InSequence()
							.To<LoadMapCmd>()
							.To<SaveMapCmd>();

			commandBinder.Bind<OptimizeMapDataSignal>().InSequence()
							.To<LoadMapCmd>()
							.To<SaveMapCmd>();

			commandBinder.Bind<SaveMapSignal>()
							.To<SaveMapCmd>();

		}

		protected override void postBindings ()
		{
			base.postBindings ();
		}
			
		public override void Launch ()
		{
			base.Launch();
		}
	}
}
