// The monster a test battle spawns in place of the dungeon's own, chosen in the team editor.
public class OverrideMobSpawnParameter
{
	public MonsterData monsterData;

	public OverrideMobSpawnParameter(MonsterData monsterData)
	{
		this.monsterData = monsterData;
	}
}
