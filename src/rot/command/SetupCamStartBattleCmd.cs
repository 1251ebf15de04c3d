/*
 * Sets up cameras for a battle start: it disables following with render flag 0, starts the
 * start-camera coroutine, attaches the skill camera to the main camera and records the victory
 * camera path. The coroutine retains the command until the tagged target entity exists, then
 * releases it and dispatches the position setup for the start camera path. Subclasses override the
 * paths and the target tag.
 */
using Artemis;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using rot.main.systems;
using strange.extensions.command.impl;
using System.Collections;
using UnityEngine;

namespace rot.command
{
	public class SetupCamStartBattleCmd : Command
	{
		#region Inject
		[Inject]
		public DisableCamFollowSignal disableFollowSignal { get; set; }
		[Inject]
		public SetupCamPosOnLeaderSignal setupPosSignal { get; set; }
        #endregion

        #region Override Methods
        public override void Execute ()
		{
			disableFollowSignal.Dispatch(true, 0);
			SetupStartCam();
			SetupSkillCam();
			SetupVictoryCam();
		}

		protected virtual void SetupStartCam()
		{
			
			RotCoroutiner.StartCoroutine(Delay());
		}

		private IEnumerator Delay()
		{
			GameObject obj = Service.Get<RotAssetLoader>().Load<GameObject>(GetStartCamPath());
			GameObject camPath = Object.Instantiate(obj) as GameObject;
			EntityWorld entityWorld = Service.Get<EntityWorld>();
			Retain();
			while(entityWorld.TagManager.GetEntity(GetStartTargetTag()) == null)
			{
				yield return null;
			}
			Release();
			setupPosSignal.Dispatch(camPath.transform, GetStartTargetTag());
			// This always uses the tag "l", even when a subclass returns another start target tag.
			entityWorld.SystemManager.GetSystem<CameraSystem>().ForceSetPosition(entityWorld.TagManager.GetEntity("l"));
		}
		protected void SetupSkillCam()
		{
			GameObject obj = Service.Get<RotAssetLoader>().Load<GameObject>("Effect/Effect_Camera/Path/LeaderSkillCam");
			GameObject cam = Object.Instantiate(obj) as GameObject;
			Transform trans = cam.transform;
			trans.parent = Camera.main.transform;
			trans.localPosition = Vector3.zero;
			trans.localRotation = Quaternion.identity;
		}
		protected virtual void SetupVictoryCam()
		{
			Service.Get<GameModeData>().VictoryCameraPath = GetVictoryCamPath();
		}

		protected virtual string GetStartCamPath()
		{
			return "Effect/Effect_Camera/Path/LeaderStartCam";
		}

		protected virtual string GetVictoryCamPath()
		{
			var dungeonData = Service.Get<DungeonData>();
			// Example: dungeon ID 24 gives the boss path because 24 % 12 is 0. ID 25 in DUNGEON
			// mode gives the normal win path.
			if (dungeonData.CurrentDungeon.id % 12 == 0 || Service.Get<GameModeData>().CurrentMode != GameMode.DUNGEON)
			{
				return "Effect/Effect_Camera/Path/LeaderWinBossCam";
			}
			return "Effect/Effect_Camera/Path/LeaderWinCam";
		}

		protected virtual string GetStartTargetTag()
		{
			return "l";
		}
		#endregion
	}
}
