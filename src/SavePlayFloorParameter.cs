// Parameter of SavePlayFloorSignal: the tower and floor to remember.

public class SavePlayFloorParameter
{
	public int tower;
	public int floor;
}
