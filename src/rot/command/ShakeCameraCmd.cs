/*
 * Plays the shake camera system that the camera shaker init command stores on the blackboard, so
 * that init must have run first.
 */
using static Artemis.System.EntitySystem;
using strange.extensions.command.impl;
using utils.camshake;

namespace rot.command
{
    public class ShakeCameraCmd : Command
    {
        #region Override Methods
        public override void Execute()
        {
            ShakeCameraSystem camShake = BlackBoard.GetEntry<ShakeCameraSystem>("ShakeCameraSystem");
            camShake.Play();
        }
        #endregion
    }
}
