// The hero book's manager; the book screens that would read it are not in this code base, so it only registers itself.
using drataTo.Utils.Core;

public class BookTelvoDexger
{
	public BookTelvoDexger()
	{
		Service.Set(this);
	}
}
