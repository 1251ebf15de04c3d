// Where a battle entity stands and faces, and the collider it is hit with.
using Artemis.Interface;
using UnityEngine;

namespace rot.main.components
{
	public class TransformComponent : IComponent
	{
		const float DEFAULT_RADIUS = 0.5f;

		// absolutePos is the simulated position; absolutePosWorldView is where the model is drawn.
		public Vector3 absolutePos;
		public Vector3 absolutePosWorldView;
		public Vector3 forward;
		public ICollider Collider;
		public bool isBoss;
		public float bossScale = 1f;
		public float modelRadius = DEFAULT_RADIUS;

		float baseRadius;

		public TransformComponent(Vector3 pos, Vector3 forward, ICollider collider)
		{
			absolutePos = absolutePosWorldView = pos;
			this.forward = forward;
			Collider = collider;
		}

		// The model's radius is the collider's first radius times the model scale (and the boss scale on a boss); a circle collider takes it on.
		public void UpdateCharaterColliderRadius(GameObject characterObj)
		{
			CircleCollider circle = Collider as CircleCollider;
			if (baseRadius <= 0f) baseRadius = circle != null ? circle.radius : DEFAULT_RADIUS;
			modelRadius = baseRadius * characterObj.transform.localScale.x * (isBoss ? bossScale : 1f);
			if (circle != null)
			{
				circle.radius = modelRadius;
				circle.sqRadius = modelRadius * modelRadius;
			}
		}
	}
}
