/// <summary>
/// Contract for config objects that map their values through MapValue.
/// </summary>
public interface IConfig
{
    void MapValue();
}
