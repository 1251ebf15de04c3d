// Parameter of ShowSelectSocialWarningPopupSignal: the guest data that would be replaced, and the confirm and cancel callbacks.

public class ShowSelectSocialDataWarningPopupParameter
{
	public PromptData guestData;
	public EventDelegate onConfirm;
	public EventDelegate onCancel;

	public ShowSelectSocialDataWarningPopupParameter(PromptData guestData, EventDelegate onConfirm, EventDelegate onCancel)
	{
		this.guestData = guestData;
		this.onConfirm = onConfirm;
		this.onCancel = onCancel;
	}
}
