/// <summary>
/// Topics a feedback question can fall under: AddMoney, account, game or black screen.
/// </summary>
public enum FeedBackQuestionEnum
{
    AddMoney,
    Account,
    Game,
    BlackScreen,
}
