using System.Collections.Generic;

namespace CSVParser
{
	/// <summary>
	/// The rows of a file read by CSVReader, each indexed by the column names of the file's first line.
	/// </summary>
	public class CSVTable
	{
		public List<CSVRow> Rows { get; } = new List<CSVRow>();

		internal string Path { get; private set; }
		internal Dictionary<string, int> Columns { get; } = new Dictionary<string, int>();

		internal CSVTable(string path)
		{
			Path = path;
		}

		internal void SetHeader(string[] names)
		{
			for (int i = 0; i < names.Length; i++)
			{
				Columns[names[i]] = i;
			}
		}
	}

	public class CSVRow
	{
		private readonly CSVTable _table;
		private readonly string[] _cells;

		internal CSVRow(CSVTable table, string[] cells)
		{
			_table = table;
			_cells = cells;
		}

		/// <summary>
		/// The cell under the named column; "" when the line ends before it. A name the header does
		/// not hold throws.
		/// </summary>
		public string this[string column]
		{
			get
			{
				int index;
				if (!_table.Columns.TryGetValue(column, out index))
				{
					throw new KeyNotFoundException(string.Format("Column \"{0}\" not found in {1}", column, _table.Path));
				}
				return index < _cells.Length ? _cells[index] : "";
			}
		}
	}
}
