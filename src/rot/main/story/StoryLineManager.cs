// The story line's manager; the story screens that would read it are not in this code base, so it only registers itself.
using drataTo.Utils.Core;

namespace rot.main.story
{
	public class StoryLineManager
	{
		public StoryLineManager()
		{
			Service.Set(this);
		}
	}
}
