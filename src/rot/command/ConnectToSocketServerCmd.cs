/*
 * Command that takes an injected socket connector. Its Execute body is empty, so running it has no
 * effect.
 */
using rot.net;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
    public class ConnectToSocketServerCmd : Command
    {
        #region Inject
        [Inject]
        public ROTConnector connector { get; set; }
        #endregion
        #region Override Methods
        public override void Execute()
        {

        }
        #endregion
    }
}
