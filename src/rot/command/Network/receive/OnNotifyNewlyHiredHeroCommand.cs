/*
 * Counts one hire of a guild hero paper. The paper named by the packet's paper id gets its hiring
 * count raised by one. Both guild inn views are then told to refresh.
 */
using drataTo.Utils.Core;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyNewlyHiredHeroCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnRefreshGuildInnRentSignal refreshRentSignal { get; set; }

        [Inject]
        public OnRefreshGuildInnBorrowSignal refreshBorrowSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] notify newly hired hero", obj);

            string hirer = obj.GetUtfString("hirer");
            string paperId = obj.GetUtfString("paperId");

            // The paper id must match a paper already in the joined guild, because the result of
            // GetHeroPaper is used directly.
            Service.Get<UserData>().userGuildData.joinedGuild.GetHeroPaper(paperId).AddHiringCount(1);

            refreshRentSignal.Dispatch();
            refreshBorrowSignal.Dispatch();
        }
    }
}
