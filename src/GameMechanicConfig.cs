// The game-mechanic constants (the "constant" object of the "GameMechanicConstant" table);
// nothing in this code base reads them.
public class GameMechanicConfig
{
}
