// Parameter of ShowConfirmPopupSignal: title, content, and the cancel and confirm buttons (callback and text).

public class ConfirmPopupParameter
{
	public string title;
	public string content;
	public EventDelegate onCancel;
	public EventDelegate onConfirm;
	public string cancelText;
	public string confirmText;

	public ConfirmPopupParameter(string title, string content, EventDelegate onCancel, EventDelegate onConfirm, string cancelText = null, string confirmText = null)
	{
		this.title = title;
		this.content = content;
		this.onCancel = onCancel;
		this.onConfirm = onConfirm;
		this.cancelText = cancelText;
		this.confirmText = confirmText;
	}
}
