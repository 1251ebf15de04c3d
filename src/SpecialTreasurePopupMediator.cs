/// <summary>
/// Adds SpecialTreasurePopup.OnBuyPackSuccess as a listener of the buy-success signal on register.
/// It removes the listener on OnRemove and again from OnDestroy.
/// </summary>
public class SpecialTreasurePopupMediator : strange.extensions.mediation.impl.Mediator 
{
    [Inject]
    public SpecialTreasurePopup specialTreasurePopup { get; set; }

	[Inject]
	public rot.main.giftbox.OnBuySpecialTreasurePackSuccessSignal onBuySpecialTreasurePackSuccessSignal{ get; set; }

	public override void OnRegister ()
	{
		onBuySpecialTreasurePackSuccessSignal.AddListener (specialTreasurePopup.OnBuyPackSuccess);
	}

	public override void OnRemove ()
	{
		onBuySpecialTreasurePackSuccessSignal.RemoveListener (specialTreasurePopup.OnBuyPackSuccess);
	}

	private void OnDestroy()
	{
		OnRemove ();
	}
}
