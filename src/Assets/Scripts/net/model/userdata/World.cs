/*
 * Reads a world from a server object through a JSON round trip and copies the mapped id and
 * bosses; GetBoss finds a boss by linear search.
 */
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    // One world of the guild's scenario map and its bosses.
    public class World
    {
        public int id;
        public Boss[] bosses = new Boss[0];

        public World()
        {
        }

        public World(ISFSObject obj)
        {
            World world = LitJson.JsonMapper.ToObject<World>(ISFSObjectSerializer.ToJson(obj));
            id = world.id;
            bosses = world.bosses;
        }

        public Boss GetBoss(int bossId)
        {
            for (int i = 0; i < bosses.Length; i++)
            {
                if (bosses[i].id == bossId) return bosses[i];
            }
            // Null when no boss matches, including when the array is empty.
            return null;
        }
    }
}
