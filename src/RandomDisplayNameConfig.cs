// The "RandomDisplayNameConfig" table, kept as the raw JSON it was read from.
public class RandomDisplayNameConfig
{
    private string json;

    public void SaveJson(string text)
    {
        json = text;
    }
}
