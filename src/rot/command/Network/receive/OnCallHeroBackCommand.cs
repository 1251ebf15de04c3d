// A hero the player called back from the guild inn: its paper leaves the inn, and both inn tabs redraw.
using System.Linq;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnCallHeroBackCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnRefreshGuildInnRentSignal refreshRentSignal { get; set; }

        [Inject]
        public OnRefreshGuildInnBorrowSignal refreshBorrowSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.CALL_HERO_BACK.ToString(), obj);
            string paperId = obj.GetUtfString("paperId");
            Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
            guild.heroPapers = guild.heroPapers.Where(paper => paper.paperId != paperId).ToArray();
            refreshRentSignal.Dispatch();
            refreshBorrowSignal.Dispatch();
        }
    }
}
