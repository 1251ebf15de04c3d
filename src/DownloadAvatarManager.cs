// The avatar downloads' manager; no code of this code base asks it for an avatar, so it only registers itself.
using drataTo.Utils.Core;

public class DownloadAvatarManager
{
	public DownloadAvatarManager()
	{
		Service.Set(this);
	}
}
