// The third-party part of the app config; nothing in this code base reads its entries.
public class GameThirdPartyConfig
{
}
