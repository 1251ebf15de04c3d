// The inventory mode the player is in; NONE is the default.
public enum ViewState
{
    NONE,
    MULTI_SELL
}
