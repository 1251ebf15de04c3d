namespace rot.main.telvodexager
{
    // Mailbox tab a message shows in.
    public enum MessageTabType
    {
        RESOURCES,
        DRAW
    }
}
