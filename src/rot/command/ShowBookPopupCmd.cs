/*
 * Shows the book popup through the popup base command, using the book prefab path and "BookPopup"
 * as the inject name.
 */
namespace rot.command
{
    public class ShowBookPopupCmd : BaseShowPopupCmd
    {
        public override void Execute()
        {
            var popup = GetInstance<BookPopup>();
            popup.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Book/BookPopup";
        }

        protected override string GetInjectName()
        {
            return "BookPopup";
        }
    }
}
