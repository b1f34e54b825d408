/*
 * Generates C# source that rebuilds a definition table. WriteCS writes a HashSet initializer
 * containing a constructor call for this object first, then one call for each other item in the
 * list. The text comes from each subclass's ClassName and constructor argument string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PCANToolbox
{
    /// <summary>
    /// Base Class For all CAN Definitions
    /// </summary>
    public abstract class CANDefinitions
    {
        static protected string ListType = "HashSet";
        public static string Tabs = "\t\t\t\t";

        protected abstract string ClassName { get; }
        protected abstract string vConstructorParameters();
        public void WriteCS<T>(StreamWriter sw, IEnumerable<T> list) where T : CANDefinitions
        {
            sw.WriteLine(Tabs + ClassName + "Table = new " + ListType + "<" + ClassName + ">(new " + ClassName + "[]{");
            sw.Write(Tabs + "\t\t\t\tnew " + ClassName + "(" + ConstructorParameters() + ")");
            // == is reference equality here, so only this exact instance is skipped, because it
            // was already written on the line above.
            foreach (T o in list.Where(x => (!(x==this))))
            {                
                sw.Write(",\r\n" + Tabs + "\t\t\t\tnew " + ClassName + "(" + o.ConstructorParameters() + ")");
            }
            sw.WriteLine("\r\n" + Tabs + "\t\t\t\t});");
        }

        protected string ConstructorParameters()
        {
            // Escapes line breaks so that every constructor argument string stays on one line of
            // the generated code.
            return vConstructorParameters().Replace("\r", "\\r").Replace("\n", "\\n");
        }
    }
}
