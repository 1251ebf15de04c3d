/*
 * Grid model of a battle map. MapData owns a lengthX by lengthZ array of MapCellData, each cell
 * holding height, angle, type and trigger data, plus spawn, destination, portal and trigger
 * positions. Initialization builds the grid and empties the position tables, and Reset clears the
 * cells without rebuilding them. Height and obstacle queries clamp coordinates into the grid,
 * while the plain getters index it directly and throw outside it.
 */
namespace rot.main.telvodexager {
    using rot.utils;
    using UnityEngine;

    public class MapCellData {
        public int X {
            get;
            private set;
        }
        
        public int Z {
            get;
            private set;
        }

        public int AngleY {
            get; private set;
        }
        public float Height {
            get;
            private set;
        }

        public MapCellType Type {
            get;
            private set;
        }

        public CellTriggerType TriggerType {
            get;
            private set;
        }

        public int TriggerWave {
            get;
            private set;
        }

        public int CellIndex {
            get;
            private set;
        }

        /// <summary>
        /// Only the position is set; the other properties keep their defaults, e.g. NONE-like zero
        /// values.
        /// </summary>
        public MapCellData(int x, int z) {
            X = x;
            Z = z;
        }

        public MapCellData(CellPos pos) {
            X = pos.X;
            Z = pos.Z;
            Height = 0;
        }

        public MapCellData(MapCellData data) {
            X = data.X;
            Z = data.Z;
            Height = data.Height;
            Type = data.Type;
            TriggerType = data.TriggerType;
            TriggerWave = data.TriggerWave;
            CellIndex = data.CellIndex;
        }

        public void Reset() {
            Height = 0;
            Type = MapCellType.NONE;
            TriggerType = CellTriggerType.NONE;
            TriggerWave = 0;
            CellIndex = 0;
            AngleY = 0;
        }

        public void SetCellPos(int x, int z) {
            X = x;
            Z = z;
        }
    
        /// <summary>
        /// Adds to the current height, so repeated calls accumulate.
        /// </summary>
        public void AddCellHeight(float amount) {
            Height += amount;
        }

        public void SetCellHeight(float height) {
            Height = height;
        }

        public void SetCellAngle(int angleY) {
            AngleY = angleY;
        }

        public void SetCellType(MapCellType cellType) {
            Type = cellType;
        }

        /// <summary>
        /// Cell index and wave default to 0 when only a trigger type is given.
        /// </summary>
        public void SetTrigger(CellTriggerType triggerType, int triggerWave = 0, int cellIndex = 0) {
            TriggerType = triggerType;
            TriggerWave = triggerWave;
            CellIndex = cellIndex;
        }
    }

    public class MapData
    {
        /// <summary>
        /// Leaves mapBoard and the position tables null until Initialization runs.
        /// </summary>
        public MapData() { }
        public MapData(int lengthX, int lengthZ, float offsetX = 0, float offsetZ = 0)
        {
            Initialization(lengthX, lengthZ, offsetX, offsetZ);
            
        }

        public ActionType CurrentAction
        {
            get; set;
        }

        public void Initialization(int lengthX, int lengthZ, float offsetX, float offsetZ) {
            this.lengthX = lengthX;
            this.lengthZ = lengthZ;
            this.offsetX = offsetX;
            this.offsetZ = offsetZ;
            this.CurrentAction = ActionType.NONE;
            // Each cell is created with its own array indices as X and Z.
            mapBoard = new MapCellData[lengthX, lengthZ];
            for (int i = 0; i < lengthX; i++) {
                for (int j = 0; j < lengthZ; j++) {
                    mapBoard[i, j] = new MapCellData(i, j);
                }
            }
            
            this.heroSpawnPos = null;
            this.heroDestination = null;
            this.portalPos = null;
            this.enemySpawnPositions = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<CellPos>>();
            this.triggerPositions = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<CellPos>>();
        }

        public string mapName;
        public string mapModelAddress;
        public int lengthX;
        public int lengthZ;
        public float offsetX;
        public float offsetZ;
        public CellPos heroSpawnPos;
        public CellPos heroDestination;
        public CellPos portalPos;
        public MapCellData[,] mapBoard;
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<CellPos>> enemySpawnPositions;
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<CellPos>> triggerPositions;

        /// <summary>
        /// Out-of-range coordinates are clamped to the nearest edge, e.g. with lengthX 10, x 12
        /// reads column 9 and x -3 reads column 0.
        /// </summary>
        public float Height(int x, int z) {
            if (x >= lengthX) {
                x = lengthX - 1;
            }
            if (x < 0) {
                x = 0;
            }
            if (z >= lengthZ) {
                z = lengthZ - 1;
            }
            if (z < 0) {
                z = 0;
            }
            return mapBoard[x, z].Height;
        }

        /// <summary>
        /// Converts float coordinates with Tools.CellRound, then clamps as above.
        /// </summary>
        public float Height(float x, float z) {
            return Height(Tools.CellRound(x), Tools.CellRound(z));
        }

        public float Height(CellPos c) {
            return Height(c.X, c.Z);
        }

        public float HeightByCell(CellPos c) {
            return Height(c.X, c.Z);
        }

        public bool IsObstacle(int x, int z) {
            if (x >= lengthX) {
                x = lengthX - 1;
            }
            if (x < 0) {
                x = 0;
            }
            if (z >= lengthZ) {
                z = lengthZ - 1;
            }
            if (z < 0) {
                z = 0;
            }
            return mapBoard[x, z].Type == MapCellType.OBSTACLE;
        }

        public bool IsObstacleByCell(CellPos c) {
            return IsObstacle(c.X, c.Z);
        }

        /// <summary>
        /// Clears every cell and enemySpawnPositions. The other position fields and
        /// triggerPositions keep their values.
        /// </summary>
        public void Reset() {
            for (int i = 0; i < lengthX; i++) {
                for (int j = 0; j < lengthZ; j++) {
                    mapBoard[i, j].Reset();
                }
            }
            enemySpawnPositions.Clear();
        }

        /// <summary>
        /// No clamping is done, so a position outside the grid throws.
        /// </summary>
        public MapCellData GetCell(CellPos pos) {
            return mapBoard[pos.X, pos.Z];
        }

        public MapCellData GetCellByXZ(int x, int z) {
            return mapBoard[x, z];
        }

        public MapCellType GetTypeByXZ(int x, int z) {
            return mapBoard[x, z].Type;
        }

        /// <summary>
        /// Any exception, such as an index outside the grid, is reported as an obstacle.
        /// </summary>
        public MapCellType GetTypeByCell(CellPos c) {
            try {
                return GetTypeByXZ(c.X, c.Z);
            } catch (System.Exception) {
                return MapCellType.OBSTACLE;
            }
        }

        public CellTriggerType GetTriggerByCell(CellPos pos) {
            return GetTriggerByXZ(pos.X, pos.Z);
        }

        public CellTriggerType GetTriggerByXZ(int x, int z) {
            return mapBoard[x, z].TriggerType;
        }

        public int GetWaveByXZ(int x, int z) {
            return mapBoard[x, z].TriggerWave;
        }

        public int GetIndex(CellPos pos) {
            return mapBoard[pos.X, pos.Z].CellIndex;
        }

        public int GetIndexByXZ(int x, int z) {
            return mapBoard[x, z].CellIndex;
        }

        /// <summary>
        /// Each cell step is 0.5 world units, shifted by the offsets, e.g. X 4 with offsetX 1 gives
        /// world x 1.0; y is always 0.
        /// </summary>
        public Vector3 GetWorldViewPos(CellPos pos) {
            return new Vector3((pos.X * 0.5f) - offsetX, 0, (pos.Z * 0.5f) - offsetZ);
        }

        public Vector3 GetWorldViewPosByXZ(int x, int z) {
            return new Vector3((x * 0.5f) - offsetX, 0, (z * 0.5f) - offsetZ);
        }

        /// <summary>
        /// IsObstacleByCell clamps, so it does not throw for an outside cell. The bounds checks are
        /// what reject such cells.
        /// </summary>
        public bool CellCanSpawn(CellPos pos) {
            bool isIn_X = (pos.X >= 0) && (pos.X < lengthX);
            bool isIn_Z = (pos.Z >= 0) && (pos.Z < lengthZ);
            bool isNotObstacle = this.IsObstacleByCell(pos) == false;
            return isIn_X && isIn_Z && isNotObstacle;
        }
    }
}
