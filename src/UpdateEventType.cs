// Observer events that are not resources; numbered after UpdateType so the two never collide.
public enum UpdateEventType
{
    MERCHANT_CHANGE = 1000
}
