using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace GardatixConnectionsLib
{
    /// <summary>
    /// One open serial or Bluetooth serial port and the thread reading it.
    /// </summary>
    public class GardatixConnection
    {
        public enum ConnectionStatus
        {
            Disconnect,
            ConnectionFailed,
            COM_Connected,
            BT_Connected,
            WaitingToConnect
        }

        /// <summary>
        /// One byte is one character both ways, so raw bytes pass through text unchanged.
        /// </summary>
        internal static readonly Encoding LinkEncoding = Encoding.GetEncoding(28591);

        internal readonly string Name;
        /// <summary>
        /// COM_Connected or BT_Connected: the status the link has while open.
        /// </summary>
        internal readonly ConnectionStatus Kind;

        private readonly ComOptions _options;
        private readonly object _portLock = new object();
        private volatile SerialPort _port;

        /// <summary>
        /// Text as read from the port.
        /// </summary>
        internal Action<string> Received;
        /// <summary>
        /// The port failed while open (e.g. the cable was pulled).
        /// </summary>
        internal Action Failed;

        internal GardatixConnection(string name, ConnectionStatus kind, ComOptions options)
        {
            Name = name;
            Kind = kind;
            _options = options;
        }

        /// <summary>
        /// Opens the port with the options as they are now; throws when it cannot be opened.
        /// </summary>
        internal void Open()
        {
            SerialPort port = new SerialPort(Name, (int)_options.SetBaudRate, _options.DefaultParity, (int)_options.SetDataBits, _options.DefaultStopBits);
            port.Handshake = _options.DefaultHandshake;
            port.ReadTimeout = 100;
            port.WriteTimeout = 1000;
            port.Open();
            lock (_portLock)
            {
                _port = port;
            }
            Thread reader = new Thread(() => ReadLoop(port)) { IsBackground = true, Name = "Read " + Name };
            reader.Start();
        }

        /// <summary>
        /// Closes the port without waiting for the reading thread; it sees the port gone and ends.
        /// </summary>
        internal void Close()
        {
            SerialPort port;
            lock (_portLock)
            {
                port = _port;
                _port = null;
            }
            try
            {
                port?.Close();
            }
            catch (Exception) { }
        }

        internal void Write(byte[] data)
        {
            lock (_portLock)
            {
                // A failed write is not reported here: a port that is gone also fails its read.
                try
                {
                    _port?.Write(data, 0, data.Length);
                }
                catch (Exception) { }
            }
        }

        private void ReadLoop(SerialPort port)
        {
            byte[] buffer = new byte[4096];
            while (_port == port)
            {
                int count;
                try
                {
                    count = port.BaseStream.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    count = 0;
                }
                // Closed on purpose, or lost: a port that hung up reads nothing.
                if (count == 0)
                {
                    if (_port == port)
                    {
                        Close();
                        Failed?.Invoke();
                    }
                    return;
                }
                Received?.Invoke(LinkEncoding.GetString(buffer, 0, count));
            }
        }
    }
}
