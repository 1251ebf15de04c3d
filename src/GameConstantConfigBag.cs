// The app config the server hands out: the start-up constants and the third-party keys.
public class GameConstantConfigBag
{
    public GameInitConfig constant;
    public GameThirdPartyConfig thirdParty;
}
