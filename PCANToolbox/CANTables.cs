/*
 * Defines lookup records for CAN identifiers (vehicles, functions, source addresses, PGNs, SPNs
 * and functionality options) and a static holder that loads them from CSV files. Each record
 * orders itself in CompareTo by its key fields and counts as equal when those same fields match,
 * so the hash sets in CANTables keep the first record for each key. CANTables fills its public
 * tables once, in its static constructor. It reads the CSV files in a fixed order through one
 * CSVReader whose CellFormat strips quotes. SPN rows that repeat an SPN id merge their PGN id into
 * the first stored SPN instead of adding a record.
 */
using CSVParser;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PCANToolbox
{
	public class Vehicle : CANDefinitions, IComparable
	{
		public Vehicle(uint industry,uint id, string name)
		{
			Industry = industry;
			Id = id;
			Name = name;
		}

		public uint Industry { get; protected set; }
		public uint Id { get; protected set; }
		public string Name { get; protected set; }

		protected override string ClassName
		{
			get
			{
				return "Vehicle";
			}
		}

		public override string ToString()
		{
			return "(" + CANBusLookup.WriteNum(Id, 8) + ") " + Name;
		}

		/// <summary>
		/// Orders by Industry first, then Id, so (1,5) sorts before (2,0). It throws
		/// ArgumentException for null or any non-Vehicle argument, so collections mixing record
		/// types cannot be sorted.
		/// </summary>
		public int CompareTo(object obj)
		{
			Vehicle vehicle = obj as Vehicle;
			if (vehicle == null)
			{ throw new ArgumentException("Cannot compare obj to Vehicle"); }

			int val = Industry.CompareTo(vehicle.Industry);
			if (val == 0)
			{
				val = Id.CompareTo(vehicle.Id);
			}
			return val;
		}

		/// <summary>
		/// Uses the same key as CompareTo, so the two agree. Name is ignored, so two rows with the
		/// same industry and id but different names count as one vehicle.
		/// </summary>
		public override bool Equals(object obj)
		{
			Vehicle vehicle = obj as Vehicle;
			if (vehicle == null) return false;

			if (Industry.Equals(vehicle.Industry))
			{
				return Id.Equals(vehicle.Id);
			}
			return false;
		}

		/// <summary>
		/// A constant hash keeps equal records on equal hashes, which HashSet needs. It also puts
		/// every item in one bucket, so each lookup runs Equals against the stored items. Any
		/// replacement hash must use only Industry and Id.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Writes the constructor arguments as text: Industry 1, Id 2 and Name Tractor give 1, 2,
		/// "Tractor". Quotes inside Name are written unchanged.
		/// </summary>
		protected override string vConstructorParameters()
		{
			return string.Format("{0}, {1}, \"{2}\"", Industry, Id, Name);
		}
	}

	public class Function : CANDefinitions, IComparable
	{
		/// <summary>
		/// Global functions get industry 0 and vehicle 0, so they key as (0,0,id) in FunctionTable.
		/// </summary>
		public Function(uint id, string description, string notes) : this(0,0,id, description, notes) { }

		public Function(uint industry, uint vehicle, uint id,string description, string notes)
		{
			Industry = industry;
			Vehicle = vehicle;
			Id = id;
			Description = description;
			Notes = notes;
		}

		public uint Industry { get; protected set; }
		public uint Vehicle { get; protected set; }
		public uint Id { get; protected set; }
		public string Description { get; protected set; }
		public string Notes { get; protected set; }

		protected override string ClassName
		{
			get
			{
				return "Function";
			}
		}

		/// <summary>
		/// Shows only the key, so Industry 1, Vehicle 2, Id 130 gives "(1,2) 130". Description and
		/// Notes are left out.
		/// </summary>
		public override string ToString()
		{
			return string.Format("({0},{1}) {2}", Industry, Vehicle, Id);
		}

		/// <summary>
		/// Compares three levels in turn. A later field is consulted only when every earlier one
		/// ties, so (0,5,1) sorts before (1,0,0).
		/// </summary>
		public int CompareTo(object obj)
		{
			Function function = obj as Function;
			if (function == null)
			{ throw new ArgumentException("Cannot compare obj to Function"); }

			int val = Industry.CompareTo(function.Industry);
			if (val == 0)
			{
				val = Vehicle.CompareTo(function.Vehicle);
			}
			if (val == 0)
			{
				val = Id.CompareTo(function.Id);
			}
			return val;
		}

		public override bool Equals(object obj)
		{
			Function function = obj as Function;
			if (function == null) return false;

			if (Industry.Equals(function.Industry))
			{
				if (Vehicle.Equals(function.Vehicle))
				{
					return Id.Equals(function.Id);
				}
			}
			return false;
		}

		public override int GetHashCode()
		{
			return 0;
		}
		protected override string vConstructorParameters()
		{
			return string.Format("{0}, {1}, {2}, \"{3}\", \"{4}\"", Industry, Vehicle, Id, Description, Notes);
		}
	}

	public class SourceAddress : CANDefinitions, IComparable
	{
		public SourceAddress(uint industry, uint address, string name, string notes)
		{
			Industry = industry;
			Address = address;
			Name = name;
			Notes = notes;
		}

		public uint Industry { get; protected set; }
		public uint Address { get; protected set; }
		/// <summary>
		/// The X2 format pads to at least two uppercase hex digits: Address 249 gives "F9" and 5
		/// gives "05".
		/// </summary>
		public string SA { get { return Address.ToString("X2"); } }
		public string Name { get; protected set; }
		public string Notes { get; protected set; }

		protected override string ClassName
		{
			get
			{
				return "SourceAddress";
			}
		}

		public override string ToString()
		{
			return string.Format("({0}) {1:X2}", Industry, Address);
		}

		/// <summary>
		/// CANTables loads global addresses with Industry 0, so they sort ahead of the
		/// group-specific addresses 1 to 5 that share an address.
		/// </summary>
		public int CompareTo(object obj)
		{
			SourceAddress sa = obj as SourceAddress;
			if (sa == null)
			{
				throw new ArgumentException("Cannot compare obj to Source Address");
			}

			int val = Industry.CompareTo(sa.Industry);
			if (val == 0)
			{
				val = Address.CompareTo(sa.Address);
			}
			return val;
		}

		public override bool Equals(object obj)
		{
			SourceAddress sa = obj as SourceAddress;
			if (sa == null) return false;

			if (Industry.Equals(sa.Industry))
			{
				return Address.Equals(sa.Address);
			}
			return false;
		}

		public override int GetHashCode()
		{
			return 0;
		}
		protected override string vConstructorParameters()
		{
			return string.Format("{0}, {1}, \"{2}\", \"{3}\"", Industry, Address, Name, Notes);
		}
	}

	public class PGN : CANDefinitions, IComparable
	{
		public PGN(uint id, string parameterName, string acronym, string description, string notes, string document)
		{
			Id = id;
			ParameterName = parameterName;
			Acronym = acronym;
			Description = description;
			Notes = notes;
			Document = document;
		}

		public uint Id { get; protected set; }
		public string ParameterName { get; protected set; }
		public string Acronym { get; protected set; }
		public string Description { get; protected set; }
		public string Notes { get; protected set; }
		public string Document { get; protected set; }

		protected override string ClassName
		{
			get
			{
				return "PGN";
			}
		}

		public override string ToString()
		{
			return string.Format("({0}) {1}", Id, Acronym);
		}

		/// <summary>
		/// The key is Id alone. Two PGNs with the same Id but different labels compare as equal and
		/// count as equal.
		/// </summary>
		public int CompareTo(object obj)
		{
			PGN pgn = obj as PGN;
			if (pgn == null)
			{
				throw new ArgumentException("Cannot compare obj to PGN");
			}
			return Id.CompareTo(pgn.Id);
		}

		public override bool Equals(object obj)
		{
			PGN pgn = obj as PGN;
			if (pgn == null) return false;

			return Id.Equals(pgn.Id);
		}

		public override int GetHashCode()
		{
			return 0;
		}
		protected override string vConstructorParameters()
		{
			return string.Format("{0}, \"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\"", Id, ParameterName, Acronym, Description, Notes, Document);
		}
	}

	public class SPN : CANDefinitions, IComparable
	{
		/// <summary>
		/// Set true only when all six numeric text fields parse. When it is false, SPStartBit,
		/// StartBit, ScaleFactor, OffsetValue, RangeMax, LengthMin and LengthMax all stay 0.
		/// </summary>
		public bool CanParse;

		/// <summary>
		/// The chained call runs the protected constructor first. The PGN_Ids field initializer has
		/// already run by then, so Add has a list to append to.
		/// </summary>
		public SPN(uint pGN_Id, uint id, string name, string description, string notes, string document) : this(id, name, description, notes, document)
		{
			PGN_Ids.Add(pGN_Id);
		}

		public SPN(List<uint> pgn_ids, uint id, string name, string description, string notes, string document) : this(id, name, description, notes, document)
		{
			// Stores the caller's list itself, not a copy. Later AddPGN calls therefore change
			// that list, and changes the caller makes show up here.
			PGN_Ids = pgn_ids;
		}

		protected List<uint> PGN_Ids = new List<uint>();

		protected SPN(uint id, string name, string description, string notes, string document)
		{
			Id = id;
			Name = name;
			Description = description;
			Notes = notes;
			Document = document;
		}

		public SPN(uint pGNID, uint id, string name, string description, string notes, string document, string positionInPGN, string sPStartBit, string sPNLength, string resolution,
			string offset, string dataRange, string operationalRange, string units, string slotIdentifier, string slotName, string sPNType
			, string scaleFactor, string offsetValue, string rangeMax, string lengthMin, string lengthMax)
			: this(pGNID, id, name, description, notes, document)
		{
			PositionInPGN = positionInPGN;

			// The && chain stops at the first failed parse, and nothing is assigned unless all six
			// succeed. A row with one bad number therefore keeps every numeric field at 0 rather
			// than a partial mix.
			if(Double.TryParse(sPStartBit,out double _sp) &&
		    Double.TryParse(scaleFactor,out double _sf) &&
			Double.TryParse(offsetValue, out double _off) &&
			Double.TryParse(rangeMax, out double _range) &&
			Int32.TryParse(lengthMin, out int _min) &&
			Int32.TryParse(lengthMax, out int _max))
			{
				SPStartBit = _sp;
				ScaleFactor = _sf;
				OffsetValue = _off;
				RangeMax = _range;
				LengthMin = _min;
				LengthMax = _max;
				CanParse = true;

				// b is the zero-based byte index, and the cast truncates. For SPStartBit 1.1, b is
				// 0 and StartBit is 0*8 + 1 - 1 = 0.
				int b = (int)SPStartBit - 1;

				// Worked example: SPStartBit 2.3 (byte 2, bit 3) gives b = 1, then 1*8 + 3 - 1 = 10.
				// The bit digit is rounded, as 2.3 - 2 is slightly below 0.3 in a double.
				StartBit = (b * 8) + (int)Math.Round((SPStartBit - (b + 1)) * 10) - 1;

			}
			// These text fields are stored whether or not the numeric parse succeeded.
			SPNLength = sPNLength;
			Resolution = resolution;
			Offset = offset;
			DataRange = dataRange;
			OperationalRange = operationalRange;
			Units = units;
			SlotIdentifier = slotIdentifier;
			SlotName = slotName;
			SPNType = sPNType;
		}

		/// <summary>
		/// Sorts ascending again on every enumeration. Duplicate ids in PGN_Ids are kept.
		/// </summary>
		public IEnumerable<uint> PGNIds { get { return PGN_Ids.OrderBy(x => x); } }

		public uint Id { get; protected set; }
		public string Name { get; protected set; }
		public string Description { get; protected set; }
		public string Notes { get; protected set; }
		public string Document { get; protected set; }
		public string PositionInPGN { get; protected set; }
		public double SPStartBit { get; protected set; }
		public int StartBit { get; protected set; }
		public string SPNLength { get; protected set; }
		public string Resolution { get; protected set; }
		public string Offset { get; protected set; }
		public string DataRange { get; protected set; }
		public string OperationalRange { get; protected set; }
		public string Units { get; protected set; }
		public string SlotIdentifier { get; protected set; }
		public string SlotName { get; protected set; }
		public string SPNType { get; protected set; }
		public double ScaleFactor { get; protected set; }
		public double OffsetValue { get; protected set; }
		public double RangeMax { get; protected set; }
		public int LengthMin { get; protected set; }
		public int LengthMax { get; protected set; }

		/// <summary>
		/// Each optional line is skipped only when its text is exactly "", so a null field still
		/// prints its label. Start Bit appears only when CanParse is true. For example, SPNType
		/// "Measured" with Units "" gives "Type: Measured\r\n".
		/// </summary>
		public string ExtendedNotes
		{
			get
			{
				return
					"Notes: " + Notes + "\r\n\r\n" +
					((SPNType == "") ? "" : "Type: " + SPNType + ((Units == "") ? "" : " (Unit:" + Units + ")") + "\r\n") +
					((SlotName == "") ? "" : "SlotName: " + SlotName + ((SlotIdentifier == "") ? "" : " (ID: " + SlotIdentifier + ")") + "\r\n") +
					((DataRange == "") ? "" : "Data Range: " + DataRange + "\r\n") +
					((OperationalRange == "") ? "" : "Operational Range: " + OperationalRange + "\r\n") +
					((!CanParse) ? "" : "Start Bit: " + SPStartBit + "\r\n") +
					((SPNLength == "") ? "" : "SP Length: " + SPNLength + "\r\n") +
					((Resolution == "") ? "" : "Scale: " + Resolution + "\r\n") +
					((Offset == "") ? "" : "Offset: " + Offset + "\r\n");

			}
		}

		/// <summary>
		/// A linear scan over the stored ids, which runs on every call.
		/// </summary>
		public bool HasPGN(uint pgn_Id)
		{
			return PGN_Ids.Any(x => (x == pgn_Id));
		}

		public bool HasPGN(PGN pgn)
		{
			if (pgn == null) return false;
			return HasPGN(pgn.Id);
		}

		protected override string ClassName
		{
			get
			{
				return "SPN";
			}
		}

		/// <summary>
		/// There is no duplicate check, so adding the same id twice lists it twice in PGNIds and
		/// PGNList.
		/// </summary>
		public void AddPGN(uint PGN)
		{
			PGN_Ids.Add(PGN);
		}

		/// <summary>
		/// Produces one line per PGN id, ascending, as "(id)acronym". Lines are joined by CRLF with
		/// none after the last. Each acronym comes from CANBusLookup.PGNLookup for that id.
		/// </summary>
		public string PGNList()
		{
			return string.Join("\r\n", PGNIds.Select(s => string.Format("({0}){1}", s, CANBusLookup.PGNLookup(s).Acronym)));
		}

		public override string ToString()
		{
			return string.Format("{0}", Id);
		}

		public int CompareTo(object obj)
		{
			SPN spn = obj as SPN;
			if (spn == null)
			{
				throw new ArgumentException("Cannot compare obj to SPN");
			}
			return Id.CompareTo(spn.Id);
		}

		public override bool Equals(object obj)
		{
			SPN spn = obj as SPN;
			if (spn == null) return false;

			return Id.Equals(spn.Id);
		}

		public override int GetHashCode()
		{
			return 0;
		}
		/// <summary>
		/// The doubled braces emit literal braces, so PGN ids 1 and 2 give new
		/// List&lt;uint&gt;(){1,2} ahead of the other arguments.
		/// </summary>
		protected override string vConstructorParameters()
		{
			return string.Format("new List<uint>(){{{0}}}, {1}, \"{2}\", \"{3}\", \"{4}\", \"{5}\"", string.Join(",", PGNIds), Id, Name, Description, Notes, Document);
		}
	}

	/// <summary>
	/// Keyed by Id alone. The options it holds sit in Values and are added only through
	/// AddFunctionValues.
	/// </summary>
	public class Functionality : IComparable
	{
		public uint Id { get; protected set; }
		public string Name { get; protected set; }

		protected HashSet<FunctionalityValues> Values = new HashSet<FunctionalityValues>();

		public Functionality(uint id, string name)
		{
			this.Id = id;
			this.Name = name;
		}

		/// <summary>
		/// Returns false and keeps the stored entry when one with the same OptionByte and Value
		/// exists. Usage plays no part in that match.
		/// </summary>
		public bool AddFunctionValues(FunctionalityValues value)
		{
			return Values.Add(value);
		}

		public int CompareTo(object obj)
		{
			Functionality functionality = obj as Functionality;
			if (functionality == null)
			{
				throw new ArgumentException("Cannot compare obj to Functionality");
			}
			return Id.CompareTo(functionality.Id);
		}

		public override bool Equals(object obj)
		{
			Functionality functionality = obj as Functionality;
			if (functionality == null) return false;

			return Id.Equals(functionality.Id);
		}

		public override int GetHashCode()
		{
			return 0;
		}
	}

	public class FunctionalityValues : IComparable
	{
		public FunctionalityValues(uint optionByte, uint value, string usage)
		{
			OptionByte = optionByte;
			Value = value;
			Usage = usage;
		}

		public uint OptionByte { get; protected set; }
		public uint Value { get; protected set; }
		public string Usage { get; protected set; }

		/// <summary>
		/// Orders by OptionByte, then Value. Usage is never compared.
		/// </summary>
		public int CompareTo(object obj)
		{
			FunctionalityValues functionalityValues = obj as FunctionalityValues;
			if (functionalityValues == null)
			{
				throw new ArgumentException("Cannot compare obj to Functionality Values");
			}
			int val = OptionByte.CompareTo(functionalityValues.OptionByte);
			if (val == 0)
			{
				val = Value.CompareTo(functionalityValues.Value);
			}
			return val;
		}

		public override bool Equals(object obj)
		{
			FunctionalityValues functionalityValues = obj as FunctionalityValues;
			if (functionalityValues == null) return false;

			if (OptionByte.Equals(functionalityValues.OptionByte))
			{
				return Value.Equals(functionalityValues.Value);
			}
			return false;
		}

		public override int GetHashCode()
		{
			return 0;
		}
	}

	public static class CANTables
	{
		/// <summary>
		/// These public static sets are filled once by the static constructor and can be changed by
		/// any caller afterwards.
		/// </summary>
		public static HashSet<Industry> IndustryTable = new HashSet<Industry>();
		public static HashSet<Manufacturer> ManufacturerTable = new HashSet<Manufacturer>();
		public static HashSet<Vehicle> VehicleTable = new HashSet<Vehicle>();
		public static HashSet<Function> FunctionTable = new HashSet<Function>();
		public static HashSet<SourceAddress> SourceAddressTable = new HashSet<SourceAddress>();
		public static HashSet<PGN> PGNTable = new HashSet<PGN>();
		public static HashSet<SPN> SPNTable = new HashSet<SPN>();
		static HashSet<Functionality> FunctionalityTable = new HashSet<Functionality>();

		/// <summary>
		/// Runs once, on the first access to any static member of CANTables. An exception here,
		/// such as a missing file or a failed uint.Parse, surfaces as a TypeInitializationException
		/// on that access, and the type stays unusable afterwards.
		/// </summary>
		static CANTables()
		{
			CSVReader reader = new CSVReader();
			reader.CellFormat = CellFormat;

			// Every uint.Parse in these loops throws on a blank or non-numeric id, which aborts
			// the whole load.
			var industryData = reader.ParseFile("./LookUpTables/Industry Groups.csv");
			foreach (var row in industryData.Rows)
			{
				IndustryTable.Add(new Industry(uint.Parse(row["industry_group_id"]), row["industry_group_description"]));
			}

			var manufacturerData = reader.ParseFile("./LookUpTables/Manufacturer IDs.csv");
			foreach (var row in manufacturerData.Rows)
			{
				ManufacturerTable.Add(new Manufacturer(uint.Parse(row["value"]), row["manufacturer"], row["location"]));
			}

			CSVTable globalFunctionData = reader.ParseFile("./LookUpTables/Global NAME Functions.csv");
			foreach (var row in globalFunctionData.Rows)
			{
				FunctionTable.Add(new Function(uint.Parse(row["function_id"]), row["function_description"], row["notes"]));
			}

			// Each row yields both a Function and a Vehicle. Rows sharing an industry and vehicle
			// pair add that Vehicle only once, keeping the first row's description.
			CSVTable igFuctionData = reader.ParseFile("./LookUpTables/IG Specific NAME Function.csv");
			foreach (var row in igFuctionData.Rows)
			{
				FunctionTable.Add(new Function(uint.Parse(row["industry_group_id"]), uint.Parse(row["vehicle_system_id"]), uint.Parse(row["function_id"]), row["function_description"], row["notes"]));
				VehicleTable.Add(new Vehicle(uint.Parse(row["industry_group_id"]), uint.Parse(row["vehicle_system_id"]), row["vehicle_system_description"]));
			}

			var globalSAData = reader.ParseFile("./LookUpTables/Global Source Addresses.csv");
			foreach (var row in globalSAData.Rows)
			{
				// Global addresses are tagged with industry 0 to keep them apart from the
				// group-specific files loaded next.
				SourceAddressTable.Add(new SourceAddress(0, uint.Parse(row["source_address_id"]), row["name"], row["notes"]));
			}

			// Loads five files, IG1 to IG5, and tags each file's rows with its loop number as the
			// industry.
			for (uint i = 1; i <= 5; i++)
			{
				var saData = reader.ParseFile(string.Format("./LookUpTables/IG{0} Source Addresses.csv", i));
				foreach (var row in saData.Rows)
				{
					SourceAddressTable.Add(new SourceAddress(i, uint.Parse(row["source_address_id"]), row["name"], row["notes"]));
				}
			}

			var pgnspndata = reader.ParseFile("./LookUpTables/SPNs and PGNs.csv");
			foreach (var row in pgnspndata.Rows)
			{
				uint pgn_uint;
				if (!uint.TryParse(row["pgn"], out pgn_uint))
				{
					Console.WriteLine("PGN Failed: " + row["pgn"]);
				}
				// Many rows share one PGN, and HashSet keeps the first, so its labels come from
				// the earliest row for that id.
				PGNTable.Add(new PGN(uint.Parse(row["pgn"]), row["parameter_group_label"], row["acronym"], row["pgn_description"], row["pgn_notes"], row["pgn_document"]));

				uint spn_uint;
				// A row with a blank or non-numeric spn contributes only its PGN.
				if (uint.TryParse(row["spn"], out spn_uint))
				{
					SPN spn = new SPN(uint.Parse(row["pgn"]), uint.Parse(row["spn"])
						, row["spn_name"], row["spn_description"], row["spn_notes"], row["spn_document"],
						row["spn_position_in_pgn"], row["sp_start_bit"], row["spn_length"], row["resolution"]
						, row["offset"], row["data_range"], row["operational_range"], row["units"], row["slot_identifier"], row["slot_name"], row["spn_type"],
						row["scale_factor"], row["offset_value"], row["range_maximum"], row["length_min"], row["length_max"]);

					// Add returns false when an SPN with this id is already stored. The stored one
					// is then fetched and this row's PGN id appended, and the new object's other
					// fields are discarded. SPN 100 rows under PGN 1 and PGN 2 end as one SPN with
					// PGNIds 1,2.
					if (!SPNTable.Add(spn))
					{
						spn = SPNTable.First(x => x.Equals(spn));
						spn.AddPGN(pgn_uint);
					}
				}
			}
		}

		/// <summary>
		/// Trim strips quote characters from both ends, then doubled quotes collapse to one. A cell
		/// "5"" pipe" becomes 5" pipe.
		/// </summary>
		private static string CellFormat(string value, int index)
		{
			return value.Trim(new char[] { '\"' }).Replace("\"\"", "\"");
		}
	}
}
