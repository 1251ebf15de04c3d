// Steps the battle world in fixed simulation steps of game time, which can be slowed or sped up; while the battle is in play (from its ready point to its finish) the in-play loop runs too.
using Artemis;
using Artemis.Manager;
using drataTo.Utils.Core;

namespace rot.main.logic
{
	public class GameEngine
	{
		// Milliseconds of game time one simulation step covers.
		public const int SIM_TIME_PER_FRAME = 33;

		float timeScale = 1f;

		float pendingMs;

		public void Scale(float scale)
		{
			timeScale = scale;
		}

		// Runs as many steps of the world as the frame's scaled time covers; the rest waits for the next frame.
		public void Tick(EntityWorld world, float deltaSeconds)
		{
			pendingMs += deltaSeconds * 1000f * timeScale;
			while (pendingMs >= SIM_TIME_PER_FRAME)
			{
				pendingMs -= SIM_TIME_PER_FRAME;
				world.Update();
				if (Service.Get<GameModeData>().IsInPlay) world.Update(GameLoopType.GAME_IN_PLAY);
			}
		}
	}
}
