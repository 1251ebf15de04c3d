using Sfs2X.Entities.Data;

// Turns a SmartFox object into JSON, so LitJson can map it onto the game's data classes.
public static class ISFSObjectSerializer
{
    public static string ToJson(ISFSObject obj)
    {
        return obj.ToJson();
    }
}
