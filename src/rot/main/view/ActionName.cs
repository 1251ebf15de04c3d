namespace rot.main.view
{
    // The action a HUD announces when its character enters one (HUDView.NotifyEnterAction). No
    // caller in this code base names one, so it has no members.
    public enum ActionName
    {
    }
}
