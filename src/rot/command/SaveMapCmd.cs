// Writes the blackboard's map in the form LoadMapCmd reads, to Config/Maps/<name>.txt in the program's data folder.
using System.Collections.Generic;
using System.IO;
using rot.main.telvodexager;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
	public class SaveMapCmd : Command
	{
		MapData mapData;

		public override void Execute()
		{
			mapData = Artemis.System.EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			var map = new Dictionary<string, object>();
			map["lengthx"] = mapData.lengthX;
			map["lengthz"] = mapData.lengthZ;
			map["offsetx"] = (double)mapData.offsetX;
			map["offsetz"] = (double)mapData.offsetZ;
			map["model_address"] = mapData.mapModelAddress ?? string.Empty;
			if (mapData.heroSpawnPos != null) map["herospawnposition"] = ViewPos(mapData.heroSpawnPos.X, mapData.heroSpawnPos.Z);
			if (mapData.heroDestination != null) map["herodestination"] = ViewPos(mapData.heroDestination.X, mapData.heroDestination.Z);
			if (mapData.portalPos != null) map["portalposition"] = ViewPos(mapData.portalPos.X, mapData.portalPos.Z);

			// Obstacles go as one index each (x * lengthZ + z); every other typed cell as an object.
			var objects = new List<object>();
			var obstacles = new List<object>();
			for (int x = 0; x < mapData.lengthX; x++)
			{
				for (int z = 0; z < mapData.lengthZ; z++)
				{
					MapCellData cell = mapData.mapBoard[x, z];
					if (cell.Type == MapCellType.OBSTACLE)
					{
						obstacles.Add(x * mapData.lengthZ + z);
					}
					else if (cell.Type != MapCellType.NONE)
					{
						var o = new Dictionary<string, object>();
						o["pos"] = ViewPos(x, z);
						o["rot"] = cell.AngleY;
						o["type"] = cell.Type.ToString();
						o["trigger"] = cell.TriggerType.ToString();
						o["wave"] = cell.TriggerWave;
						o["order"] = cell.CellIndex;
						objects.Add(o);
					}
				}
			}
			map["objects"] = objects;
			map["obstacles"] = obstacles;

			string path = Path.Combine(Application.persistentDataPath, "Config/Maps/" + mapData.mapName + ".txt");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, System.Text.Json.JsonSerializer.Serialize(map));
			DLog.Log("map saved: " + path);
		}

		// LoadMapCmd adds the map's offsets to a view position to find its cell; this takes them off.
		Dictionary<string, object> ViewPos(int x, int z)
		{
			var pos = new Dictionary<string, object>();
			pos["x"] = (double)(x - mapData.offsetX);
			pos["z"] = (double)(z - mapData.offsetZ);
			return pos;
		}
	}
}
