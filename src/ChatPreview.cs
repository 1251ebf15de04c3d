/*
 * Shows a one-line chat preview popup. UpdateMessage fills the label from a message object,
 * anchors the background's right edge to the label or, when closing is allowed, to the close
 * button, and then repositions the table. Clicking the label or the close button deactivates the
 * popup.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.views.chat;

public class ChatPreview : BasePopup
{
	public UIWidget widget;
	public UILabel lb_text;
	public UIWidget bg;
	public TweenAlpha tweenAlpha;
	public GameObject btn_close;

    //Footer 
    public UITable table;

	PublicMessageObject obj;

	public void Anchor(GameObject anchor)
	{
		Utils.ConvertPositionCamera(widget.transform, anchor.transform);
	}

	protected override void Start ()
	{
		base.Start();

		UIEventListener.Get(lb_text.gameObject).onClick += Close;
		UIEventListener.Get(btn_close).onClick += Close;
	}	

	public void UpdateMessage(PublicMessageObject obj)
	{
		this.obj = obj;
		// A DISABLE preview type leaves the popup's visibility and text unchanged; only the stored
		// message is replaced.
		if (obj.publicMessagePreviewType != PublicMessagePreviewType.DISABLE)
		{
			NGUITools.SetActive(gameObject, true);

			lb_text.text = ChatUtils.PublicMessageToText(obj);

			// The background reaches 6 units past whichever element is rightmost; the close-button
			// branch below overrides this target.
			bg.rightAnchor.target = lb_text.transform;
			bg.rightAnchor.absolute = 6;
			
			if (obj.publicMessagePreviewType == PublicMessagePreviewType.ENABLE_CAN_CLOSE)
			{
			    NGUITools.SetActive(btn_close, true);

			    bg.rightAnchor.target = btn_close.transform;
			    bg.rightAnchor.absolute = 6;
			}
			else
			{
			    NGUITools.SetActive(btn_close, false);
			}

		    // Runs after the close button is toggled, so the table lays out its children with the
		    // new visibility.
		    table.Reposition();
        }

	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}
	protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.None;
    }
	void ClickLabel(GameObject o)
	{
		ChatGroupType type = ChatUtils.GetType(obj.roomName);

		Service.Get<SignalManager>().showChatPopupSignal.Dispatch(type);
	}

	void Close(GameObject o)
	{
		NGUITools.SetActive(gameObject, false);
	}
}
