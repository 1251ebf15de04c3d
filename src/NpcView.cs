// The portrait of a story NPC in the dialog popup: which NPC it draws (its sprite sits on the same object).
using UnityEngine;

public class NpcView : MonoBehaviour
{
	public TutorialNpc npc;
}
