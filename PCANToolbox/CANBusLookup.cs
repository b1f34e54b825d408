/*
 * Provides static queries over the CANTables collections. Get* methods yield whole or filtered
 * tables sorted by each element's own CompareTo, and *Lookup methods return the first matching
 * entry or null. The vehicle, function and source address lookups retry with industry 0 (and
 * vehicle 0) when the exact key is missing, so generic rows act as defaults. Every lookup throws
 * ArgumentNullException when its table is empty, which signals that the tables have not been
 * filled. UseHexNums is a process-wide switch read by WriteNum, which Industry and Manufacturer
 * use in ToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PCANToolbox
{
    public static class CANBusLookup
    {
        /// <summary>
        /// Toggles display types of Numbers and Integers in CAN Lookup, Global
        /// </summary>
        public static bool UseHexNums { get; set; }

        /// <summary>
        /// Converts nums into hex or strings
        /// </summary>
        /// <param name="num"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public static string WriteNum(this uint num, uint digits = 8)
        {
            // In decimal the digits argument is ignored; in hex the value is padded to that many
            // places. For example, 255 gives "255" in decimal, "FF" with digits 2 and "000000FF"
            // with the default 8.
            if (!UseHexNums) return num.ToString();
            return num.ToString(String.Format("X{0}", digits));
        }


        #region Lookup
        public static IEnumerable<Manufacturer> GetManufacturers()
        {
            // OrderBy with the element itself as key sorts through the element's IComparable, here
            // the manufacturer Id. Because of yield, the sort runs when the caller starts
            // enumerating, not when this method is called.
            foreach (Manufacturer manufacturer in CANTables.ManufacturerTable.OrderBy<Manufacturer, Manufacturer>(m => { return m; }))
            {
                yield return manufacturer;
            }
        }

        /// <summary>
        /// Finds Manufacturer in Table by its Code
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static Manufacturer ManufacturerLookup(uint i)
        {
            // Rejects an empty table up front so that an unloaded table is not mistaken for an
            // unknown code; an unknown code in a loaded table returns null.
            if (CANTables.ManufacturerTable.Count <= 0)
            {
                throw new ArgumentNullException("Cannot Look up Manufacturer, ManufacturerTable Table has not loaded!");
            }
            return CANTables.ManufacturerTable.FirstOrDefault<Manufacturer>(m => m.Id == i);
        }
        #endregion
        #region Industry Lookup
        public static IEnumerable<Industry> GetIndustries()
        {
            foreach (Industry industry in CANTables.IndustryTable.OrderBy<Industry, Industry>(i => { return i; }))
            {
                yield return industry;
            }
        }
        /// <summary>
        /// Locates CAN Bus Industry in Table
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static Industry IndustryLookup(uint i)
        {
            // Count() here is the LINQ extension; the empty-table rule is the same as in
            // ManufacturerLookup.
            if (CANTables.IndustryTable.Count() <=0)
            {
                throw new ArgumentNullException("Cannot Look up Industry, Industry Table has not loaded!");
            }

            return CANTables.IndustryTable.FirstOrDefault<Industry>(ind => ind.Id == i);
        }
        #endregion

        public static IEnumerable<Vehicle> GetVehicles()
        {
            foreach (Vehicle vehicle in CANTables.VehicleTable.OrderBy<Vehicle, Vehicle>(i => { return i; }))
            {
                yield return vehicle;
            }
        }

        public static IEnumerable<Vehicle> GetVehiclesByIndustry(uint industry)
        {
            foreach (Vehicle vehicle in CANTables.VehicleTable.Where(v => v.Industry == industry).OrderBy<Vehicle, Vehicle>(i => { return i; }))
            {
                yield return vehicle;
            }
        }

        public static Vehicle VehicleLookup(uint industry, uint id)
        {
            if (CANTables.VehicleTable.Count() <= 0)
            {
                throw new ArgumentNullException("Cannot Look up Vehicle, Vehicle Table has not loaded!");
            }

            // Tries the exact industry and id first.
            Vehicle defaultVeh = CANTables.VehicleTable.FirstOrDefault<Vehicle>(
                v => (v.Industry == industry) && (v.Id == id));

            // Falls back to the industry-0 row with the same id. For example, industry 2 and id 5
            // with no industry-2 row returns the industry-0 row for id 5, or null if that is
            // missing too.
            if (defaultVeh == null)
            {
                defaultVeh = CANTables.VehicleTable.FirstOrDefault<Vehicle>(
                v => (0 == v.Industry) && (v.Id == id));
            }

            return defaultVeh;
        }
        #region Function Lookup
        public static IEnumerable<Function> GetFunctions()
        {
            foreach (Function func in CANTables.FunctionTable.OrderBy<Function, Function>(i => { return i; }))
            {
                yield return func;
            }
        }

        public static IEnumerable<Function> GetFunctionsByIndustry(uint industry)
        {
            foreach (Function func in CANTables.FunctionTable.Where(i => i.Industry == industry).OrderBy<Function, Function>(i => { return i; }))
            {
                yield return func;
            }
        }

        public static IEnumerable<Function> GetFunctionsByVehicle(uint industry, uint vehicle)
        {
            // Returns only rows with exact industry and vehicle values; unlike FunctionLookup, no
            // industry-0 or vehicle-0 defaults are included.
            foreach (Function func in CANTables.FunctionTable.Where(i => i.Industry == industry && i.Vehicle == vehicle).OrderBy<Function, Function>(i => { return i; }))
            {
                yield return func;
            }
        }
        public static Function FunctionLookup(uint industry, uint vehicle, uint id)
        {
            if (CANTables.FunctionTable.Count <= 0)
            {
                throw new ArgumentNullException("Cannot Look up Function, FunctionTable Table has not loaded!");
            }
            // Tries three keys from most to least specific: (industry, vehicle, id), then
            // (industry, 0, id), then (0, 0, id); the first hit wins.
            Function def = CANTables.FunctionTable.FirstOrDefault<Function>(f => (f.Industry == industry) && (f.Vehicle == vehicle) && f.Id == id);
            if (def == null)
            {
                def = CANTables.FunctionTable.FirstOrDefault<Function>(f => (f.Industry == industry) && (f.Vehicle == 0) && f.Id == id);
            }
            if (def == null)
            {
                def = CANTables.FunctionTable.FirstOrDefault<Function>(f => (f.Industry == 0) && (f.Vehicle == 0) && f.Id == id);
            }
            return def;
        }
        #endregion

        #region Source Address Lookup
        public static IEnumerable<SourceAddress> GetSourceAddresses()
        {
            foreach(SourceAddress sa in CANTables.SourceAddressTable.OrderBy<SourceAddress,SourceAddress>(s => { return s; }))
            {
                yield return sa;
            }
        }
        public static IEnumerable<SourceAddress> GetSourceAddressesByIndustry(uint industry)
        {
            foreach (SourceAddress sa in CANTables.SourceAddressTable.Where(s => s.Industry == industry).OrderBy<SourceAddress, SourceAddress>(s => { return s; }))
            {
                yield return sa;
            }
        }
        /// <summary>
        /// Returns a Source Address Obj in Table by its Hexadecimal or Integer Identifier with the Desired Industry Value>
        /// </summary>
        /// <param name="industry"></param>
        /// <param name="SA"></param>
        /// <returns></returns>
        public static SourceAddress SourceAddressLookup(uint industry, uint SA)
        {
            if (CANTables.SourceAddressTable.Count <= 0)
            {
                throw new ArgumentNullException("Cannot Look up Source Address, SourceAddressTable Table has not loaded!");
            }
            SourceAddress defaultSA = CANTables.SourceAddressTable.FirstOrDefault<SourceAddress>(sa => (sa.Industry == industry) && (sa.Address == SA));

            // Group-0 rows, including the reserved ranges added by AdditionalTables, answer for
            // groups that lack their own row. For example, industry 2 and address 100 finds the
            // group-0 "Reserved for future assignment by SAE" row unless group 2 has its own row
            // for 100.
            if (defaultSA == null)
            {
                defaultSA = CANTables.SourceAddressTable.FirstOrDefault<SourceAddress>(s => (s.Industry == 0) && s.Address == SA);
            }
            return defaultSA;
        }
        #endregion

        #region PGN Lookup
        public static IEnumerable<PGN> GetPGNs()
        {
            foreach (PGN p in CANTables.PGNTable.OrderBy<PGN, PGN>(m => { return m; }))
            {
                yield return p;
            }
        }
        /// <summary>
        /// Gets PGN by its PGN Number
        /// </summary>
        /// <param name="pgn"></param>
        /// <returns></returns>
        public static PGN PGNLookup(uint? pgn)
        {
            if (CANTables.PGNTable.Count <= 0)
            {
                throw new ArgumentNullException("Cannot Look up PGNs, PGNTable Table has not loaded!");
            }
            // Returns null when no entry has that number.
            return CANTables.PGNTable.FirstOrDefault<PGN>(m => m.Id == pgn);
        }
        #endregion
        #region SPNTable
        public static IEnumerable<SPN> GetSPNs()
        {
            foreach (SPN po in CANTables.SPNTable.OrderBy<SPN, SPN>(p => { return p; }))
            {
                yield return po;
            }
        }
        public static IEnumerable<SPN> GetSPNsByPGN(uint pgn)
        {
            // An SPN can belong to several PGNs, so membership is tested against its whole PGNIds
            // list.
            foreach (SPN po in CANTables.SPNTable.Where<SPN>(p => { return p.PGNIds.Any(s => s == pgn); }).OrderBy<SPN, SPN>(p => { return p; }))
            {
                yield return po;
            }
        }
        /// <summary>
        /// Looks up SPN by  ,but there are other SPNS that can be located in other PGNS
        /// </summary>
        /// <param name="pgn"></param>
        /// <param name="spn"></param>
        /// <returns></returns>
        public static SPN SPNLookup(uint pgn, uint spn)
        {
            if (CANTables.SPNTable.Count <= 0)
            {
                throw new ArgumentNullException("Cannot Look up SPNs, SPNTable Table has not loaded!");
            }
            // Both conditions must hold: the SPN lists this PGN and has this id. An SPN that is
            // listed only under other PGNs gives null.
            return CANTables.SPNTable.FirstOrDefault<SPN>(m => (m.PGNIds.Any(s => s == pgn)) && (m.Id == spn));
        }
        #endregion
    }
}
