namespace rot.PublisherMaster
{
    // Who publishes the build; the splash video and the support button depend on it.
    public enum PublisherEnum
    {
        TalvoLio,
        belteVia,
        TELBEFEN
    }
}
