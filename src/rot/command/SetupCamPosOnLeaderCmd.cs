/*
 * Places an injected transform at the camera-corrected world position of the entity with the
 * injected tag. Execute tries this at once. If the tagged entity does not exist yet, a coroutine
 * on the injected runner polls each frame until it appears and then sets the position. The command
 * is not retained, so a sequence may move on before the delayed placement happens.
 */
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.systems;
using strange.extensions.command.impl;
using System.Collections;
using UnityEngine;

namespace rot.command
{
	public class SetupCamPosOnLeaderCmd : Command
	{
        #region Inject
		[Inject]
		public Transform trans { get; set; }
		[Inject]
		public string tag { get; set; }
		[Inject]
		public IRoutineRunner routine { get; set; }
		#endregion

		#region Override Methods
		public override void Execute ()
		{
			if(!Direct())
            {
				routine.StartCoroutine(Delay());
			}
		}

		private bool Direct()
		{
			EntityWorld eWorld = Service.Get<EntityWorld>();
			CameraSystem camSys = eWorld.SystemManager.GetSystem<CameraSystem>();
			Entity entity = eWorld.TagManager.GetEntity(tag);
			if(entity != null)
			{
				TransformComponent tc = entity.GetComponent<TransformComponent>();
				trans.localPosition = camSys.CorrectTargetPosition(tc.absolutePosWorldView);
				return true;
			}
			return false;
		}

		private IEnumerator Delay()
		{
			EntityWorld eWorld = Service.Get<EntityWorld>();
			CameraSystem camSys = eWorld.SystemManager.GetSystem<CameraSystem>();
			Entity entity = eWorld.TagManager.GetEntity(tag);
			while(entity == null)
			{
				yield return null;
				entity = eWorld.TagManager.GetEntity(tag);
			}
			TransformComponent tc = entity.GetComponent<TransformComponent>();
			trans.localPosition = camSys.CorrectTargetPosition(tc.absolutePosWorldView);
		}
		#endregion
	}
}
