/*
 * Turns one comma-separated line of a 30-minute outdoor-unit energy-management log into a record
 * of 32-slot arrays, one slot per address from 151 to 182, and answers lookups by address and
 * item. ConvertToRecord(string) splits the line, checks the field count and the timestamp, then
 * fills each array from its own block of 32 columns through the inherited CastToFloatArray and
 * CastToIntArray helpers. If any block fails, the whole line yields null rather than a partly
 * filled record. The getter overrides map an address to slot address - 151 and return null for
 * items they do not handle. Four trailing arrays are filled only when the line is long enough to
 * hold them.
 */
using ReportTool.Enums;
using System;
using System.Linq;

namespace ReportTool.Utilities.Csv
{
    public class CuEm30MinCsvRecord: AbstractCsvRecord
    {
        /// <summary>
        /// Every array here has 32 slots indexed by address minus 151, so address 151 is slot 0 and
        /// 182 is slot 31; slots start as null until ConvertToRecord fills them.
        /// </summary>
        public float? [] LowPressure{ get; private set; }      //0.01MPa
		public float? [] HighPressure{ get; private set; }     //0.01MPa
		public float? [] HighPressureSaturationTemp{ get; private set; }    //0.1℃
		public float? [] LiquidPipeTemp{ get; private set; }    //0.1℃
		public float? [] DischargeTemp{ get; private set; }    //0.1℃
		public float? [] SuctionTemp{ get; private set; }    //0.1℃
		public float? [] OutdoorTemp{ get; private set; }   //0.1℃
		public float? [] TargetEvaporatingTemp{ get; private set; }    //0.1℃
		public float? [] TargetCondensingTemp{ get; private set; }    //0.1℃
		public int? [] CompressorOperatingFreq{ get; private set; }    //Hz
		public int? [] PreArarmLackOfRefrigerant{ get; private set; }    //0:OFF,1:In Operation
		public int? [] PreArarmLiquidBack{ get; private set; }    //0:OFF,1:In Operation
		public int? [] PreArarmCloggingCondenser{ get; private set; }    //0:OFF,1:In Operation
		public int? [] PreArarmShortCycle{ get; private set; }    //0:OFF,1:In Operation
		public int? [] PreArarmHighAmbientTemp{ get; private set; }    //0:OFF,1:In Operation
		public int? [] PreArarmCompOperationTime{ get; private set; }    //0:OFF,1:In Operation
		public int? [] PreArarmSensorTrouble{ get; private set; }    //0:OFF,1:In Operation
		public int? [] ErrorLevel{ get; private set; }    //0:OFF,1
		public int? [] ControlMode{ get; private set; }    //0:STOP,19:STOP(center),37:OPERATION STOP
		public int? [] Demand{ get; private set; }    //0:OFF,1:15% down,3:100% down
		public int? [] DemandLevel{ get; private set; }
		public int? [] DemandControl{ get; private set; }    //0:None,1:Forced stop,2:Compulsive,17:Power Conservation,18:Thermostat OFF,19:STOP(center)
		public float? [] HICInTemp{ get; private set; }    //0.1°C
		public float? [] CondensorOutTemp{ get; private set; }    //0.1°C
		public float? [] AverageRefLevel{ get; private set; }    //0.1mm
		public float? [] LowCutOffValue{ get; private set; }    //Hz

		/// <summary>
		/// Only the two pressure items are served, and any other item returns null. An address
		/// outside 151..182 makes the index fall outside the 32-slot array and throws
		/// IndexOutOfRangeException, for example 150 - 151 = -1.
		/// </summary>
		public override float? GetPressure(int address, EquipDataItemEnum item)
        {
			switch (item)
			{
				case EquipDataItemEnum.LowPressure:
					return LowPressure[address - 151];
				case EquipDataItemEnum.HighPressure:
					return HighPressure[address - 151];
				default:
					break;
			}

			return null;
		}

		/// <summary>
		/// Serves the seven temperature arrays declared above with the same address - 151 slot
		/// mapping. HICInTemp, CondensorOutTemp and the other parsed arrays cannot be reached
		/// through this method and give null.
		/// </summary>
		public override float? GetTemp(int address, EquipDataItemEnum item)
        {
			switch (item)
			{
				case EquipDataItemEnum.HighPressureSaturationTemp:
					return HighPressureSaturationTemp[address - 151];
				case EquipDataItemEnum.LiquidPipeTemp:
					return LiquidPipeTemp[address - 151];
				case EquipDataItemEnum.DischargeTemp:
					return DischargeTemp[address - 151];
				case EquipDataItemEnum.SuctionTemp:
					return SuctionTemp[address - 151];
				case EquipDataItemEnum.OutdoorTemp:
					return OutdoorTemp[address - 151];
				case EquipDataItemEnum.TargetEvaporatingTemp:
					return TargetEvaporatingTemp[address - 151];
				case EquipDataItemEnum.TargetCondensingTemp:
					return TargetCondensingTemp[address - 151];
				default:
					break;
			}

			return null;
		}

		/// <summary>
		/// Only the compressor frequency item is served; every other item yields null.
		/// </summary>
		public override int? GetFrequency(int address, EquipDataItemEnum item)
        {
			switch (item)
			{
				case EquipDataItemEnum.CompressorOperatingFreq:
					return CompressorOperatingFreq[address - 151];
				default:
					break;
			}

			return null;
		}

		/// <summary>
		/// Only ErrorLevel is served here, as a raw 0..5 level; every other item yields null.
		/// </summary>
		public override int? GetLevel(int address, EquipDataItemEnum item)
        {
			switch (item)
			{
				case EquipDataItemEnum.ErrorLevel:
					return ErrorLevel[address - 151];
				default:
					break;
			}

			return null;
		}

		/// <summary>
		/// Turns an int flag into a bool: a null result stays null, 1 gives true, and any other
		/// value such as 0 gives false. PreAlarmOther combines six alarm arrays with Max, and Max
		/// over int? skips nulls, so for example {0, null, 1, 0, null, 0} gives 1 (true) while six
		/// nulls give null.
		/// </summary>
		public override bool? GetPreAlarm(int address, EquipDataItemEnum item)
        {
			int? result = null;

			switch (item)
			{
				case EquipDataItemEnum.PreAlarmLackOfRefrigerant:
					result = PreArarmLackOfRefrigerant[address - 151];
					break;

				case EquipDataItemEnum.PreAlarmOther:
					//EnergyMgmt.csvでは一部未検証値が弾かれる都合でfalse/nullも含まれるがそのまま利用する方針とする
					result = new int?[]
					{
						PreArarmLiquidBack[address - 151],
						PreArarmCloggingCondenser[address - 151],
						PreArarmShortCycle[address - 151],
						PreArarmHighAmbientTemp[address - 151],
						PreArarmCompOperationTime[address - 151],
						PreArarmSensorTrouble[address - 151],
					}.Max();
					break;

				default:
					break;
			}

			if (!result.HasValue)
            {
				return null;
            }

			return result == 1;
		}

		/// <summary>
		/// A missing control mode counts as not stopped. Codes 0, 19 and 136 count as stopped,
		/// while 37, 17 and 18 are accepted by the parser but give false here.
		/// </summary>
		public override bool IsStopped(int address)
		{
			var controlMode = ControlMode[address - 151];
			if (!controlMode.HasValue)
			{
				return false;
			}

			switch (controlMode.Value)
			{
				case 0:
				case 19:
				case 136:
					return true;
			}

			return false;
		}

		/// <summary>
		/// The constructor is private, so instances come only from ConvertToRecord. It allocates
		/// all 26 arrays with 32 slots so that a parse step can write into any slot without a
		/// null-array check.
		/// </summary>
		private CuEm30MinCsvRecord()
        {
			int slotCount = 32;
			LowPressure = new float?[slotCount];
			HighPressure = new float?[slotCount];
			HighPressureSaturationTemp = new float?[slotCount];
			LiquidPipeTemp = new float?[slotCount];
			DischargeTemp = new float?[slotCount];
			SuctionTemp = new float?[slotCount];
			OutdoorTemp = new float?[slotCount];
			TargetEvaporatingTemp = new float?[slotCount];
			TargetCondensingTemp = new float?[slotCount];
			CompressorOperatingFreq = new int?[slotCount];
			PreArarmLackOfRefrigerant = new int?[slotCount];
			PreArarmLiquidBack = new int?[slotCount];
			PreArarmCloggingCondenser = new int?[slotCount];
			PreArarmShortCycle = new int?[slotCount];
			PreArarmHighAmbientTemp = new int?[slotCount];
			PreArarmCompOperationTime = new int?[slotCount];
			PreArarmSensorTrouble = new int?[slotCount];
			ErrorLevel = new int?[slotCount];
			ControlMode = new int?[slotCount];
			Demand = new int?[slotCount];
			DemandLevel = new int?[slotCount];
			DemandControl = new int?[slotCount];
			HICInTemp = new float?[slotCount];
			CondensorOutTemp = new float?[slotCount];
			AverageRefLevel = new float?[slotCount];
			LowCutOffValue = new float?[slotCount];
		}

		/// <summary>
		/// string.Split cuts at every comma and does not handle quotes, so a quoted field that
		/// contains a comma would shift every later column.
		/// </summary>
		public static CuEm30MinCsvRecord ConvertToRecord(string line)
        {
			return ConvertToRecord(line.Split(','));
		}

		private static CuEm30MinCsvRecord ConvertToRecord(string[] values)
        {
			// 705 is one timestamp column plus 22 blocks of 32 (1 + 22 × 32); a shorter line is
			// dropped before any parsing.
			if (values.Length < 705)
            {
				return null;
            }

			DateTime dt;
			// A first column that cannot be read as a date and time in the given pattern rejects
			// the whole line.
			if (!DateTimeUtility.TryParseExtra(values[0], "yyyy/M/d H:mm", out dt))
            {
				return null;
            }

			var record = new CuEm30MinCsvRecord()
			{
				TimeStamp = dt,
			};

            // Block k starts at column 1 + 32k, and column c in a block holds address 151 + (c -
            // start). High pressure is read from column 1 and low pressure from column 33, the
            // reverse of the order the properties are declared. The || chain stops at the first
            // block that fails, and the line is then dropped. Two int bounds mean an inclusive
            // range; an int array means the list of allowed codes.
            if (!CastToFloatArray(values, 1, -7.999f, 7.999f, record.HighPressure)
                || !CastToFloatArray(values, 33, -7.999f, 7.999f, record.LowPressure)
                || !CastToFloatArray(values, 65, -799.9f, 799.9f, record.HighPressureSaturationTemp)
                || !CastToFloatArray(values, 97, -799.9f, 799.9f, record.LiquidPipeTemp)
                || !CastToFloatArray(values, 129, -799.9f, 799.9f, record.DischargeTemp)
                || !CastToFloatArray(values, 161, -799.9f, 799.9f, record.SuctionTemp)
                || !CastToFloatArray(values, 193, -99.9f, 99.9f, record.OutdoorTemp)
                || !CastToFloatArray(values, 225, -799.9f, 799.9f, record.TargetEvaporatingTemp)
                || !CastToFloatArray(values, 257, -799.9f, 799.9f, record.TargetCondensingTemp)
                || !CastToIntArray(values, 289, 0, 254, record.CompressorOperatingFreq)
                || !CastToIntArray(values, 321, new int[] { 0, 1 }, record.PreArarmLackOfRefrigerant)
                || !CastToIntArray(values, 353, new int[] { 0, 1 }, record.PreArarmLiquidBack)
                || !CastToIntArray(values, 385, new int[] { 0, 1 }, record.PreArarmCloggingCondenser)
                || !CastToIntArray(values, 417, new int[] { 0, 1 }, record.PreArarmShortCycle)
                || !CastToIntArray(values, 449, new int[] { 0, 1 }, record.PreArarmHighAmbientTemp)
                || !CastToIntArray(values, 481, new int[] { 0, 1 }, record.PreArarmCompOperationTime)
                || !CastToIntArray(values, 513, new int[] { 0, 1 }, record.PreArarmSensorTrouble)
                || !CastToIntArray(values, 545, 0, 5, record.ErrorLevel)
                //0:STOP,19:STOP(center),37:OPERATION STOP
                || !CastToIntArray(values, 577, new int[] { 0, 17, 18, 19, 37, 136 }, record.ControlMode)
                //0:OFF,1:15% down,3:100% down
                || !CastToIntArray(values, 609, new int[] { 0, 1, 3 }, record.Demand)
                || !CastToIntArray(values, 641, 0, 4, record.DemandLevel)
                //0:None,1:Forced stop,2:Compulsive,17:Power Conservation,18:Thermostat OFF,19:STOP(center)
                || !CastToIntArray(values, 673, new int[] { 0, 1, 2, 17, 18, 19 }, record.DemandControl)
				)
            {
				return null;
            }

			// The four optional blocks take up columns 705..832 (705 + 4 × 32 = 833). A line with
			// 705..832 fields is still accepted, and those four arrays stay all null. A line with
			// 833 or more fields must pass all four blocks or it is dropped.
			if (values.Length >= 833)
            {
				if (!CastToFloatArray(values, 705, -799.9f, 799.9f, record.HICInTemp)
					|| !CastToFloatArray(values, 737, -799.9f, 799.9f, record.CondensorOutTemp)
					|| !CastToFloatArray(values, 769, -799.9f, 799.9f, record.AverageRefLevel)
					|| !CastToFloatArray(values, 801, 0f, 254f, record.LowCutOffValue)
					)
                {
					return null;
                }
            }

			return record;
        }
    }
}
