/*
 * Builds the map grid for a battle and writes it back to the Artemis blackboard under "MapData".
 * The map comes from the current dungeon scene's terrain when DungeonData has a current scene, and
 * otherwise from the map name already on the blackboard. Loading sizes the board from the map
 * JSON, places object cells, overlays obstacle cells and then orders each wave's enemy spawn
 * points by cell index.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.utils;

namespace rot.command {
	
	public class LoadMapCmd : Command {
		
		/// <summary>
		/// Shared by all helpers during one Execute. It is taken from the blackboard, and a new
		/// MapData is created only when the blackboard had none.
		/// </summary>
		private MapData mapData;
		
		public LoadMapCmd() {
			
		}
		
		public override void Execute() {
			mapData = Artemis.System.EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			
			DungeonData dungeonData = Service.Get<DungeonData>();
			// A null DungeonData or a negative scene index falls back to the map name stored on
			// the blackboard.
			if (dungeonData == null || dungeonData.CurrentScenes < 0) {
				GetSceneDataByID(mapData.mapName);
			}
			else {
				GetSceneData(dungeonData.scenes[dungeonData.CurrentScenes]);
			}
			
			// Writing back makes a MapData created in InitMapData reachable from the blackboard.
			Artemis.System.EntitySystem.BlackBoard.SetEntry<MapData>("MapData", mapData);
		}

		private void GetSceneData(SceneInfo sceneInfo) {
			GetSceneDataByID(sceneInfo.terrainID);
			GetCameraConfig(sceneInfo.camID);
		}
		
		/// <summary>
		/// Reads the map JSON (one the map editor saved, else the one in Resources), fills the board
		/// from its objects and then its obstacles, then sorts the spawn points.
		/// </summary>
		private void GetSceneDataByID(string mapID) {
			string saved = System.IO.Path.Combine(Application.persistentDataPath, "Config/Maps/" + mapID + ".txt");
			string mapText = System.IO.File.Exists(saved) ? System.IO.File.ReadAllText(saved) : (Resources.Load("Config/Maps/" + mapID) as TextAsset).text;
			JSONObject mapJSONObject = new JSONObject(mapText, -2, false, false);
			
			InitMapData(mapJSONObject);
        	
			mapData.mapName = mapID;
			
			List<JSONObject> cellJSON = mapJSONObject["objects"].list;
			for (int i = 0; i < cellJSON.Count; i++) {
				MapCellData mapCellData = GetCellData(cellJSON[i]);
        		SetObjectCell(mapCellData);
			}

			// Obstacles are placed after object cells, so an obstacle at the same position
			// overwrites the object cell there.
			List<JSONObject> obstacleJSON = mapJSONObject["obstacles"].list;
			for (int i = 0; i < obstacleJSON.Count; i++) {
				SetObstacleCell(obstacleJSON[i]);
			}
			
			// Runs after every cell is on the board, because the comparer reads each spawn
			// position's board cell.
			SortEnemySpawnPoints();
		}
		
		private void InitMapData(JSONObject mapJson) {
			if (mapData == null) {
				mapData = new MapData();
			}
			
			// lengthx and lengthz are truncated to ints, while offsetx and offsetz keep their
			// fractions.
			mapData.Initialization((int)mapJson["lengthx"].f, (int)mapJson["lengthz"].f, mapJson["offsetx"].f, mapJson["offsetz"].f);
        	
			if (mapJson.HasField("herospawnposition")) {
				mapData.heroSpawnPos = GetCellPosByWorldViewPos(mapJson["herospawnposition"]);
			}
        	
			// SetDestination changes the board cell at the destination, so it must run after
			// Initialization has built the board.
			if (mapJson.HasField("herodestination")) {
				mapData.heroDestination = GetCellPosByWorldViewPos(mapJson["herodestination"]);
				SetDestination();
			}
        	
			if (mapJson.HasField("portalposition")) {
				mapData.portalPos = GetCellPosByWorldViewPos(mapJson["portalposition"]);
			}
			
			mapData.mapModelAddress = mapJson["model_address"].str;
		}
		
		private MapCellData GetCellData(JSONObject cellJson) {
			MapCellData mcd = new MapCellData(GetCellPosByWorldViewPos(cellJson["pos"]));
        	// Missing rot, trigger, wave or order fields default to 0. Type and trigger names are
        	// upper-cased before matching the enums, and an unknown name makes Enum.Parse throw.
        	mcd.SetCellAngle(cellJson.HasField("rot") ? (int)cellJson["rot"].f : 0);
			
			mcd.SetCellType((MapCellType)Enum.Parse(typeof(MapCellType), cellJson["type"].str.ToUpper()));
			
			mcd.SetTrigger(
				cellJson.HasField("trigger") ? (CellTriggerType)Enum.Parse(typeof(CellTriggerType), cellJson["trigger"].str.ToUpper()) : 0,
				cellJson.HasField("wave") ? (int)cellJson["wave"].f : 0,
				cellJson.HasField("order") ? (int)cellJson["order"].f : 0
				);
			
			return mcd;
		}
		
		private void SetObjectCell(MapCellData cell) {
			// Every trigger cell is listed under its wave in triggerPositions. A trigger of type
			// ENEMYSPAWN also ensures that wave has a spawn list, but adds no position to it.
			if (cell.Type == MapCellType.TRIGGER) {
				if (cell.TriggerType == CellTriggerType.ENEMYSPAWN &&
					!mapData.enemySpawnPositions.ContainsKey(cell.TriggerWave)) {
					mapData.enemySpawnPositions.Add(cell.TriggerWave, new List<CellPos>());
				}

				if (!mapData.triggerPositions.ContainsKey(cell.TriggerWave)) {
					mapData.triggerPositions.Add(cell.TriggerWave, new List<CellPos>());
				}
				mapData.triggerPositions[cell.TriggerWave].Add(new CellPos(cell.X, cell.Z));
				
			}
				
			// Cells of type ENEMYSPAWN add their own position to their wave's spawn list.
			if (cell.Type == MapCellType.ENEMYSPAWN) {
				if (!mapData.enemySpawnPositions.ContainsKey(cell.TriggerWave)) {
					mapData.enemySpawnPositions.Add(cell.TriggerWave, new List<CellPos>());
				}
				mapData.enemySpawnPositions[cell.TriggerWave].Add(new CellPos(cell.X, cell.Z));
			}
			// Every object cell is stored on the board, whatever its type.
			mapData.mapBoard[cell.X, cell.Z] = cell;
		}
		
		private void SetObstacleCell(JSONObject obstacleJSON) {
			// Each obstacle is one flat index, where x = index / lengthZ and z = index % lengthZ.
			// For example, index 23 with lengthZ 10 gives cell (2, 3).
			MapCellData obstacleCell = new MapCellData((int)obstacleJSON.f / mapData.lengthZ, (int)obstacleJSON.f % mapData.lengthZ);
			obstacleCell.SetCellType(MapCellType.OBSTACLE);
			obstacleCell.SetTrigger(CellTriggerType.NONE, 0, 0);
			mapData.mapBoard[obstacleCell.X, obstacleCell.Z] = obstacleCell;
		}
		
		private void SetDestination() {
			mapData.GetCell(mapData.heroDestination).SetTrigger(CellTriggerType.DESTINATION, 0, 0);
		}
		
		private void GetCameraConfig(int camConfigID) {
			
		}
		
		private CellPos GetCellPosByWorldViewPos(JSONObject posJSON) {
			// Adds the map offsets to the JSON x and z. For example, x 1.5 with offsetX 2 passes
			// 3.5 to CellPos.
			return new CellPos(posJSON["x"].f + mapData.offsetX, posJSON["z"].f + mapData.offsetZ);
		} 
		
		private void SortEnemySpawnPoints() {
			// The keys are copied into a list so the dictionary's values can be replaced inside
			// the loop.
			List<int> waveOrder = new List<int>(mapData.enemySpawnPositions.Keys);
			for (int i = 0; i < waveOrder.Count; i++) {
				List<CellPos> cellPosList = mapData.enemySpawnPositions[waveOrder[i]];
				// Empty lists are skipped, such as a wave that has only ENEMYSPAWN trigger cells.
				if (cellPosList.Count == 0) {
					continue;
				}
				cellPosList.Sort(CompareCellPosOrder);
				mapData.enemySpawnPositions[waveOrder[i]] = cellPosList;
			}
		}
		
		/// <summary>
		/// Orders two positions by the CellIndex of their board cells, in ascending order.
		/// </summary>
		private int CompareCellPosOrder(CellPos firstPos, CellPos secondPos) {
			MapCellData firstCell = mapData.GetCell(firstPos);
			MapCellData secondCell = mapData.GetCell(secondPos);
			
			return firstCell.CellIndex.CompareTo(secondCell.CellIndex);
		}
	}
}
