namespace rot.net.model
{
    // How far the player is through the tutorial.
    public class TutorialData
    {
        public int step;
        public int selectedLeader;
    }
}
