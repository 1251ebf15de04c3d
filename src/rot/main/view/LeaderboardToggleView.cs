/*
 * Collapsible leaderboard section header. A click toggles the child table's visibility,
 * repositions it when shown, and repositions the parent table.
 */
using UnityEngine;

namespace rot.main.view
{
    public class LeaderBoardToggleView : MonoBehaviour
    {
        public UILabel lb_tittle;

        private UISprite sprite;

        public UITable parentUITable;

        public UITable thisUITable;
       
        private Transform[] childs;

        /// <summary>
        /// Tracks the intended state and starts open, so the first click hides thisUITable. It is
        /// flipped after each change, not read back from the object.
        /// </summary>
        public bool isOpen = true;
        void Awake()
        {
             sprite =GetComponent<UISprite>(); 
            childs = transform.GetComponentsInChildren<Transform>(true);
            UIEventListener.Get (gameObject).onClick += OnClickObj;
        }
        public void OpenOrClose()
        {
            thisUITable.gameObject.SetActive(!isOpen);
            if (thisUITable.gameObject.activeSelf)
            {
                thisUITable.Reposition();
            }
            // The parent repositions in both cases, so sections below it move up or make room.
            parentUITable.Reposition();

            isOpen = !isOpen;
        }
        private void OnClickObj(GameObject o)
        {
            OpenOrClose();
        }

    }
}
