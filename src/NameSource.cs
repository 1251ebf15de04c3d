// How a new guest login name is made.
public enum NameSource
{
    DeviceUniqueIdentifier,
    Random
}
