// Picks whom auto play attacks; it starts afresh with each battle world.
public class AutoTargetController
{
	public static readonly AutoTargetController Instance = new AutoTargetController();

	int targetId = -1;

	public void Init()
	{
		targetId = -1;
	}
}
