// Several raids of a cleared scenario at once.
public class SendUsingMultipleRaidTicketObject : SendUsingRaidTicketObject
{
    public int count;

    public SendUsingMultipleRaidTicketObject(int scenarioId, string cmdIdName, int count) : base(scenarioId, cmdIdName)
    {
        this.count = count;
    }
}
