using System;
using GenericUILib;

namespace TerminalUI
{
    /// <summary>
    /// The terminal's settings, shown in the option dialog and kept in the settings file.
    /// </summary>
    public class TerminalOptions : Options
    {
        /// <summary>
        /// The log name chosen with Save As; the part before the first '.' starts every log file
        /// name.
        /// </summary>
        public string baseFileName = "TerminalLog.txt";

        /// <summary>
        /// The name the Save As dialog first offers.
        /// </summary>
        public string fullName = "TerminalLog.txt";

        /// <summary>
        /// The folder log files are written to.
        /// </summary>
        public string PathName = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        /// <summary>
        /// The log file being written; Resume appends to it.
        /// </summary>
        public string CreatedFileName = "";

        /// <summary>
        /// Lines the terminal is cut back to once it holds more than MaxTerminalLines +
        /// LineTolerance.
        /// </summary>
        public int MaxTerminalLines = 1000;

        public int LineTolerance = 200;

        /// <summary>
        /// False stops new text from being shown; IDs are still counted and logged.
        /// </summary>
        public bool WriteTerminal = true;

        /// <summary>
        /// The commands of the six saved command buttons (S1 to S6, F1 to F6).
        /// </summary>
        public string[] savedCommands = { "", "", "", "", "", "" };

        /// <summary>
        /// True names log files base_1.txt, base_2.txt, ...; false names them by date and time.
        /// </summary>
        public bool NumberedLogs = true;

        /// <summary>
        /// Characters written to one log file before a new one is started.
        /// </summary>
        public long MaxLogSize = 50000000;
    }
}
