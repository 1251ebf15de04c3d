// The arena camera: it keeps the middle of every tracked hero in view, at the offset the scene placed it at.
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using rot.main.components;
using UnityEngine;

namespace rot.main.systems
{
	public class MultiTrackingCameraSystem : EntitySystem
	{
		Transform camRoot;
		Vector3 distance;

		public MultiTrackingCameraSystem() : base(typeof(MultiCamTrackingComponent), typeof(TransformComponent))
		{
		}

		public void Init()
		{
			camRoot = Camera.main.transform.root;
			distance = camRoot.position;
		}

		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			if (camRoot == null || entities.Count == 0) return;
			Vector3 sum = Vector3.zero;
			foreach (Entity e in entities.Values) sum += e.GetComponent<TransformComponent>().absolutePosWorldView;
			camRoot.position = sum / entities.Count + distance;
		}
	}
}
