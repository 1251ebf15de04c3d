// Reads another player's data, noting what the reply is for: the reply handler routes it by this goal.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using strange.extensions.command.impl;

public class SendReadUserDetailWithGoalCmd : Command
{
    [Inject]
    public string userId { get; set; }

    [Inject]
    public ReadUserDetailGoal goal { get; set; }

    [Inject]
    public ROTConnector connector { get; set; }

    public override void Execute()
    {
        Service.Get<GameStaticData>().readUserDetailGoal = goal;
        connector.SendReadUserDetailInfoRequest(userId);
    }
}
