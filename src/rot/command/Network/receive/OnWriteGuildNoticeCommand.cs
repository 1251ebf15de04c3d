/*
 * Applies a guild notice change from the server: the new notice text replaces the one on the
 * player's joined guild, and listeners are then told through the change signal.
 */
using rot.main.guild;
using UnityEngine;
using Sfs2X.Entities.Data;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnWriteGuildNoticeCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnChangeGuildNoticeSignal onChangeGuildNoticeSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("write guild notice", obj);
            int guildId = obj.GetInt("guildId");
            string notice = obj.GetUtfString("notice");
            // Assumes the player has a joined guild.
            Service.Get<UserData>().userGuildData.joinedGuild.notice = notice;
            this.onChangeGuildNoticeSignal.Dispatch();
        }
    }   
}
