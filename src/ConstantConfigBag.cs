/// <summary>
/// IConfig wrapper around one ConstantConfig; its post-parse MapValue hook does nothing.
/// </summary>
public class ConstantConfigBag : IConfig
{
    public ConstantConfig constant { get; set; }
    public void MapValue()
    {

    }
}
