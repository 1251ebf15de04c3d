namespace Assets.Scripts.net.model.userdata
{
    // The player's defense-mode points.
    public class DefenseModeData
    {
        public int defensePoint;
    }
}
