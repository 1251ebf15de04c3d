using drataTo.Utils.Core;

// Mailbox replies kept until their screen reads them; made at start and registered, nothing in this code base reads it yet.
public class CacheMessageReceiveData
{
    public CacheMessageReceiveData()
    {
        Service.Set(this);
    }
}
