namespace Assets.Scripts.net.model.userdata
{
    // A member's damage to a guild boss so far (text, as the server sends longs).
    public class BossDamageDealer
    {
        public string userId;
        public string dealtDamageSoFar = "0";

        public long DealtDamageSoFar
        {
            get { return long.Parse(dealtDamageSoFar); }
            set { dealtDamageSoFar = value.ToString(); }
        }
    }
}
