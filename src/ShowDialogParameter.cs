/*
 * Carries what StoryLineDialogPopup.Show needs for one dialog line: speaker, texts, which side the
 * NPC stands on, and the callbacks.
 */
using rot.main.story;

public class ShowDialogParameter
{
	public TutorialNpc npc;

	public string name = "Empty";

	public string content = "Empty";

	public NpcAnchor anchor;

	public EventDelegate onComplete;

    public EventDelegate onSkip;

	public bool disableWhenComplete;

    public ShowDialogParameter(string nameLocalize, string contentLocalize)
    {
        name = nameLocalize;
        content = contentLocalize;
    }
}
