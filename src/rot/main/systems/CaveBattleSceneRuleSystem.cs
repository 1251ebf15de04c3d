// The rules of a cave (mine) battle, fought as an arena battle is.
namespace rot.main.systems
{
	public class CaveBattleSceneRuleSystem : PvpSceneRuleSystem
	{
	}
}
