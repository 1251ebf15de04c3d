namespace rot.net.model.receive
{
    // An arena opponent as the server offers one.
    public class OpponentData
    {
        public string id;
        public string fullName;
        public string avatar;
        public int level;
        public int rank;
        public int winCount;
        public OpponentHero[] heroes = new OpponentHero[0];
        public rot.net.Formation formation = new rot.net.Formation();
    }
}
