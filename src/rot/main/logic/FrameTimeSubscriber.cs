// Hands each frame's time to the GameEngine for the entity world set in Service. A world that is
// unsubscribed gets no more updates; the next world set is updated again.
using System.Collections;
using Artemis;
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.logic
{
	public class FrameTimeSubscriber
	{
		[Inject]
		public GameEngine engine { get; set; }

		EntityWorld unsubscribed;

		public FrameTimeSubscriber()
		{
			RotCoroutiner.StartCoroutine(EachFrame());
		}

		// The world left is no longer in play either.
		public void UnSubscribeUpdate()
		{
			unsubscribed = Service.Get<EntityWorld>();
			Service.Get<GameModeData>().IsInPlay = false;
		}

		IEnumerator EachFrame()
		{
			while (true)
			{
				EntityWorld world = Service.Get<EntityWorld>();
				if (world != null && world != unsubscribed && engine != null) engine.Tick(world, Time.deltaTime);
				yield return null;
			}
		}
	}
}
