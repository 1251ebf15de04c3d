// Taking a hero out of a team (ALL: out of every team).
public class SendHeroDismissObject
{
    public int collectedHeroId;
    public Purpose teamToDismiss;
}
