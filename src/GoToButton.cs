/*
 * A button that sends the player to a place by id through GoToTakenPlaceManager. Setup asks the
 * manager whether the place can be reached and, if not, writes the returned message into the
 * title. A click runs the optional delegate, clears the hero-info models, then passes placeID to
 * the manager.
 */
using UnityEngine;
public class GoToButton : MonoBehaviour
{
	public UILabel tittle;
	public UISprite bg;
	private int placeID;
	private bool canclick;
	private EventDelegate del;
	void Awake()
	{
		UIEventListener.Get (this.gameObject).onClick += OnClickObj;
	}
	public void Setup(int placeID,EventDelegate onClick = null)
	{
		this.placeID = placeID;
		string content = string.Empty;
		// The ref string carries the text that is shown in the title when the place cannot be
		// reached.
		canclick = drataTo.Utils.Core.Service.Get<GoToTakenPlaceManager> ().CanGoToTakenPlace (this.placeID,ref content);
		if(!canclick)
		{
			tittle.text = content;
		}
		del = onClick;
	}
	void OnClickObj (GameObject o)
	{
		if (del != null)
			del.Execute ();
		Utils.ClearAllModelInHeroInfoModelRoot ();
		drataTo.Utils.Core.Service.Get<GoToTakenPlaceManager> ().OnClick (placeID);
	}
}
