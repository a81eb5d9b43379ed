/*
 * Turns one line of a 5-minute HiQ energy-management log into eleven 50-slot arrays for addresses
 * 1..50 (slot = address - 1). GetTemp serves the inside, outdoor and option-sensor temperatures,
 * and GetCoolSetTemp returns SetTemp. IsStopped and IsDf each match a small set of ControlMode
 * codes. Any block that fails to parse drops the whole line.
 */
using ReportTool.Enums;
using System;

namespace ReportTool.Utilities.Csv
{
    public class HiQEm5MinCsvRecord: AbstractCsvRecord
    {
        public float? [] InsideTemp{ get; private set; }    //0.1℃
		public float? [] SetTemp{ get; private set; }    //0.1℃
		public float? [] OutdoorTemp{ get; private set; }    //0.1℃
		public int? [] ControlMode{ get; private set; }    //0:STOP,17:FAN,18:C1COOL,19:STOP(center),33:C1HEAT,34:PREHEAT,35:DEFROST,97:DEFROST(1sys),98:DEFROST(other),136:Verify Air Flow (AC)
		public int? [] ControlSchedule{ get; private set; }    //0:START/STOP,1:Start Request,6:Airflow Verification
		public int? [] DefrostSchedule{ get; private set; }    //0:Normal,1:Forced Defrost,6:Airflow Verification
		public int? [] ErrorLevel{ get; private set; }    //0:OFF,1,2,3,4,5
		public float? [] OptionSensor{ get; private set; }    //0.1℃
		public int? [] Demand{ get; private set; }    //0:OFF,1:15% down,3:100% down
		public int? [] DemandLevel{ get; private set; }
		public int? [] DemandControl{ get; private set; }    //0:None,1:Forced stop,2:Compulsive

		public override float? GetCoolSetTemp(int address)
		{
			return SetTemp[address - 1];
		}

		/// <summary>
		/// Three items are served: InsideTemp, OutsideTemp (read from OutdoorTemp) and
		/// OptionSensor. Any other item returns null.
		/// </summary>
		public override float? GetTemp(int address, RefTempItemEnum item)
        {
			switch (item)
			{
				case RefTempItemEnum.InsideTemp:
					return InsideTemp[address - 1];
				case RefTempItemEnum.OutsideTemp:
					return OutdoorTemp[address - 1];
				case RefTempItemEnum.OptionSensor:
					return OptionSensor[address - 1];
				default:
					break;
			}

			return null;
		}

		/// <summary>
		/// Null counts as not stopped. Only 0 and 136 count as stopped, so 19, which the property
		/// comment labels STOP(center), gives false.
		/// </summary>
		public override bool IsStopped(int address)
		{
			var controlMode = ControlMode[address - 1];
			if (!controlMode.HasValue)
			{
				return false;
			}

			switch (controlMode.Value)
			{
				case 0:
				case 136:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Only codes 97 and 98 return true; 35, labelled DEFROST, and a null mode both give false.
		/// </summary>
		public override bool IsDf(int address)
		{
			var controlMode = ControlMode[address - 1];
			if (!controlMode.HasValue)
			{
				return false;
			}

			switch (controlMode.Value)
			{
				case 97:
				case 98:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Private, so instances come only from ConvertToRecord; all eleven arrays get 50 slots.
		/// </summary>
		private HiQEm5MinCsvRecord()
        {
            int slotCount = 50;
            InsideTemp = new float?[slotCount];
            SetTemp = new float?[slotCount];
            OutdoorTemp = new float?[slotCount];
            ControlMode = new int?[slotCount];
            ControlSchedule = new int?[slotCount];
            DefrostSchedule = new int?[slotCount];
            ErrorLevel = new int?[slotCount];
            OptionSensor = new float?[slotCount];
            Demand = new int?[slotCount];
            DemandLevel = new int?[slotCount];
            DemandControl = new int?[slotCount];
        }

        public static HiQEm5MinCsvRecord ConvertToRecord(string line)
        {
            return ConvertToRecord(line.Split(','));
        }

        private static HiQEm5MinCsvRecord ConvertToRecord(string[] values)
        {
            // 551 fields is the timestamp plus eleven blocks of 50 (1 + 11 × 50).
            if (values.Length < 551)
            {
                return null;
            }

            DateTime dt;
            if (!DateTimeUtility.TryParseExtra(values[0], "yyyy/M/d H:mm", out dt))
            {
                return null;
            }

            var record = new HiQEm5MinCsvRecord()
            {
                TimeStamp = dt,
            };

            //0:STOP,17:FAN,18:C1COOL,19:STOP(center),33:C1HEAT,34:PREHEAT,35:DEFROST,97:DEFROST(1sys),98:DEFROST(other),136:Verify Air Flow (AC)
            var rangeControlMode = new int[] { 0, 17, 18, 19, 33, 34, 35, 97, 98, 136 };
            //0:START/STOP,1:Start Request,6:Airflow Verification
            var rangeControlSchedule = new int[] { 0, 1, 6 };
            //0:Normal,1:Forced Defrost,6:Airflow Verification
            var rangeDefrostSchedule = new int[] { 0, 1, 6 };
            //0:OFF,1:15% down,3:100% down
            var rangeDemand = new int[] { 0, 1, 3 };
            //0:None,1:Forced stop,2:Compulsive
            var rangeDemandControl = new int[] { 0, 1, 2 };

            //0.1℃
            var rangeTemp = new float[] { -99.9f, 99.9f };

            // Block k starts at column 1 + 50k, so OptionSensor sits at column 351, between
            // ErrorLevel and Demand. All four temperature blocks share the range -99.9..99.9. The
            // first block that fails drops the whole line.
            if (!CastToFloatArray(values, 1, rangeTemp[0], rangeTemp[1], record.InsideTemp)
                    || !CastToFloatArray(values, 51, rangeTemp[0], rangeTemp[1], record.SetTemp)
                    || !CastToFloatArray(values, 101, rangeTemp[0], rangeTemp[1], record.OutdoorTemp)
                    || !CastToIntArray(values, 151, rangeControlMode, record.ControlMode)
                    || !CastToIntArray(values, 201, rangeControlSchedule, record.ControlSchedule)
                    || !CastToIntArray(values, 251, rangeDefrostSchedule, record.DefrostSchedule)
                    || !CastToIntArray(values, 301, 0, 5, record.ErrorLevel)
                    || !CastToFloatArray(values, 351, rangeTemp[0], rangeTemp[1], record.OptionSensor)
                    || !CastToIntArray(values, 401, rangeDemand, record.Demand)
                    || !CastToIntArray(values, 451, 0, 4, record.DemandLevel)
                    || !CastToIntArray(values, 501, rangeDemandControl, record.DemandControl)
                        )
            {
                return null;
            }

            return record;
        }
    }
}
