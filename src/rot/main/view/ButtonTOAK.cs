/*
 * Button for the TwoOfAKind event. It is visible only when the event is available, and it notifies
 * when the event is available and the user still has flip chances.
 */
using drataTo.Utils.Core;
using rot.tools.gameEvent;
using rot.utils;

namespace rot.main.view
{
	public class ButtonTOAK : ButtonNotify
	{
		protected override void Awake()
		{
			NGUITools.SetActive(this.gameObject, Utils.CheckEventAvailable(GameEventType.TwoOfAKind.ToString()));
		}
		
		protected override bool IsNotify()
		{
			return
				Utils.CheckEventAvailable(GameEventType.TwoOfAKind.ToString())
				&& Service.Get<UserData>().eventData.twoOfAKindData.flipChance > 0;
		}
	}
}
