// A friend as the friend screens show one.
public class FriendData
{
    public string userId;
    public string displayName;
    public string avatar;
}
