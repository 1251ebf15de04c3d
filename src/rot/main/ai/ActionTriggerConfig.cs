// The tuning of one AI trigger, as the AI editor saves it: each value under the name of the trigger field it sets.
using System.Collections.Generic;

namespace rot.main.ai
{
	public class ActionTriggerConfig
	{
		public Dictionary<string, float> values = new Dictionary<string, float>();
	}
}
