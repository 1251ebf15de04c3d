namespace Assets.Scripts.net.model.userdata
{
    // A boss of the guild's scenario world, and the members who hit it.
    public class Boss
    {
        public int id;
        public string hp;
        public BossDamageDealer[] dmgDealers = new BossDamageDealer[0];
    }
}
