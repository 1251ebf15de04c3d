// A raid of a cleared scenario, and the command that sends it.
public class SendUsingRaidTicketObject
{
    public int scenarioId;
    public string CmdIdName;

    public SendUsingRaidTicketObject(int scenarioId, string cmdIdName)
    {
        this.scenarioId = scenarioId;
        CmdIdName = cmdIdName;
    }
}
