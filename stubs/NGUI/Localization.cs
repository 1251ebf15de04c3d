// Stand-in for the NGUI widget kit: Localization, the key-to-text table read from a CSV
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Localization
{
    // First row: KEY and the language names; then one row a key with its text in each language.
    static readonly Dictionary<string, string[]> mDictionary = new Dictionary<string, string[]>();
    static string[] mLanguages = new string[0];
    static int mIndex;

    // The chosen language is kept under "Language" in PlayerPrefs.
    public static string language
    {
        get { return mIndex < mLanguages.Length ? mLanguages[mIndex] : PlayerPrefs.GetString("Language", "English"); }
        set
        {
            int i = Array.IndexOf(mLanguages, value);
            if (i < 0) return;
            mIndex = i;
            PlayerPrefs.SetString("Language", value);
        }
    }

    public static bool LoadCSV(TextAsset asset, bool merge = false) { return asset != null && LoadCSV(asset.bytes, merge); }

    public static bool LoadCSV(byte[] bytes, bool merge = false)
    {
        if (bytes == null) return false;
        List<List<string>> rows = ReadCSV(Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF'));
        if (rows.Count == 0 || rows[0].Count < 2) return false;
        if (!merge) mDictionary.Clear();
        mLanguages = rows[0].GetRange(1, rows[0].Count - 1).ToArray();
        mIndex = Math.Max(0, Array.IndexOf(mLanguages, PlayerPrefs.GetString("Language", mLanguages[0])));
        for (int r = 1; r < rows.Count; r++)
        {
            List<string> row = rows[r];
            if (row.Count < 2 || row[0].Length == 0) continue;
            var texts = new string[mLanguages.Length];
            for (int i = 0; i < texts.Length; i++) texts[i] = i + 1 < row.Count ? row[i + 1].Replace("\\n", "\n") : "";
            mDictionary[row[0]] = texts;
        }
        return true;
    }

    // The text for key in the current language; the key itself where the table has none.
    public static string Get(string key)
    {
        if (key != null && mDictionary.TryGetValue(key, out string[] texts) && mIndex < texts.Length && texts[mIndex].Length > 0)
            return texts[mIndex];
        return key;
    }

    // Comma-separated fields; a quoted field may hold commas, line breaks and doubled quotes.
    static List<List<string>> ReadCSV(string text)
    {
        var rows = new List<List<string>>();
        var row = new List<string>();
        var field = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (quoted)
            {
                if (c != '"') field.Append(c);
                else if (i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                else quoted = false;
            }
            else if (c == '"') quoted = true;
            else if (c == ',') { row.Add(field.ToString()); field.Clear(); }
            else if (c == '\n' || c == '\r')
            {
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                row.Add(field.ToString()); field.Clear();
                if (row.Count > 1 || row[0].Length > 0) rows.Add(row);
                row = new List<string>();
            }
            else field.Append(c);
        }
        row.Add(field.ToString());
        if (row.Count > 1 || row[0].Length > 0) rows.Add(row);
        return rows;
    }
}
