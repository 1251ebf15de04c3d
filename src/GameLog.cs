// The game's log: plain messages, packets and API statuses, written through DLog.
using System;
using System.Text.Json;
using UnityEngine;
using rot.net.model.recv;

public static class GameLog
{
	static readonly JsonSerializerOptions dumpOptions = new JsonSerializerOptions { IncludeFields = true };

	// A call passing false is switched off at its call site.
	public static void Log(string message, bool show = true)
	{
		if (show) DLog.Log(message);
	}

	public static void Log(string message, object data)
	{
		DLog.Log(message + " " + Dump(data));
	}

	public static void LogError(string message)
	{
		DLog.LogError(message);
	}

	public static void NetworkPacketLog(string name, object packet)
	{
		DLog.Log("[packet] " + name + " " + Dump(packet));
	}

	public static void NetworkApiStatusLog(RecNotifyApiStatus status)
	{
		DLog.Log("[api status] " + Dump(status));
	}

	// Sfs2X objects print themselves as JSON; other objects are serialized with their fields.
	static string Dump(object data)
	{
		if (data == null || data is Sfs2X.Entities.Data.ISFSObject || data is string) return "" + data;
		try { return JsonSerializer.Serialize(data, data.GetType(), dumpOptions); }
		catch (Exception) { return data.ToString(); }
	}
}
