using System.IO.Ports;

namespace GardatixConnectionsLib
{
    /// <summary>
    /// The serial port settings a link opens with. The enum values are the real numbers, so a
    /// stored number can be cast to them, e.g. (BaudRate)460800.
    /// </summary>
    public class ComOptions
    {
        public enum BaudRate
        {
            Baud9600 = 9600,
            Baud19200 = 19200,
            Baud38400 = 38400,
            Baud57600 = 57600,
            Baud115200 = 115200,
            Baud230400 = 230400,
            Baud460800 = 460800,
            Baud921600 = 921600
        }

        public enum DataBits
        {
            Seven = 7,
            Eight = 8
        }

        public BaudRate SetBaudRate = BaudRate.Baud460800;
        public DataBits SetDataBits = DataBits.Eight;
        public StopBits DefaultStopBits = StopBits.One;
        public Handshake DefaultHandshake = Handshake.None;
        public Parity DefaultParity = Parity.None;
    }
}
