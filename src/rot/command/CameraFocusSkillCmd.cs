/*
 * Prepares a skill camera focus. It dispatches the disable-follow signal with true and 1, then
 * sets the environment view found on the blackboard to opaque black.
 */
using static Artemis.System.EntitySystem;
using rot.main.gamestate;
using rot.main.signals;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
    public class CameraFocusSkillCmd : Command
    {
        #region Inject
        [Inject]
        public DisableCamFollowSignal disableCamFollowSignal { get; set; }
		#endregion

		#region Override Methods
		public override void Execute()
        {
            disableCamFollowSignal.Dispatch(true, 1);
            BlackBoard.GetEntry<BattleEnvironmentView>("BattleEnvironmentView").SetColor(new Color(0f, 0f, 0f, 1f));
        }
        #endregion
    }
}
