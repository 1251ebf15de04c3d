// Matches the "GameMechanicConstant" table's top-level object.
public class GameMechanicConfigBag : IConfig
{
    public GameMechanicConfig constant;

    public void MapValue()
    {
    }
}
