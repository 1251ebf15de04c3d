/*
 * Loads the camera shaker prefab, instantiates it and stores its ShakeCameraSystem on the
 * blackboard under "ShakeCameraSystem". The shake command reads it from there, so this command
 * must run before any shake.
 */
using static Artemis.System.EntitySystem;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;
using utils.camshake;

namespace rot.command
{
    public class InitCamShakerCmd : Command
    {
        #region Override Methods
        public override void Execute()
        {
            GameObject camShakerRes = Service.Get<RotAssetLoader>().Load<GameObject>("Effect/Effect_Camera/Shaking/CameraShaker");
            GameObject camShakerGo = Object.Instantiate(camShakerRes) as GameObject;
            BlackBoard.SetEntry<ShakeCameraSystem>("ShakeCameraSystem", camShakerGo.GetComponent<ShakeCameraSystem>());
        }
        #endregion
    }
}
