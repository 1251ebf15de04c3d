/*
 * Hides the chat preview whenever the hide signal fires and deactivates it as soon as it is
 * registered. The listener is removed on removal or destruction.
 */
using rot.main.signals;
using strange.extensions.mediation.impl;

public class ChatPreviewMediator : Mediator
{
	[Inject]
	public ChatPreview view { get; set; }


	[Inject]
	public HideChatPreviewSignal hideChatPreviewSignal { get; set; }

	public override void OnRegister()
	{
		hideChatPreviewSignal.AddListener(view.Hide);
		NGUITools.SetActive(gameObject, false);
	}

	public override void OnRemove()
	{
		hideChatPreviewSignal.RemoveListener(view.Hide);
	}

	void OnDestroy()
	{
		OnRemove();
	}
}
