using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;

namespace GenericUILib
{
    /// <summary>
    /// Base of every option group. Its public fields of simple types (numbers, bool, string, enum,
    /// string[]) are what the settings file and the option dialog read and write.
    /// </summary>
    public class Options
    {
        internal List<OptionValue> GetValues()
        {
            List<OptionValue> values = new List<OptionValue>();
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (IsSimple(field.FieldType) && !field.IsInitOnly)
                    values.Add(new OptionValue(field.Name, field.FieldType, () => field.GetValue(this), v => field.SetValue(this, v)));
            }
            return values;
        }

        private static bool IsSimple(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(string[]);
        }
    }

    /// <summary>
    /// One value of an option group.
    /// </summary>
    internal class OptionValue
    {
        public readonly string Name;
        public readonly Type Type;
        public readonly Func<object> Get;
        public readonly Action<object> Set;

        public OptionValue(string name, Type type, Func<object> get, Action<object> set)
        {
            Name = name;
            Type = type;
            Get = get;
            Set = set;
        }
    }

    /// <summary>
    /// The serial port settings. The main window casts the numbers to the connection manager's
    /// BaudRate and DataBits enums, whose values are the real numbers.
    /// </summary>
    public class ComPortOptions : Options
    {
        public int ComBaudrate = 460800;
        public int ComDataBits = 8;
        public StopBits ComStopBit = StopBits.One;
        public Handshake ComHandshake = Handshake.None;
        public Parity ComParity = Parity.None;
    }

    /// <summary>
    /// What happens when a link opens, and power saving while it runs: only the selected tab is
    /// refreshed, and a tab cannot be left while it runs a transfer.
    /// </summary>
    public class OnConnectOptions : Options
    {
        public bool EnableDebugOnConnect = true;
        public bool PowerSavingMode = false;
    }
}
