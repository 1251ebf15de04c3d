// Parameter of SendStartTowerOfDevilRequest: the tower and the floor whose battle starts.

public class StartTowerOfDevilParameter
{
	public int tower;
	public int floor;

	public StartTowerOfDevilParameter(int tower, int floor)
	{
		this.tower = tower;
		this.floor = floor;
	}
}
