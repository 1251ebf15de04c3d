// Starts a store purchase of the product; where it started goes along as the payload.
using rot.command;
using strange.extensions.command.impl;

public class BuyIAPCmd : Command
{
    [Inject]
    public BuyIAPParameter parameter { get; set; }

    [Inject]
    public IPaymentService paymentService { get; set; }

    public override void Execute()
    {
        paymentService.BuyItem(parameter.sku, parameter.source.ToString());
    }
}
