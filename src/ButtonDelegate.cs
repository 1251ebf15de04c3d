// A popup button: its title and what a click runs.

public class ButtonDelegate
{
	public string tittle;
	public EventDelegate onClickDelegate;

	public ButtonDelegate(string tittle, EventDelegate onClickDelegate)
	{
		this.tittle = tittle;
		this.onClickDelegate = onClickDelegate;
	}
}
