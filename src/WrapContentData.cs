// An entry of a list a SimpleWrapContent shows, one row view each.
public class WrapContentData
{
}
