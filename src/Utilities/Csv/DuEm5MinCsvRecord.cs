/*
 * Turns one line of a 5-minute indoor-unit energy-management log into seven 50-slot arrays for
 * addresses 1..50 (slot = address - 1). The getter overrides read those slots. IsStopped treats
 * control modes 0 and 4 as stopped. IsDf reports true only for mode 3. SetTemp is exposed as the
 * cooling set point.
 */
using ReportTool.Enums;
using System;

namespace ReportTool.Utilities.Csv
{
    internal class DuEm5MinCsvRecord : AbstractCsvRecord
    {
        /// <summary>
        /// Each array has 50 slots; address 1 is slot 0 and address 50 is slot 49, and any other
        /// address throws IndexOutOfRangeException.
        /// </summary>
        public float? [] InsideTemp{ get; private set; }    //0.1℃
        public int? [] InsideHumidity{ get; private set; }
        public float? [] SetTemp{ get; private set; }    //0.1℃
        public int? [] SetHumidity{ get; private set; }
        public int? [] ControlMode{ get; private set; }    //0:STOP,2:BLOWING,3:DRY,4:HUMIDIFIER
        public int? [] ControlSchedule{ get; private set; }    //0:START/STOP,1:Start Request
        public int? [] ErrorLevel{ get; private set; }    //0:OFF,1~4

        /// <summary>
        /// Only InsideTemp is served; every other item returns null.
        /// </summary>
        public override float? GetTemp(int address, RefTempItemEnum item)
        {
            switch (item)
            {
                case RefTempItemEnum.InsideTemp:
                    return InsideTemp[address - 1];
                default:
                    break;
            }

            return null;
        }

        public override int? GetHumidity(int address, RefTempItemEnum item)
        {
            switch (item)
            {
                case RefTempItemEnum.InsideHumidity:
                    return InsideHumidity[address - 1];
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// The single SetTemp block is returned as the cooling set point.
        /// </summary>
        public override float? GetCoolSetTemp(int address)
        {
            return SetTemp[address - 1];
        }

        public override int? GetSetHumidity(int address)
        {
            return SetHumidity[address - 1];
        }

        /// <summary>
        /// A null control mode counts as not stopped; modes 0 and 4 count as stopped.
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
                case 4:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A null control mode gives false; only mode 3 gives true.
        /// </summary>
        public override bool IsDf(int address)
        {
            var controlMode = ControlMode[address - 1];
            if (!controlMode.HasValue)
            {
                return false;
            }
            if (controlMode == 3)
            {
                return true;
            }
            return false;
        }

        private DuEm5MinCsvRecord()
        {
            int slotCount = 50;
            InsideTemp = new float?[slotCount];
            InsideHumidity = new int?[slotCount];
            SetTemp = new float?[slotCount];
            SetHumidity = new int?[slotCount];
            ControlMode = new int?[slotCount];
            ControlSchedule = new int?[slotCount];
            ErrorLevel = new int?[slotCount];
        }

        public static DuEm5MinCsvRecord ConvertToRecord(string line)
        {
            return ConvertToRecord(line.Split(','));
        }

        private static DuEm5MinCsvRecord ConvertToRecord(string[] values)
        {
            // 351 fields is the timestamp plus seven blocks of 50 (1 + 7 × 50).
            if (values.Length < 351)
            {
                return null;
            }

            DateTime dt;
            if (!DateTimeUtility.TryParseExtra(values[0], "yyyy/M/d H:mm", out dt))
            {
                return null;
            }

            var record = new DuEm5MinCsvRecord()
            {
                TimeStamp = dt,
            };

            // Block k starts at column 1 + 50k. ControlMode and ErrorLevel use the inclusive-range
            // overload 0..4, while ControlSchedule uses the allowed-set overload. The first block
            // that fails drops the whole line.
            if (!CastToFloatArray(values, 1, -99.9f, 99.9f, record.InsideTemp)
              || !CastToIntArray(values, 51, 0, 100, record.InsideHumidity)
              || !CastToFloatArray(values, 101, -99.9f, 99.9f, record.SetTemp)
              || !CastToIntArray(values, 151, 0, 100, record.SetHumidity)
              //0:STOP,2:BLOWING,3:DRY,4:HUMIDIFIER
              || !CastToIntArray(values, 201, 0, 4, record.ControlMode)
              //0:START/STOP,1:Start Request
              || !CastToIntArray(values, 251, new int[] { 0, 1 }, record.ControlSchedule)
              //0:OFF,1~4
              || !CastToIntArray(values, 301, 0, 4, record.ErrorLevel)
                )
            {
                return null;
            }

            return record;
        }
    }
}
