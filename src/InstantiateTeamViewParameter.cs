// Parameter of InstantiateTeamViewSignal: where the team view goes, which team it shows and how.
using UnityEngine;

public class InstantiateTeamViewParameter
{
	public GameObject parent;
	public Purpose team;
	public TeamViewType type;
	public bool readOnly;

	public InstantiateTeamViewParameter(GameObject parent, Purpose team, TeamViewType type, bool readOnly)
	{
		this.parent = parent;
		this.team = team;
		this.type = type;
		this.readOnly = readOnly;
	}
}
