// Taking a hero out of every team, with what to do when the server agrees or refuses.
public class SendDismissAllObject
{
    public int collectedHeroId;
    public EventDelegate onSuccess;
    public EventDelegate onFail;

    public SendDismissAllObject(int collectedHeroId, EventDelegate onSuccess, EventDelegate onFail)
    {
        this.collectedHeroId = collectedHeroId;
        this.onSuccess = onSuccess;
        this.onFail = onFail;
    }
}
