/*
 * Turns one line of a 5-minute indoor-controller energy log into three 50-slot arrays for
 * addresses 1..50 (slot = address - 1). These hold the cooling set point, the heating set point
 * and the room temperature. A line needs at least 655 fields, but only columns 201..350 are read.
 * The timestamp pattern uses an underscore between the date and the time.
 */
using ReportTool.Enums;
using System;

namespace ReportTool.Utilities.Csv
{
    public class IcEm5MinCsvRecord: AbstractCsvRecord
    {
        public float? [] CoolSetTemp{ get; private set; }
        public float? [] HeatSetTemp{ get; private set; }
        public float? [] RoomTemp{ get; private set; }

        public override float? GetCoolSetTemp(int address)
        {
            return CoolSetTemp[address - 1];
        }
        
        public override float? GetHeatSetTemp(int address)
        {
            return HeatSetTemp[address - 1];
        }

        /// <summary>
        /// Only InsideTemp is served, read from RoomTemp; every other item returns null.
        /// </summary>
        public override float? GetTemp(int address, RefTempItemEnum item)
        {
            switch (item)
            {
                case RefTempItemEnum.InsideTemp:
                    return RoomTemp[address - 1];
                default:
                    break;
            }

            return null;
        }

        private IcEm5MinCsvRecord()
        {
            int slotCount = 50;
            CoolSetTemp = new float?[slotCount];
            HeatSetTemp = new float?[slotCount];
            RoomTemp = new float?[slotCount];
        }

        public static IcEm5MinCsvRecord ConvertToRecord(string line)
        {
            return ConvertToRecord(line.Split(','));
        }

        private static IcEm5MinCsvRecord ConvertToRecord(string[] values)
        {
            // A line with fewer than 655 fields is dropped, even though the last column read is
            // 350.
            if (values.Length < 655)
            {
                return null;
            }

            DateTime dt;
            if (!DateTimeUtility.TryParseExtra(values[0], "yyyy/M/d_H:mm", out dt))
            {
                return null;
            }

            var record = new IcEm5MinCsvRecord()
            {
                TimeStamp = dt,
            };

            // All three blocks accept -1000.0..1000.0 and start at 201, 251 and 301, which leaves
            // columns 1..200 and from 351 on unread.
            if (!CastToFloatArray(values, 201, -1000.0f, 1000.0f, record.CoolSetTemp)
                || !CastToFloatArray(values, 251, -1000.0f, 1000.0f, record.HeatSetTemp)
                || !CastToFloatArray(values, 301, -1000.0f, 1000.0f, record.RoomTemp)
                    )
            {
                return null;
            }

            return record;
        }
    }
}
