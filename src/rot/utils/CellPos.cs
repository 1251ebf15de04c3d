namespace rot.utils
{
    // A cell of a map's grid; world positions round to the nearest cell.
    public class CellPos
    {
        public int X;
        public int Z;

        public CellPos(int x, int z)
        {
            X = x;
            Z = z;
        }

        public CellPos(float x, float z) : this((int)System.Math.Round(x), (int)System.Math.Round(z))
        {
        }
    }
}
