// Opens the secret shop.

public class ShowSecretShopPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		// No parameter is injected, so the secret shop opens with nothing passed from the caller.
		GetInstance<SecretShopPopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/SecretShopPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
