namespace rot.main.guild
{
    // Which container of the guild home town a GameObjectContainerCache registers with GuildUtils.
    // The code names no member; the value comes from the serialized scene object.
    public enum GameObjectContainerType
    {
    }
}
