/*
 * Parses one line of the refrigerant-charge history for one address in 151..182, followed by ten
 * date/amount pairs. Only pairs that have a usable date or a positive amount are kept. Because of
 * this filter, RefrigerantChargeList can be shorter than ten or empty. TimeStamp is set to a
 * DateTime whose tick count equals the address, not to a calendar time.
 */
using ReportTool.Enums;
using System;
using System.Collections.Generic;

namespace ReportTool.Utilities.Csv
{
    public class CuRcCsvRecord: AbstractCsvRecord
    {
		public int Address { get; private set; }
		public List<RefrigerantChargeItem> RefrigerantChargeList { get; private set; }

		private CuRcCsvRecord()
		{
			Address = 0;
			RefrigerantChargeList = new List<RefrigerantChargeItem>();
		}

		public static CuRcCsvRecord ConvertToRecord(string line)
        {
			return ConvertToRecord(line.Split(','));
		}

		private static CuRcCsvRecord ConvertToRecord(string[] values)
        {
			// 21 fields is the address plus ten pairs of two (1 + 10 × 2).
			if (values.Length < 21)
            {
				return null;
            }

			int address;
			// A non-numeric address, or one outside 151..182, rejects the line.
			if (!int.TryParse(values[0], out address) || !NumericUtility.CheckRange(address, 151, 182))
            {
				return null;
            }

            var record = new CuRcCsvRecord()
            {
				TimeStamp = new DateTime(address),
				Address = address,
			};

            //フォーマットはyyyy/MM/ddだが、他データに倣ってあえて柔軟にする
            //日付はキーに使わない
            for (int i = 0; i < 10; ++i)
            {
				string date = null;
				// Pair i takes the date from column 2i + 1 and the amount from column 2i + 2; for
				// example, i = 3 reads columns 7 and 8.
				string value = values[i * 2 + 1];
				// An empty date and the literal "2000/00/00" are both treated as no date. A date
				// that parses is rewritten as yyyy/MM/dd, so "2021/3/5" becomes "2021/03/05". Text
				// that does not parse is kept as it was written.
				if (!string.IsNullOrEmpty(value) && value != "2000/00/00")
                {
					var valueAsDate = DateTime.MinValue;
					//"2000/00/00"も破棄する
					if (DateTimeUtility.TryParseExtra(value, "yyyy/M/d", out valueAsDate))
                    {
						date = valueAsDate.ToString("yyyy/MM/dd");
					}
                    else
                    {
						date = value;
                    }
                }

				float? amount = null;
				float v;
				// The amount is kept only if it parses, lies within 0..999.9 and is strictly
				// positive, so "0" and "0.0" count as no charge.
				if (float.TryParse(values[i * 2 + 2], out v) && NumericUtility.CheckRange(v, 0.0f, 999.9f) && v > 0.0f)
                {
					amount = v;
                }

				// A pair with neither a date nor an amount is left out.
				if (!string.IsNullOrEmpty(date) || amount.HasValue)
                {
					record.RefrigerantChargeList.Add(new RefrigerantChargeItem(i, date, amount));
                }
            }

			return record;
        }

        /// <summary>
        /// Index keeps the pair's original 0..9 position, so gaps left by skipped pairs can still
        /// be seen in the list.
        /// </summary>
        public class RefrigerantChargeItem
        {
			/// <summary>履歴インデックス 0-9 </summary>
			public int Index { get; private set; }
			/// <summary>充填日</summary>
			public string Date { get; private set; }
			/// <summary>充填量</summary>
			public float? Amount { get; private set; }

			public RefrigerantChargeItem(int index, string date, float? amount)
            {
				Index = index;
				Date = date;
				Amount = amount;
            }
        }
    }
}
