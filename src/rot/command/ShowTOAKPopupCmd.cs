// Opens the two-of-a-kind popup.
namespace rot.command
{
    public class ShowTOAKPopupCmd : BaseShowPopupCmd
    {
        public override void Execute()
        {
            // The popup comes from the base class's GetInstance and is shown with no arguments,
            // unlike the gift popups that take injected data.
            TwoOfAKindPopup popup = GetInstance<TwoOfAKindPopup>();
            popup.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/TwoOfAKindPopup";
        }

        /// <summary>
        /// Returns an empty string, as every popup command here does but the mine-record one.
        /// </summary>
        protected override string GetInjectName()
        {
            return string.Empty;
        }
    }
}
