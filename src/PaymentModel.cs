// What the payment service knows of the store: whether its product list has arrived, the
// transactions it reports as interrupted, and the purchases asked for.
using System.Collections.Generic;

public class PaymentModel
{
    public bool productsReady;
    public readonly List<string> interruptedTransactions = new List<string>();
    public readonly List<string> requestedItems = new List<string>();
    public readonly List<EventDelegate> productListListeners = new List<EventDelegate>();
}
