namespace rot.net
{
    // One team as the server sends it: the hero collect id in each slot (-1 empty), the skill
    // order of each slot and the formation.
    public class Team
    {
        public Purpose purpose;
        public int formationId = 1;
        public int[] heroes = new int[0];
        public int[] skillOrders = new int[0];

        public global::TeamData ToTeamData()
        {
            global::TeamData data = new global::TeamData();
            data.teamId = purpose;
            data.formationID = formationId;
            for (int i = 0; i < heroes.Length && i < data.heroes.Length; i++) data.heroes[i] = heroes[i];
            for (int i = 0; i < skillOrders.Length && i < data.skillOrders.Length; i++) data.skillOrders[i] = skillOrders[i];
            return data;
        }
    }
}
