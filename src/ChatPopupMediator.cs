/*
 * Connects a chat popup view to two injected signals while registered. Chat preview messages go to
 * the view's UpdateMessage, and room updates go to UpdateCurrentRoom.
 */
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ChatPopupMediator : Mediator
{
	[Inject]
    public ChatPopup view { get; set; }

	[Inject]
    public ShowChatPreviewSignal showChatPreviewSignal { get; set; }

	[Inject]
	public UpdateChatRoomSignal updateChatRoomSignal { get; set; }

    public override void OnRegister()
    {
		showChatPreviewSignal.AddListener(view.UpdateMessage);
		updateChatRoomSignal.AddListener(view.UpdateCurrentRoom);
    }

    public override void OnRemove()
    {
		showChatPreviewSignal.RemoveListener(view.UpdateMessage);
		updateChatRoomSignal.RemoveListener(view.UpdateCurrentRoom);
    }

    /// <summary>
    /// Detaches both listeners when the object is destroyed, so the signals stop calling into a
    /// destroyed view.
    /// </summary>
    void OnDestroy()
    {
        OnRemove();
    }
}
