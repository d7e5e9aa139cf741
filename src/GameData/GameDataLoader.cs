using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace TELRELIN.GameData
{
	/// <summary>
	/// Reads the shipped data files, one a table: Data/_NAME_.txt, tab-separated, first line the
	/// column names, one row a line. Each file's rows go to that table's own static Load; a table
	/// whose file is absent stays empty.
	/// </summary>
	public static class GameDataLoader
	{
		public static void LoadAll()
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Data");
			foreach (Type type in typeof(_GAMEDATA_).Assembly.GetTypes())
			{
				if (!type.IsSubclassOf(typeof(_GAMEDATA_)) || type.IsGenericType) continue;
				string path = Path.Combine(folder, type.Name + ".txt");
				if (!File.Exists(path)) continue;
				MethodInfo load = null;
				for (Type t = type; load == null; t = t.BaseType)
					load = t.GetMethod("Load", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly, null, new[] { typeof(List<Dictionary<string, string>>) }, null);
				load.Invoke(null, new object[] { ReadRows(path) });
			}
		}

		static List<Dictionary<string, string>> ReadRows(string path)
		{
			List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
			string[] lines = File.ReadAllLines(path);
			string[] columns = lines[0].Split('\t');
			for (int n = 1; n < lines.Length; n++)
			{
				if (lines[n].Trim() == string.Empty) continue;
				string[] cells = lines[n].Split('\t');
				Dictionary<string, string> row = new Dictionary<string, string>();
				for (int i = 0; i < columns.Length && i < cells.Length; i++)
					row[columns[i]] = cells[i];
				rows.Add(row);
			}
			return rows;
		}
	}
}
