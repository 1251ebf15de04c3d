/// <summary>
/// How the Android back button is handled: none, back or close.
/// </summary>
public enum MethodClickAndroidBack
{
    None,
    Back,
    Close
}
