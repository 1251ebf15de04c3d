// Parameter of UserSyncGoldSignal: the gold change, the new total, why, and the delay before the bar shows it.

public class UserSyncGoldParameter
{
	public int amount;
	public int total;
	public Reasons reason;
	public float delay;

	public UserSyncGoldParameter(int amount, int total, Reasons reason, float delay = 0f)
	{
		this.amount = amount;
		this.total = total;
		this.reason = reason;
		this.delay = delay;
	}
}
