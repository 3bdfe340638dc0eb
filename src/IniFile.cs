using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Keys and values kept in a file under persistentDataPath/Archives/, one "key=value" a line.
/// Backslashes and line breaks in values are written as \\, \n and \r. A missing key reads as
/// the default given to get (get(key) gives null).
/// </summary>
public class IniFile
{
    Dictionary<string, string> values = new Dictionary<string, string>();

    public IniFile(string relPath)
    {
        string path = full_path(relPath);
        if (!File.Exists(path)) return;
        foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
        {
            int idx = line.IndexOf('=');
            if (idx < 0) continue;
            values[line.Substring(0, idx)] = unescape(line.Substring(idx + 1));
        }
    }

    static string full_path(string relPath)
    {
        return Application.persistentDataPath + "/Archives/" + relPath.TrimStart('/', '\\');
    }

    public string get(string key)
    {
        string v;
        // A missing key reads as an empty value.
        return values.TryGetValue(key, out v) ? v : "";
    }

    public string get(string key, string default_value)
    {
        string v;
        return values.TryGetValue(key, out v) ? v : default_value;
    }

    public int get(string key, int default_value)
    {
        int r;
        return int.TryParse(get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : default_value;
    }

    public bool get(string key, bool default_value)
    {
        bool r;
        return bool.TryParse(get(key), out r) ? r : default_value;
    }

    public double get(string key, double default_value)
    {
        double r;
        return double.TryParse(get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out r) ? r : default_value;
    }

    // Stored as "x,y,z"; a missing key gives Vector3.zero.
    public Vector3 getVector3(string key)
    {
        string v = get(key);
        if (v == null) return Vector3.zero;
        string[] parts = v.Split(',');
        if (parts.Length != 3) return Vector3.zero;
        float x, y, z;
        float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x);
        float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
        float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out z);
        return new Vector3(x, y, z);
    }

    public void set(string key, string value)
    {
        values[key] = value ?? "";
    }

    public void set(string key, int value)
    {
        values[key] = value.ToString(CultureInfo.InvariantCulture);
    }

    public void set(string key, bool value)
    {
        values[key] = value.ToString();
    }

    public void set(string key, double value)
    {
        values[key] = value.ToString("R", CultureInfo.InvariantCulture);
    }

    // format is the number format of each part; "" keeps the exact value.
    public void set(string key, Vector3 value, string format)
    {
        if (string.IsNullOrEmpty(format)) format = "R";
        values[key] = value.x.ToString(format, CultureInfo.InvariantCulture) + ","
            + value.y.ToString(format, CultureInfo.InvariantCulture) + ","
            + value.z.ToString(format, CultureInfo.InvariantCulture);
    }

    public void clear()
    {
        values.Clear();
    }

    // Every caller passes false or nothing for the flag; the whole file is written either way.
    public void save(string relPath, bool flag = false)
    {
        string path = full_path(relPath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<string, string> kv in values)
        {
            sb.Append(kv.Key).Append('=').Append(escape(kv.Value)).Append('\n');
        }
        File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
    }

    static string escape(string s)
    {
        return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r");
    }

    static string unescape(string s)
    {
        if (s.IndexOf('\\') < 0) return s;
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < s.Length; i++)
        {
            if (s[i] == '\\' && i + 1 < s.Length)
            {
                i++;
                sb.Append(s[i] == 'n' ? '\n' : s[i] == 'r' ? '\r' : s[i]);
            }
            else
            {
                sb.Append(s[i]);
            }
        }
        return sb.ToString();
    }
}
