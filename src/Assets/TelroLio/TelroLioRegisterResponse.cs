namespace Assets.TelroLio
{
    // The account service's register answer: success is 0 when the account was made, else a
    // TelroLioStatusCode; messages are the service's error texts.
    public class TelroLioRegisterResponse
    {
        public int success;
        public string[] messages;
    }
}
