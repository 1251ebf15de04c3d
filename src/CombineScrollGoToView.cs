/*
 * Builds one row describing where an item can be obtained. Show looks up the place config by ID
 * and sets the label text according to the place key. It then wires the go-to button and shows or
 * hides it by availability. Dungeon places get a colored title built from difficulty, map and
 * stage names. Shop-draw, arena, secret and crusade shops use the caller's placeName, which may be
 * null.
 */
using UnityEngine;
using rot.config;
using drataTo.Utils.Core;
using rot.main.telvodexager;

	public class CombineScrollGoToView : MonoBehaviour {

		/// <summary>
		/// NGUI color markup: the first and second arguments each sit inside their own color tag,
		/// and the third follows in the label's default color.
		/// </summary>
		private const string TITTLE = "[54cc0b]{0}[-][d69b29] {1} [-]{2}";
		public UILabel label;
		public GoToButton button;
		public void Show(int takenPlaceID, string placeName = null, bool isAvailable = true){
			NGUITools.SetActive(gameObject, true);
			
			TakenPlaceConfig config = Service.Get<ConfigManager>().GetTakenPlaceConfig();
			TakenPlaceInfo takenPlace = config.GetTakenPlaceInfo(takenPlaceID);
			// Kept for IsAvailable; the button below is shown or hidden by the same flag.
			isAvialable = isAvailable;
			switch(takenPlace.GetKey()){
			case TakenPlaceKey.DUNGEON:
				DungeonText(takenPlace);
				break;
			case TakenPlaceKey.HERO_ITEM:
				label.text = "HeroAndItem";
				break;
			case TakenPlaceKey.SHOP_DRAW:
				label.text = placeName;
				break;
			case TakenPlaceKey.TOWER_SHOP:
				label.text = "Buy in Shop Tower";
				break;
			case TakenPlaceKey.ARENA_SHOP:
				label.text = placeName;
				break;
			case TakenPlaceKey.SECRET_SHOP:
				label.text = placeName;
				break;
			case TakenPlaceKey.CRUSADE_SHOP:
				label.text = placeName;
				break;
			// Keys not listed here leave the label's previous text in place.
			default:
				break;
			}

			button.Setup(takenPlaceID);
			button.gameObject.SetActive(isAvailable);
		}

		private void DungeonText(TakenPlaceInfo info){
			// With value1 zero the method returns early, so the label keeps whatever text it had
			// before.
			if(info.value1 == 0)
			{
				return;
			}
			DungeonConfig config = Service.Get<ConfigManager>().GetDungeonConfig();
			DungeonInfo dungeon = config.GetDungeon(info.value1);
			DifficultInfo difficult = config.GetDifficult(dungeon.difficult);
			MapInfo map = config.GetMap(dungeon.mapID);
			
			string difficultName = "[" + Utils.GetDifficultNameFromConfigName(difficult.name) + "]";
			string mapName = Utils.GetMapName(map.id);
			string stageName = Utils.GetStageName(dungeon.id);
			
			label.text = string.Format(TITTLE, difficultName, mapName, stageName);

		}


		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		private bool isAvialable;
		public bool IsAvailable(){
			return isAvialable;
		}
	}
