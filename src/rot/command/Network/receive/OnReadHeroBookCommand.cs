/*
 * Handles the read-hero-book reply by logging the packet under the READ_HERO_BOOK command name; no
 * state changes.
 */
using Assets.Scripts.net.model.userdata;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using rot.main.telvodexager;
using rot.main.signals;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnReadHeroBookCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        
        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.READ_HERO_BOOK.ToString(), obj);
        }
    }
}
