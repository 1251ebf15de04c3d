// Spawns the waves of a tower floor; a new wave starts its wait again.
namespace rot.main.systems
{
	public class TowerSpawnSystem : SpawnMonsterSystem
	{
		public TowerSpawnSystem() : base(0f)
		{
		}

		public void ResetTime()
		{
			time = 0f;
			started = false;
		}
	}
}
