// What a visit to another player needs: the team to visit with, what runs on leaving, and the visited player's data once read.
public class VisitUserParameter
{
	public Purpose teamId;
	public EventDelegate exitDelegate;
	public rot.net.UserData userData;

	public VisitUserParameter(Purpose teamId, EventDelegate exitDelegate)
	{
		this.teamId = teamId;
		this.exitDelegate = exitDelegate;
	}

	public void MapValue(rot.net.UserData userData)
	{
		this.userData = userData;
	}
}
