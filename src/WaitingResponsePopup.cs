using UnityEngine;

/// <summary>
/// Shown while the game waits for a reply. Only once the wait has lasted the given delay does its
/// cover block input (as BlockInputPopup does), so quick replies go unnoticed.
/// </summary>
public class WaitingResponsePopup : BasePopup
{
	public GameObject cover;

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.None;
	}

	public void Show(float delay)
	{
		NGUITools.SetActive(gameObject, true);
		NGUITools.SetActive(cover, false);
		CancelInvoke("Block");
		Invoke("Block", delay);
	}

	void Block()
	{
		NGUITools.SetActive(cover, true);
	}

	public override void Hide()
	{
		CancelInvoke("Block");
		base.Hide();
	}
}
