/*
 * Registers a new PvpDamageManager, unsetting any instance already returned by the service first,
 * so the service holds a new instance each time this command runs.
 */
using strange.extensions.command.impl;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using Artemis.System;

namespace rot.command
{
    public class InitPvpDamageManagerCmd : Command
    {
        public InitPvpDamageManagerCmd()
        {
        }

        public override void Execute()
        {
            if(Service.Get<PvpDamageManager>() != null)
            {
                Service.Unset<PvpDamageManager>();
            }
            Service.Set<PvpDamageManager>(new PvpDamageManager());
        }
    }
}
