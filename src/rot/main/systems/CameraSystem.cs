// The battle camera: it follows the leader (the entity tagged "l") at the offset the scene placed it at.
using Artemis;
using Artemis.System;
using rot.main.components;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.systems
{
	public class CameraSystem : TagSystem
	{
		bool tracking;
		Camera camera;
		Transform camRoot;
		Vector3 distance;
		int cullingMask;

		public CameraSystem(bool tracking) : base("l")
		{
			this.tracking = tracking;
		}

		// The camera rig stands where the scene put it over the map's origin; that is its offset from whom it follows.
		public override void LoadContent()
		{
			camera = Camera.main;
			cullingMask = camera.cullingMask;
			camRoot = camera.transform.root;
			distance = camRoot.position;
		}

		public override void Process(Entity entity)
		{
			if (tracking) ForceSetPosition(entity);
		}

		// affectRender: the main camera stops (or starts again) drawing too, as while a camera path plays; it stays the main camera.
		public void EnableTracking(bool enable, bool affectRender)
		{
			tracking = enable;
			if (affectRender) camera.cullingMask = enable ? cullingMask : 0;
		}

		public void ForceSetPosition(Entity entity)
		{
			camRoot.position = CorrectTargetPosition(entity.GetComponent<TransformComponent>().absolutePosWorldView) + distance;
		}

		// Puts a point on the ground of the map, where the map data is known.
		public Vector3 CorrectTargetPosition(Vector3 pos)
		{
			MapData map = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			if (map != null) pos.y = map.Height(pos.x, pos.z);
			return pos;
		}

		public Vector3 GetDistance()
		{
			return distance;
		}
	}
}
