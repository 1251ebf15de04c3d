// The game's clock: UTC for timestamps, the local zone for what the player reads.
using System;

public static class RotTime
{
	public static DateTime GetCurrentTime()
	{
		return DateTime.UtcNow;
	}

	public static long GetCurrentTimeInSeconds()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}

	public static DateTime GetCurrentTimeWithTimeZone()
	{
		return DateTime.Now;
	}

	// Monday is 0 and Sunday 6.
	public static int GetInt(DayOfWeek day)
	{
		return ((int)day + 6) % 7;
	}
}
