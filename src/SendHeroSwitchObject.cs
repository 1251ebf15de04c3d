// Swapping the heroes of two slots of a team.
public class SendHeroSwitchObject
{
    public Purpose teamToSwitch;
    public int sourcePos;
    public int destinationPos;
}
