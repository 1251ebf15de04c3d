// Applies a purchase the store confirmed while the game was away: the player's gems become the total it left.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class UpdateResultDelayIAPSuccessCmd : Command
{
    [Inject]
    public UpdateResultDelayIAPSuccess data { get; set; }

    public override void Execute()
    {
        Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, data.gem, Reasons.NONAME));
    }
}
