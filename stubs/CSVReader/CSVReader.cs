// Stand-in for CSVReader (the common Unity CSV-reading script): reads a CSV text asset from Resources into rows
// keyed by the header (the first line). A cell in double quotes may hold commas and line breaks ("" is a quote);
// a cell that parses as int becomes an int, else as float a float, else it stays a string. A row whose first cell
// is empty is skipped, and a row's cells past the header's are dropped.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public class CSVReader
{
    public static List<Dictionary<string, object>> Read(string file)
    {
        var list = new List<Dictionary<string, object>>();
        TextAsset data = Resources.Load<TextAsset>(file);
        List<List<string>> lines = Split(data.text ?? "");
        if (lines.Count <= 1) return list;
        List<string> header = lines[0];
        for (int i = 1; i < lines.Count; i++)
        {
            List<string> values = lines[i];
            if (values.Count == 0 || values[0] == "") continue;
            var entry = new Dictionary<string, object>();
            for (int j = 0; j < header.Count && j < values.Count; j++)
            {
                string value = values[j];
                if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n)) entry[header[j]] = n;
                else if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) entry[header[j]] = f;
                else entry[header[j]] = value;
            }
            list.Add(entry);
        }
        return list;
    }

    // Cuts the text into lines of cells.
    static List<List<string>> Split(string text)
    {
        var lines = new List<List<string>>();
        var line = new List<string>();
        var cell = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (quoted)
            {
                if (c != '"') cell.Append(c);
                else if (i + 1 < text.Length && text[i + 1] == '"') cell.Append(text[++i]);
                else quoted = false;
            }
            else if (c == '"') quoted = true;
            else if (c == ',')
            {
                line.Add(cell.ToString());
                cell.Clear();
            }
            else if (c == '\r' || c == '\n')
            {
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                line.Add(cell.ToString());
                cell.Clear();
                lines.Add(line);
                line = new List<string>();
            }
            else cell.Append(c);
        }
        if (cell.Length > 0 || line.Count > 0)
        {
            line.Add(cell.ToString());
            lines.Add(line);
        }
        return lines;
    }
}
