using CSVParser;
using PCANToolbox;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CanExample
{
    /// <summary>
    /// Shows the two PCANToolbox jobs no tab does: traced messages stacked by PGN with their repeat
    /// interval, and a lookup table written out as C# source.
    /// Usage: CanExample.exe trace.csv (columns time_ms, id, data), run in the build output folder,
    /// where the library finds ./LookUpTables/.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            List<CANStack> stacks = new List<CANStack>();
            foreach (CSVRow row in new CSVReader().ParseFile(args[0]).Rows)
            {
                CANTracer message = new CANTracer(row["id"], row["data"], long.Parse(row["time_ms"]));
                // A stack equals a message of its PGN.
                CANStack stack = stacks.FirstOrDefault(s => s.Equals(message));
                if (stack == null)
                    stacks.Add(new CANStack(message));
                else
                    stack.Add(message);
            }
            foreach (CANStack stack in stacks)
            {
                Console.WriteLine("PGN {0}: {1} message(s), every {2} ms", stack.Id, stack.Count, stack.Frequency);
            }

            Console.WriteLine();
            using (StreamWriter output = new StreamWriter(Console.OpenStandardOutput()))
            {
                Industry first = CANBusLookup.GetIndustries().First();
                first.WriteCS(output, CANBusLookup.GetIndustries());
            }
        }
    }
}
