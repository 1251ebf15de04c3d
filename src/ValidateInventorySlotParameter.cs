// Parameter of ValidateInventorySlotSignal: how many slots are needed, and what runs when there is room and when there is not.

public class ValidateInventorySlotParameter
{
	public int count;
	public EventDelegate onValid;
	public EventDelegate onInvalid;

	public ValidateInventorySlotParameter(int count, EventDelegate onValid, EventDelegate onInvalid)
	{
		this.count = count;
		this.onValid = onValid;
		this.onInvalid = onInvalid;
	}
}
