// The scene object through which the game config switches DLog on.
using UnityEngine;

namespace kokichi.DisableLogging
{
	public class DLogOption : MonoBehaviour
	{
		public static DLogOption instance;

		void Awake()
		{
			instance = this;
		}

		public void EnableLogByConfig()
		{
			DLog.enabled = true;
		}
	}
}
