using Assets.Scripts.net.model.userdata;
using Sfs2X.Entities.Data;

namespace rot.net.model.receive
{
    // The guild's new settings as the server announces them.
    public class RecEditGuildInfo : BaseRecModel
    {
        public int levelRequirement;
        public int icon;
        public int iconColor;
        public GuildPrivacy privacy;
        public string slogan;

        /// <summary>Reads the keys the edit request sends (privacy by number, as the guild data holds it).</summary>
        public RecEditGuildInfo(ISFSObject obj)
        {
            levelRequirement = obj.GetInt("levelRequirement");
            icon = obj.GetInt("icon");
            iconColor = obj.GetInt("iconColor");
            privacy = (GuildPrivacy)obj.GetInt("privacy");
            slogan = obj.GetUtfString("slogan");
        }
    }
}
