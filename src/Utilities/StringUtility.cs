/*
 * Indents every line of a string by two spaces.
 */
using System.Text.RegularExpressions;

namespace ReportTool.Utilities
{
  public class StringUtility
  {
    private static Regex IndentRegex = new Regex("^", RegexOptions.Multiline);

    public static string Indent(string str)
    {
      return Indent(str, 2);
    }

    private static string Indent(string str, int offset)
    {
      // "^" in multiline mode matches each line start, and TrimEnd drops trailing space, so "a\n"
      // becomes "  a".
      return IndentRegex.Replace(str, string.Empty.PadRight(offset)).TrimEnd();
    }
  }
}
