using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace GardatixConnectionsLib
{
    /// <summary>
    /// Keeps one link to the device at a time. Received text is cut into lines, queued, and parsed
    /// on its own thread. The events come on the manager's threads, except the status changes that
    /// Connect (WaitingToConnect), Disconnect/Close (Disconnect) and RebootCOM raise on the caller's.
    /// </summary>
    public class GardatixSingleConnectionManager
    {
        public event EventHandler<List<ConnectionPopulation>> ConnectionListChanged;
        public event EventHandler<GardatixConnection.ConnectionStatus> ConnectionStatusChanged;
        /// <summary>
        /// The text as read from the link, in pieces of any length.
        /// </summary>
        public event EventHandler<string> DataReceived;
        public event EventHandler<TagData> DataParsed;

        public ComOptions _comOptions = new ComOptions();

        /// <summary>
        /// The COM list and the Bluetooth list, searched again every second.
        /// </summary>
        public List<ConnectionPopulation> ConnectionLists { get; private set; } = new List<ConnectionPopulation>();
        public GardatixConnection.ConnectionStatus ActiveConnectionStatus { get; private set; } = GardatixConnection.ConnectionStatus.Disconnect;

        /// <summary>
        /// Null while waiting to connect.
        /// </summary>
        public bool? IsConnected
        {
            get
            {
                GardatixConnection.ConnectionStatus status = ActiveConnectionStatus;
                if (status == GardatixConnection.ConnectionStatus.WaitingToConnect)
                    return null;
                return status == GardatixConnection.ConnectionStatus.COM_Connected || status == GardatixConnection.ConnectionStatus.BT_Connected;
            }
        }

        /// <summary>
        /// Counts of the last whole second.
        /// </summary>
        public int LinesPerSecond { get; private set; }
        public int CharactersPerSecond { get; private set; }
        public int LinesParsedPerSecond { get; private set; }
        public int LinesLeftToProcess => _lines.Count;

        // A "*hh" checksum at the end of a line.
        private static readonly Regex Checksum = new Regex(@"\*[0-9A-Fa-f]{2}$");

        private readonly object _linkLock = new object();
        private GardatixConnection _connection;
        private readonly ConcurrentQueue<string> _lines = new ConcurrentQueue<string>();
        private readonly AutoResetEvent _lineAdded = new AutoResetEvent(false);
        private string _partialLine = "";
        private int _linesCount;
        private int _charactersCount;
        private int _parsedCount;
        private bool _listPending;
        private volatile bool _closed;

        public GardatixSingleConnectionManager()
        {
            new Thread(ParseLoop) { IsBackground = true, Name = "Parse lines" }.Start();
            new Thread(MonitorLoop) { IsBackground = true, Name = "Connection monitor" }.Start();
        }

        /// <summary>
        /// Opens the named port on another thread: WaitingToConnect now, then COM_Connected or
        /// BT_Connected, or ConnectionFailed for a name in neither list or a port that will not open.
        /// </summary>
        public void Connect(string name)
        {
            List<ConnectionPopulation> lists = FindConnections();
            GardatixConnection.ConnectionStatus kind = GardatixConnection.ConnectionStatus.ConnectionFailed;
            if (HasName(lists[1], name))
                kind = GardatixConnection.ConnectionStatus.BT_Connected;
            else if (HasName(lists[0], name))
                kind = GardatixConnection.ConnectionStatus.COM_Connected;

            GardatixConnection connection = new GardatixConnection(name, kind, _comOptions);
            connection.Received = OnReceived;
            connection.Failed = () => OnFailed(connection);
            lock (_linkLock)
            {
                if (_connection != null)
                    return;
                _connection = connection;
                _partialLine = "";
                ActiveConnectionStatus = GardatixConnection.ConnectionStatus.WaitingToConnect;
            }
            ConnectionStatusChanged?.Invoke(this, GardatixConnection.ConnectionStatus.WaitingToConnect);
            new Thread(() => Open(connection)) { IsBackground = true, Name = "Connect " + name }.Start();
        }

        /// <summary>
        /// Ends the link without waiting for the threads that serve it.
        /// </summary>
        public void Disconnect()
        {
            GardatixConnection connection;
            lock (_linkLock)
            {
                connection = _connection;
                _connection = null;
                if (connection == null)
                    return;
                ActiveConnectionStatus = GardatixConnection.ConnectionStatus.Disconnect;
            }
            connection.Close();
            ConnectionStatusChanged?.Invoke(this, GardatixConnection.ConnectionStatus.Disconnect);
        }

        /// <summary>
        /// Ends the link and the manager's threads.
        /// </summary>
        public void Close()
        {
            _closed = true;
            _lineAdded.Set();
            Disconnect();
        }

        /// <summary>
        /// Closes the open port and opens it again with the same name and options.
        /// </summary>
        public void RebootCOM()
        {
            GardatixConnection connection = _connection;
            if (connection == null || IsConnected != true)
                return;
            connection.Close();
            try
            {
                connection.Open();
            }
            catch (Exception)
            {
                OnFailed(connection);
            }
        }

        /// <summary>
        /// A string goes out as a command with the device's line end, a byte[] as raw bytes.
        /// Nothing is sent while no port is open.
        /// </summary>
        public void SendData(object data)
        {
            byte[] bytes = data as byte[] ?? GardatixConnection.LinkEncoding.GetBytes(data + "\r\n");
            _connection?.Write(bytes);
        }

        /// <summary>
        /// Queues a line as if the device had sent it; a line without a line end gets "\r\n".
        /// </summary>
        public void AddLineToProcess(string line)
        {
            if (!line.EndsWith("\n"))
                line += "\r\n";
            _lines.Enqueue(line);
            _lineAdded.Set();
        }

        private void Open(GardatixConnection connection)
        {
            GardatixConnection.ConnectionStatus status = connection.Kind;
            try
            {
                if (connection.Kind == GardatixConnection.ConnectionStatus.ConnectionFailed)
                    throw new IOException("No port named " + connection.Name);
                connection.Open();
            }
            catch (Exception)
            {
                status = GardatixConnection.ConnectionStatus.ConnectionFailed;
            }
            lock (_linkLock)
            {
                // Disconnected while opening.
                if (_connection != connection)
                {
                    connection.Close();
                    return;
                }
                if (status == GardatixConnection.ConnectionStatus.ConnectionFailed)
                    _connection = null;
                ActiveConnectionStatus = status;
            }
            ConnectionStatusChanged?.Invoke(this, status);
        }

        private void OnFailed(GardatixConnection connection)
        {
            lock (_linkLock)
            {
                if (_connection != connection)
                    return;
                _connection = null;
                ActiveConnectionStatus = GardatixConnection.ConnectionStatus.ConnectionFailed;
            }
            connection.Close();
            ConnectionStatusChanged?.Invoke(this, GardatixConnection.ConnectionStatus.ConnectionFailed);
        }

        /// <summary>
        /// Each complete line, line end included, is queued; the rest waits for the next piece.
        /// </summary>
        private void OnReceived(string text)
        {
            Interlocked.Add(ref _charactersCount, text.Length);
            DataReceived?.Invoke(this, text);

            string buffered = _partialLine + text;
            int start = 0;
            int end;
            while ((end = buffered.IndexOf('\n', start)) != -1)
            {
                _lines.Enqueue(buffered.Substring(start, end + 1 - start));
                Interlocked.Increment(ref _linesCount);
                start = end + 1;
            }
            _partialLine = buffered.Substring(start);
            _lineAdded.Set();
        }

        private void ParseLoop()
        {
            while (!_closed)
            {
                _lineAdded.WaitOne(100);
                string line;
                while (!_closed && _lines.TryDequeue(out line))
                {
                    string text = Checksum.Replace(line.TrimEnd('\r', '\n'), "");
                    string[] tags = text.Split(',');
                    TagData data = new TagData { IdTag = tags[0], Tags = tags, Message = line };
                    Interlocked.Increment(ref _parsedCount);
                    try
                    {
                        DataParsed?.Invoke(this, data);
                    }
                    catch (Exception ex)
                    {
                        // A fault in one line's handling must not stop the lines after it.
                        Console.WriteLine("Parsing " + text + ": " + ex);
                    }
                }
            }
        }

        /// <summary>
        /// Every second: takes the counts of the second gone and searches the ports again.
        /// </summary>
        private void MonitorLoop()
        {
            while (!_closed)
            {
                LinesPerSecond = Interlocked.Exchange(ref _linesCount, 0);
                CharactersPerSecond = Interlocked.Exchange(ref _charactersCount, 0);
                LinesParsedPerSecond = Interlocked.Exchange(ref _parsedCount, 0);

                List<ConnectionPopulation> lists = FindConnections();
                if (ListKey(lists) != ListKey(ConnectionLists))
                {
                    ConnectionLists = lists;
                    _listPending = true;
                }
                // Lists found before anyone listens are raised once someone does.
                EventHandler<List<ConnectionPopulation>> handler = ConnectionListChanged;
                if (_listPending && handler != null)
                {
                    _listPending = false;
                    handler(this, ConnectionLists);
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// The COM list (the serial ports) and the Bluetooth list (the /dev/rfcomm* links). In each,
        /// a USB serial adapter (ttyUSB*, ttyACM*) or a Bluetooth link (rfcomm*) is suggested; every
        /// other name (e.g. a built-in ttyS*) is other.
        /// </summary>
        private static List<ConnectionPopulation> FindConnections()
        {
            string[] bluetooth = Directory.Exists("/dev") ? Directory.GetFiles("/dev", "rfcomm*") : new string[0];
            string[] com = SerialPort.GetPortNames().Except(bluetooth).ToArray();
            return new List<ConnectionPopulation> { SplitNames("COM", com), SplitNames("Bluetooth", bluetooth) };
        }

        private static ConnectionPopulation SplitNames(string listName, IEnumerable<string> names)
        {
            List<string> sorted = names.Distinct().OrderBy(name => name).ToList();
            return new ConnectionPopulation
            {
                ConnectionName = listName,
                SuggestedConnectionNames = sorted.Where(IsSuggested).ToList(),
                AvailableConnectionNames = sorted.Where(name => !IsSuggested(name)).ToList()
            };
        }

        private static bool IsSuggested(string name)
        {
            return name.Contains("USB") || name.Contains("ACM") || name.Contains("rfcomm");
        }

        private static bool HasName(ConnectionPopulation list, string name)
        {
            return list.SuggestedConnectionNames.Contains(name) || list.AvailableConnectionNames.Contains(name);
        }

        private static string ListKey(List<ConnectionPopulation> lists)
        {
            return string.Join("|", lists.Select(list => list.ConnectionName + ":" + string.Join(",", list.SuggestedConnectionNames) + ";" + string.Join(",", list.AvailableConnectionNames)));
        }
    }
}
