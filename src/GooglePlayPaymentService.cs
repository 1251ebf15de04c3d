// Stand-in for the Google Play billing service: no store is reached, so no product list arrives,
// no purchase completes and no transaction is reported interrupted unless a test sets its model.
public class GooglePlayPaymentService : IPaymentService
{
    readonly PaymentModel model = new PaymentModel();

    public void OnInit() { }

    public void OnConfigReady() { }

    public void OnUserVariablesUpdated() { }

    public bool IsProductsAlready() => model.productsReady;

    public bool IsInterruptedTransaction(string transactionId) => model.interruptedTransactions.Contains(transactionId);

    // Runs at once when the list is there; otherwise waits for a list that only a test can supply.
    public void OnProductListReceived(EventDelegate eventDelegate)
    {
        if (model.productsReady) eventDelegate.Execute();
        else model.productListListeners.Add(eventDelegate);
    }

    // The request is recorded; the purchase never completes.
    public void BuyItem(string itemId, string payload) => model.requestedItems.Add(itemId);

    public PaymentModel GetPaymentModel() => model;
}
