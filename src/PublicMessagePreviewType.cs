/// <summary>
/// Public message preview modes: off, on, or on and closable.
/// </summary>
public enum PublicMessagePreviewType
{
    DISABLE, ENABLE, ENABLE_CAN_CLOSE
}
