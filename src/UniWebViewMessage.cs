using UnityEngine;
using System.Collections.Generic;

public struct UniWebViewMessage
{
	public string rawMessage { get; private set;	}
	public string scheme { get; private set; }
	public string path { get; private set; }
	public Dictionary<string, string> args { get; private set; }

	public UniWebViewMessage(string rawMessage) : this()
	{
		this.rawMessage = rawMessage;

		// A message with no "://" gives one part, so only rawMessage is set; scheme, path and args
		// stay null and an error is logged.
		string[] scheme = rawMessage.Split(new string[]{"://"}, System.StringSplitOptions.None);
		if (scheme.Length >= 2)
		{
			this.scheme = scheme[0];
			
			string concat = string.Empty;
			for (int i = 1; i < scheme.Length; ++i)
			{
				concat += scheme[i];
			}
			
			string[] info = concat.Split(new char[]{'?'});
			// The path is the text before the first '?', with trailing slashes trimmed:
			// "open/page/?x=1" gives "open/page".
			this.path = info[0].TrimEnd(new char[]{'/'});
			this.args = new Dictionary<string, string>();
			if (info.Length > 1)
			{
				foreach (string arg in info[1].Split(new char[]{'&'})) 
				{
					// A pair without '=' is dropped; only the text between the first and second
					// '=' is kept, so "k=a=b" stores "a", and a repeated key keeps its last value.
					string[] pairs = arg.Split(new char[]{'='});
					if (pairs.Length > 1)
					{
						this.args[pairs[0]] = WWW.UnEscapeURL(pairs[1]);							
					}
				}
			}
		}
		else
		{
			UnityEngine.Debug.LogError("Bad url scheme. Can not be parsed to UniWebViewMessage: " + rawMessage);
		}
	}
}
