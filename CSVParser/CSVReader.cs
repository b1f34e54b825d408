using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CSVParser
{
	/// <summary>
	/// Reads a comma separated file whose first line holds the column names. A quoted cell may hold
	/// commas, doubled quotes and line breaks; it is handed to CellFormat as it stands in the file,
	/// quotes included.
	/// </summary>
	public class CSVReader
	{
		/// <summary>
		/// Called with each raw cell and its column index; its result is what the table keeps. When
		/// not set the raw cell is kept.
		/// </summary>
		public Func<string, int, string> CellFormat { get; set; }

		public CSVTable ParseFile(string path)
		{
			List<List<string>> lines = Split(File.ReadAllText(path));
			CSVTable table = new CSVTable(path);
			if (lines.Count == 0) return table;

			table.SetHeader(Format(lines[0]));
			for (int i = 1; i < lines.Count; i++)
			{
				table.Rows.Add(new CSVRow(table, Format(lines[i])));
			}
			return table;
		}

		private string[] Format(List<string> cells)
		{
			string[] values = new string[cells.Count];
			for (int i = 0; i < cells.Count; i++)
			{
				values[i] = (CellFormat == null) ? cells[i] : CellFormat(cells[i], i);
			}
			return values;
		}

		/// <summary>
		/// Splits the text into lines of raw cells. Commas and line breaks inside quotes belong to
		/// the cell; a doubled quote inside quotes stays doubled. Empty lines are skipped.
		/// </summary>
		private static List<List<string>> Split(string text)
		{
			List<List<string>> lines = new List<List<string>>();
			List<string> cells = new List<string>();
			StringBuilder cell = new StringBuilder();
			bool quoted = false;

			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '"')
				{
					quoted = !quoted;
					cell.Append(c);
				}
				else if (quoted)
				{
					cell.Append(c);
				}
				else if (c == ',')
				{
					cells.Add(cell.ToString());
					cell.Clear();
				}
				else if (c == '\r' || c == '\n')
				{
					if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
					EndLine(lines, cells, cell);
					cells = new List<string>();
				}
				else
				{
					cell.Append(c);
				}
			}
			EndLine(lines, cells, cell);
			return lines;
		}

		private static void EndLine(List<List<string>> lines, List<string> cells, StringBuilder cell)
		{
			cells.Add(cell.ToString());
			cell.Clear();
			if (cells.Count == 1 && cells[0] == "") return;
			lines.Add(cells);
		}
	}
}
