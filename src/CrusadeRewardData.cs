// A crusade treasure reward, written "Type:value[:configId]", and how many of it.
public class CrusadeRewardData
{
    public string reward;
    public int quantity;

    public CrusadeRewardData(string reward, int quantity)
    {
        this.reward = reward;
        this.quantity = quantity;
    }

    public bool Equal(CrusadeRewardData other)
    {
        return other != null && other.reward == reward;
    }
}
