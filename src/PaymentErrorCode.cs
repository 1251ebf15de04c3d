/// <summary>
/// Purchase outcomes: OK at 0, then network, duplicate, failure, cancel, payload and pending cases.
/// </summary>
public enum PaymentErrorCode
{
    OK,
    PurchaseNetworkError,
    PurchaseDuplicateTransactionId,
    PurchaseFailedEvent,
    PurchaseCancelledEvent,
    PurchaseErrorPayload,
    PurchasePending
}
