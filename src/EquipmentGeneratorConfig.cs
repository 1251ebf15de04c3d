// The "EquipmentGeneratorConfig" table, kept as the raw JSON it was read from.
public class EquipmentGeneratorConfig
{
    private string json;

    public void SaveJson(string text)
    {
        json = text;
    }
}
