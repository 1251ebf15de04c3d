namespace rot.main.view
{
    // What the resource bar shows in its left corner.
    public enum UserResourcesLeftCornerType
    {
        None,
        User,
        Guild
    }
}
