/*
 * Holds an inclusive range check and a bit count for 32-bit integers.
 */
using ReportTool.Enums;
using System;

namespace ReportTool.Utilities
{
  public class NumericUtility
  {
    public static bool CheckRange<T>(T value, T min, T max)
      where T : IComparable
    {
      if (value.CompareTo(min) < 0 || value.CompareTo(max) > 0)
        return false;
      return true;
    }

    public static int BitsCount(int bits)
    {
      // Sums the bits in pairs, then in nibbles, bytes, halves and the whole word. For example, 11
      // (1011) gives pair counts 01 and 10, and then 3.
      bits = (bits & 0x55555555) + ((bits >>  1) & 0x55555555);
      bits = (bits & 0x33333333) + ((bits >>  2) & 0x33333333);
      bits = (bits & 0x0f0f0f0f) + ((bits >>  4) & 0x0f0f0f0f);
      bits = (bits & 0x00ff00ff) + ((bits >>  8) & 0x00ff00ff);
      bits = (bits & 0x0000ffff) + ((bits >> 16) & 0x0000ffff);
      return bits;
    }
  }
}
