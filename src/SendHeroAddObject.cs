// Putting a hero in a team slot.
public class SendHeroAddObject
{
    public int collectedHeroId;
    public int positionToAdd;
    public Purpose teamToAdd;
}
