/// <summary>
/// Contract for a purchase backend: setup and config hooks, buying by item id with a payload,
/// transaction checks and access to its PaymentModel.
/// </summary>
public interface IPaymentService
{
    void BuyItem(string itemId, string payload);
    void OnInit();
    void OnConfigReady();
    bool IsProductsAlready();
    bool IsInterruptedTransaction(string transactionId);
    void OnProductListReceived(EventDelegate eventDelegate);
    void OnUserVariablesUpdated();
    PaymentModel GetPaymentModel();
}
