namespace Assets.TelroLio
{
    // The account service's register outcome; a failure's name is the localization key the
    // register popup shows when the service sends no message.
    public enum TelroLioStatusCode
    {
        SUCCESS = 0,
        REGISTER_FAIL = 1
    }
}
