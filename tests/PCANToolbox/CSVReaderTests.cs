using System.Collections.Generic;
using System.IO;
using CSVParser;
using Xunit;

namespace Tests.PCANToolboxTests
{
    public class CSVReaderTests
    {
        [Fact]
        public void QuotedCellsReachCellFormatRawAndUnknownColumnThrows()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "id,name,note\r\n1,\"a, b\",\"say \"\"hi\"\"\r\nnext line\"\r\n2,plain\r\n");
            List<string> seen = new List<string>();
            CSVReader reader = new CSVReader();
            reader.CellFormat = (cell, index) => { seen.Add(index + ":" + cell); return cell; };

            CSVTable table = reader.ParseFile(path);
            File.Delete(path);

            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("\"a, b\"", table.Rows[0]["name"]);
            Assert.Equal("\"say \"\"hi\"\"\r\nnext line\"", table.Rows[0]["note"]);
            Assert.Equal("plain", table.Rows[1]["name"]);
            Assert.Contains("2:\"say \"\"hi\"\"\r\nnext line\"", seen);
            Assert.Throws<KeyNotFoundException>(() => table.Rows[0]["missing"]);
        }
    }
}
