/*
 * Sends a guild's new settings under EDIT_GUILD_INFO as four ints and a UTF slogan.
 * RecEditGuildInfo reads the same five keys back, privacy again by number. The two classes must
 * therefore keep matching key names and types.
 */
using Assets.Scripts.net.model.userdata;
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The guild's new settings: levelRequirement, icon, iconColor, privacy, slogan.
    public class SendEditGuildInfo : BaseReq
    {
        public int levelRequirement;
        public int icon;
        public int iconColor;
        /// <summary>
        /// Held here as the enum but sent as its number.
        /// </summary>
        public GuildPrivacy privacy;
        public string slogan;

        public SendEditGuildInfo(int levelRequirement, int icon, int iconColor, GuildPrivacy privacy, string slogan) : base(CmdId.EDIT_GUILD_INFO.ToString())
        {
            this.levelRequirement = levelRequirement;
            this.icon = icon;
            this.iconColor = iconColor;
            this.privacy = privacy;
            this.slogan = slogan;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("levelRequirement", levelRequirement);
            param.PutInt("icon", icon);
            param.PutInt("iconColor", iconColor);
            // The cast sends GuildPrivacy's numeric value, and the reply's (GuildPrivacy) cast
            // turns it back. Both sides agree only while the enum's numbers stay the same.
            param.PutInt("privacy", (int)privacy);
            param.PutUtfString("slogan", slogan);
            return param;
        }
    }
}
