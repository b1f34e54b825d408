using System;
using Xunit;

namespace Tests.PCANToolboxTests
{
    // CANTables reads ./LookUpTables/ from the current folder, as the program does beside its exe; the
    // build copies the tables next to the test assembly, so the tests run from there
    // (the test assembly itself may run from a shadow copy).
    public class LookUpTablesFolder
    {
        public LookUpTablesFolder()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }
    }

    [CollectionDefinition("CANTables")]
    public class CANTablesCollection : ICollectionFixture<LookUpTablesFolder>
    {
    }
}
