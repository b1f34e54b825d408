// Stand-in for M2Mqtt's exception and message types (uPLibrary.Networking.M2Mqtt.Exceptions/.Messages):
// only the members PointPerfectUI uses.
using System;

namespace uPLibrary.Networking.M2Mqtt.Exceptions
{
    /// <summary>
    /// Thrown by MqttClient.Connect when the broker cannot be reached, the TLS handshake fails or
    /// the broker refuses the connection.
    /// </summary>
    public class MqttConnectionException : Exception
    {
        public MqttConnectionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Thrown when a message cannot be sent, e.g. by Subscribe on a client that is not connected.
    /// </summary>
    public class MqttCommunicationException : Exception
    {
        public MqttCommunicationException(Exception e)
            : base(String.Empty, e)
        {
        }
    }
}

namespace uPLibrary.Networking.M2Mqtt.Messages
{
    /// <summary>
    /// One PUBLISH received from the broker: its topic and payload.
    /// </summary>
    public class MqttMsgPublishEventArgs : EventArgs
    {
        public string Topic { get; private set; }
        public byte[] Message { get; private set; }

        public MqttMsgPublishEventArgs(string topic, byte[] message)
        {
            Topic = topic;
            Message = message;
        }
    }
}
