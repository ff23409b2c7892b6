// Stands in for the community helper that keeps arrays in PlayerPrefs: each string is saved behind its length.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
    public static string[] GetStringArray(string key)
    {
        string saved = PlayerPrefs.GetString(key);
        List<string> values = new List<string>();
        for (int start = 0; start < saved.Length;)
        {
            int colon = saved.IndexOf(':', start);
            int length = int.Parse(saved.Substring(start, colon - start));
            values.Add(saved.Substring(colon + 1, length));
            start = colon + 1 + length;
        }
        return values.ToArray();
    }

    public static void SetStringArray(string key, string[] values)
    {
        PlayerPrefs.SetString(key, string.Concat(values.Select(value => value.Length + ":" + value)));
    }
}
