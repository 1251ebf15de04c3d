/*
 * Adds a hero paper offered for hire to the joined guild. The paper is built from the packet,
 * logged and added to the guild. Then both the guild inn rent and borrow views are told to
 * refresh.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyHeroAvailableForHireCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnRefreshGuildInnRentSignal refreshRentSignal { get; set; }

        [Inject]
        public OnRefreshGuildInnBorrowSignal refreshBorrowSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]notify hero available for hire", obj);

            HeroPaper newPaper = new HeroPaper(obj.GetSFSObject("paper"));
            GameLog.Log("[serialized]notify hero available for hire", newPaper);

            Service.Get<UserData>().userGuildData.joinedGuild.AddHeroPaper(newPaper);

            // Both signals are dispatched after the paper is added, so either refresh sees it.
            refreshRentSignal.Dispatch();
            refreshBorrowSignal.Dispatch();
        }
    }
}
