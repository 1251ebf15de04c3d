// Which part of the game runs: the main screens or the team editor.
namespace rot.main.gamestate
{
	public class GameStateMachine
	{
		public readonly string mainState = "MAIN";
		public readonly string teamEditorState = "TEAM_EDITOR";

		public string currentState;

		public void SetState(string state)
		{
			currentState = state;
		}
	}
}
