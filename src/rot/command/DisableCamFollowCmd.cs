/*
 * Outside PvP-type modes, camera tracking and the interface object follow the negated flag. An
 * affectRender value of 0 also switches the HUD root and passes true to tracking.
 */
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.systems;
using strange.extensions.command.impl;

namespace rot.command
{
    public class DisableCamFollowCmd : Command
    {
        #region Inject
        [Inject]
        public bool isDisable { get; set; }
        [Inject]
        public int affectRender { get; set; }
        #endregion

        #region Override Methods
        public override void Execute()
        {
            EntityWorld eWorld = Service.Get<EntityWorld>();
            if (!Utils.IsPvpTypeMode())
            {
                CameraSystem camSys = eWorld.SystemManager.GetSystem<CameraSystem>();
                // Example: isDisable true with affectRender 1 stops tracking, passes false and
                // leaves the HUD root untouched.
                camSys.EnableTracking(!isDisable, affectRender == 0 ? true : false);
                MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.SetActive(!isDisable);
                if(affectRender == 0)
                {
                    MonoSingleton<HUDConfigInScene>.instance.HUDRoot.gameObject.SetActive(!isDisable);
                }
            }
        }
        #endregion
    }
}
