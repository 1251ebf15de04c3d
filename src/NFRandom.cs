// The battle's seeded random numbers: the same seed gives the same draws, so a battle the server seeds plays the same on both sides.
public class NFRandom
{
	uint state;

	public NFRandom(int seed)
	{
		state = ((uint)seed * 2654435761u) ^ 0x9E3779B9u;
		if (state == 0) state = 1;
	}

	// xorshift32
	uint Next()
	{
		state ^= state << 13;
		state ^= state >> 17;
		state ^= state << 5;
		return state;
	}

	// From min up to but not including max, as UnityEngine.Random.Range does for ints.
	public int Range(int min, int max)
	{
		if (max <= min) return min;
		return min + (int)(Next() % (uint)(max - min));
	}

	public float RangeFloat(float min, float max)
	{
		return min + (max - min) * (Next() / 4294967296f);
	}
}
