using System;
using Sfs2X.Entities.Data;

namespace rot.net.model
{
    // One item the server gives (a reward, a gift, a drop). The server sends the type by name;
    // configId is text because an equipment's may be a generated one written as JSON.
    public class ItemInfo
    {
        public enum Type
        {
            Undefined,
            Gold,
            Gem,
            Hero,
            Equipment,
            RandomEquipment,
            Scroll,
            RandomCoupon,
            SocketGem,
            Material,
            Gp,
            Cp,
            Clover,
            DefensePoint,
            GuildCoin,
            LuckyCoin,
            ScenarioKey,
            TowerKey,
            ArenaKey,
            RaidTicket,
            RewardSelector,
            HopscotchxRollChance,
            TwoOfAKindFlipChance,
            EventBingoOpenChance
        }

        public Type type;
        public string configId = string.Empty;
        public int quantity;
        public int collectedId;

        public ItemInfo()
        {
        }

        /// <summary>Reads "type" (by name), "configId", "quantity" and "collectedId"; a missing key keeps the default.</summary>
        public ItemInfo(ISFSObject obj)
        {
            string typeName = obj.GetUtfString("type");
            if (typeName != null)
            {
                type = (Type)Enum.Parse(typeof(Type), typeName);
            }
            configId = obj.GetUtfString("configId") ?? string.Empty;
            quantity = obj.GetInt("quantity");
            collectedId = obj.GetInt("collectedId");
        }

        /// <summary>-1 when configId is not a number.</summary>
        public int GetConfigId()
        {
            int id;
            return int.TryParse(configId, out id) ? id : -1;
        }

        /// <summary>A numeric configId names a plain equipment; other text is the generated one as JSON.</summary>
        public EquipmentConfigId GetEquipmentConfigId()
        {
            int id = GetConfigId();
            return id != -1 ? new EquipmentConfigId(id) : LitJson.JsonMapper.ToObject<EquipmentConfigId>(configId);
        }

        /// <summary>The icon of a resource type.</summary>
        public string SpriteName(Type type)
        {
            return "icon_" + type.ToString().ToLower();
        }

        public EquipmentData GetEquipmentData()
        {
            return new EquipmentData(GetEquipmentConfigId(), collectedId, 0);
        }
    }
}
