/*
 * Base for a clickable icon-and-title entry whose subclasses decide whether it is usable, what a
 * successful click does and which warning to show. On each enable, both widgets are tinted white
 * when usable and gray when not. A click on the icon runs the success action, or dispatches an
 * error popup carrying the warning text and an OK label.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public abstract class AbsHeroInfoButtonView : MonoBehaviour {
	public UISprite icon;
	public UILabel title;

	public UITable table;

	protected virtual void Awake() {
		table = NGUITools.FindInParents<UITable> (gameObject);

		UIEventListener.Get (icon.gameObject).onClick += OnClickIcon;
	}

	protected virtual void OnEnable() {
		Color initColor = IsValid () ? Color.white : Color.gray;

		icon.color = initColor;
		title.color = initColor;
	}

	protected int HeroCollectId {
		get {
			return Service.Get<CacheHeroInfoPopup>().collectID;
		}
	}

	protected abstract bool IsValid();
	protected abstract void OnClickSuccess();
	protected abstract string WarningText();

	protected virtual void OnClickIcon(GameObject o) {
		if (IsValid ()) {
			OnClickSuccess();
		}
		else {
			Service.Get<SignalManager> ().showErrorPopupSignal.Dispatch(
				new ErrorPopupParameter(WarningText(), 
				                        LocalizationText.OK));

		}
	}
}
