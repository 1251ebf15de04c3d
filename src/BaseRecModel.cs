// The base of the models a server reply is read into (by field name, from the reply's JSON).
public class BaseRecModel
{
}
