namespace rot.net
{
    // The player's formations.
    public class FormationData
    {
        public Formation[] formations = new Formation[0];
    }
}
