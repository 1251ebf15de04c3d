// The free-key event's manager; the free-key state is read from the user data instead (GameEventTool), so it only registers itself.
using drataTo.Utils.Core;

public class FreeKeyManager
{
	public FreeKeyManager()
	{
		Service.Set(this);
	}
}
