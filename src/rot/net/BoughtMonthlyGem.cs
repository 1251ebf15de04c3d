namespace rot.net
{
    // A monthly gem pack bought: the pack, when bought and when its gems were last claimed
    // (seconds, as text).
    public class BoughtMonthlyGem
    {
        public string packType;
        public string boughtTimeInSeconds = "0";
        public string lastClaimTimeInSeconds = "0";
    }
}
