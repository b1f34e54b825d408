// Stand-in for M2Mqtt's MqttClient (uPLibrary.Networking.M2Mqtt): only the members PointPerfectUI
// uses. A plain MQTT 3.1.1 client over TLS 1.2 with a client certificate.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using uPLibrary.Networking.M2Mqtt.Exceptions;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace uPLibrary.Networking.M2Mqtt
{
    /// <summary>
    /// Speaks MQTT 3.1.1 over a TLS stream. Connect sends CONNECT and waits for CONNACK, then
    /// starts a background receive thread that raises each PUBLISH, and a timer that pings every 30
    /// seconds. Send and ReadHeader frame packets with the variable-length size. Close runs only
    /// once, whichever of the timer, the receive thread, Subscribe or Disconnect reaches it first.
    /// Unlike M2Mqtt, whose enum also has None and older SSL/TLS versions, this enum has only
    /// TLSv1_2.
    /// </summary>
    public enum MqttSslProtocols
    {
        TLSv1_2
    }

    /// <summary>
    /// Subscribe needs a connected client: before Connect it throws MqttCommunicationException, as
    /// M2Mqtt does (it has no link to send on). Received messages and the closing of the link are
    /// raised on the client's own receive thread. The broker's certificate is checked against the
    /// machine's trusted roots.
    /// The link is always TLS (PointPerfectUI passes secure = true) and messages arrive at QoS 0 (the
    /// QoS PointPerfectUI subscribes with).
    /// </summary>
    public class MqttClient
    {
        private const ushort KEEP_ALIVE_SECONDS = 60;

        private readonly string _host;
        private readonly int _port;
        private readonly X509Certificate _clientCert;

        private readonly object _writeLock = new object();

        private TcpClient _tcp;
        private Stream _stream;
        private Timer _keepAliveTimer;
        private int _closed = 0;
        private volatile bool _connected;

        public event EventHandler<MqttMsgPublishEventArgs> MqttMsgPublishReceived;
        public event EventHandler ConnectionClosed;

        public string ClientId { get; private set; }

        public bool IsConnected
        {
            get { return _connected; }
        }

        /// <summary>
        /// This stub ignores secure, caCert and sslProtocol, so the link is always TLS 1.2. M2Mqtt
        /// instead uses plain TCP when secure is false and otherwise the protocol it is given.
        /// </summary>
        public MqttClient(string brokerHostName, int brokerPort, bool secure, X509Certificate caCert,
            X509Certificate clientCert, MqttSslProtocols sslProtocol)
        {
            _host = brokerHostName;
            _port = brokerPort;
            _clientCert = clientCert;
        }

        /// <summary>
        /// Returns nothing here and always sends packet identifier 1, whereas M2Mqtt's Subscribe
        /// returns the message id it used.
        /// </summary>
        public void Subscribe(string[] topics, byte[] qosLevels)
        {
            if (!_connected)
            {
                throw new MqttCommunicationException(new IOException("The client is not connected"));
            }
            SendSubscribe(topics, qosLevels);
        }

        /// <summary>
        /// Returns nothing here, whereas M2Mqtt's Connect returns the CONNACK return code as a
        /// byte.
        /// </summary>
        public void Connect(string clientId)
        {
            ClientId = clientId;
            try
            {
                _tcp = new TcpClient();
                _tcp.Connect(_host, _port);
                SslStream ssl = new SslStream(_tcp.GetStream(), false);
                X509CertificateCollection clientCerts = new X509CertificateCollection();
                if (_clientCert != null)
                {
                    clientCerts.Add(_clientCert);
                }
                ssl.AuthenticateAsClient(_host, clientCerts, SslProtocols.Tls12, false);
                _stream = ssl;

                // CONNECT: protocol name and level 4 (3.1.1), clean session, keep alive, client id.
                List<byte> body = new List<byte>();
                AddString(body, "MQTT");
                body.Add(4);
                body.Add(0x02);
                body.Add(KEEP_ALIVE_SECONDS >> 8);
                body.Add(KEEP_ALIVE_SECONDS & 0xFF);
                AddString(body, clientId);
                Send(0x10, body.ToArray());

                int header = ReadHeader(out byte[] connack);
                if ((header >> 4) != 2 || connack.Length < 2)
                {
                    throw new IOException("The broker did not answer with CONNACK");
                }
                if (connack[1] != 0)
                {
                    throw new MqttConnectionException("The broker refused the connection (code " + connack[1] + ")", null);
                }
            }
            catch (MqttConnectionException)
            {
                CloseLink();
                throw;
            }
            catch (Exception ex)
            {
                CloseLink();
                throw new MqttConnectionException(ex.Message, ex);
            }

            _connected = true;
            Thread receiveThread = new Thread(ReceiveLoop);
            receiveThread.IsBackground = true;
            receiveThread.Name = "MQTT receive " + clientId;
            receiveThread.Start();

            _keepAliveTimer = new Timer(SendPing, null, KEEP_ALIVE_SECONDS * 500, KEEP_ALIVE_SECONDS * 500);
        }

        /// <summary>
        /// May be called from inside a MqttMsgPublishReceived handler: nothing here waits for the
        /// receive thread.
        /// </summary>
        public void Disconnect()
        {
            if (!_connected)
            {
                return;
            }
            try
            {
                Send(0xE0, new byte[0]);
            }
            catch (Exception)
            {
            }
            Close();
        }

        private void SendSubscribe(string[] topics, byte[] qosLevels)
        {
            // The one SUBSCRIBE of a connection carries packet identifier 1.
            List<byte> body = new List<byte>();
            body.Add(0);
            body.Add(1);
            for (int i = 0; i < topics.Length; i++)
            {
                AddString(body, topics[i]);
                body.Add(qosLevels[i]);
            }
            try
            {
                Send(0x82, body.ToArray());
            }
            catch (Exception)
            {
                Close();
            }
        }

        private void SendPing(object state)
        {
            try
            {
                Send(0xC0, new byte[0]);
            }
            catch (Exception)
            {
                Close();
            }
        }

        private void ReceiveLoop()
        {
            try
            {
                while (true)
                {
                    int header = ReadHeader(out byte[] body);
                    if ((header >> 4) != 3)
                    {
                        // SUBACK and PINGRESP need no action.
                        continue;
                    }
                    int topicLength = (body[0] << 8) | body[1];
                    string topic = Encoding.UTF8.GetString(body, 2, topicLength);
                    int index = 2 + topicLength;
                    byte[] payload = new byte[body.Length - index];
                    Array.Copy(body, index, payload, 0, payload.Length);
                    MqttMsgPublishReceived?.Invoke(this, new MqttMsgPublishEventArgs(topic, payload));
                }
            }
            catch (Exception)
            {
            }
            Close();
        }

        private void Close()
        {
            if (Interlocked.Exchange(ref _closed, 1) == 1)
            {
                return;
            }
            _connected = false;
            _keepAliveTimer?.Dispose();
            CloseLink();
            ConnectionClosed?.Invoke(this, EventArgs.Empty);
        }

        private void CloseLink()
        {
            try
            {
                _stream?.Close();
                _tcp?.Close();
            }
            catch (Exception)
            {
            }
        }

        private void Send(byte header, byte[] body)
        {
            List<byte> packet = new List<byte>();
            packet.Add(header);
            int length = body.Length;
            do
            {
                byte digit = (byte)(length % 128);
                length /= 128;
                if (length > 0)
                {
                    digit |= 0x80;
                }
                packet.Add(digit);
            } while (length > 0);
            packet.AddRange(body);
            lock (_writeLock)
            {
                _stream.Write(packet.ToArray(), 0, packet.Count);
                _stream.Flush();
            }
        }

        private int ReadHeader(out byte[] body)
        {
            int header = ReadByte();
            int length = 0;
            int multiplier = 1;
            int digit;
            do
            {
                digit = ReadByte();
                length += (digit & 0x7F) * multiplier;
                multiplier *= 128;
            } while ((digit & 0x80) != 0);

            body = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = _stream.Read(body, read, length - read);
                if (n <= 0)
                {
                    throw new IOException("Connection closed by the broker");
                }
                read += n;
            }
            return header;
        }

        private int ReadByte()
        {
            int b = _stream.ReadByte();
            if (b < 0)
            {
                throw new IOException("Connection closed by the broker");
            }
            return b;
        }

        private static void AddString(List<byte> body, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            body.Add((byte)(bytes.Length >> 8));
            body.Add((byte)(bytes.Length & 0xFF));
            body.AddRange(bytes);
        }
    }
}
