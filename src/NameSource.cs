// Where the saved login name came from.
public enum NameSource
{
    DeviceUniqueIdentifier,
    SavedName
}
