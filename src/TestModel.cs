// The reply to the test command: its text.
public class TestModel : BaseRecModel
{
    public string content;
}
