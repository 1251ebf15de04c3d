// Distance checks the AI makes between two entities of the battle world.
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using UnityEngine;

namespace rot.main.ai
{
	public static class AITools
	{
		// True when the target stands within range times scale of the entity on the ground plane; a missing entity is out of range.
		public static bool IsInAtkRange(int selfId, int targetId, float range, float scale)
		{
			EntityWorld world = Service.Get<EntityWorld>();
			Entity self = world.GetEntity(selfId), target = world.GetEntity(targetId);
			if (self == null || target == null) return false;
			Vector3 d = target.GetComponent<TransformComponent>().absolutePos - self.GetComponent<TransformComponent>().absolutePos;
			d.y = 0f;
			float reach = range * scale;
			return d.sqrMagnitude <= reach * reach;
		}
	}
}
