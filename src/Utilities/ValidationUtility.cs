/*
 * Validates a text box as an integer within inclusive bounds, setting an ErrorProvider message on
 * target for the first check that fails.
 */
using ReportTool.Enums;
using System.Windows.Forms;

namespace ReportTool.Utilities
{
  public class ValidationUtility
  {
    public static bool CheckInteger(ErrorProvider ep, Control target, TextBox textBox, int min, int max, bool isRequired = true)
    {
      // Empty text fails only when isRequired is set. An optional empty field passes without
      // parsing.
      if (string.IsNullOrEmpty(textBox.Text))
      {
        if (isRequired)
        {
          ep.SetError(target, MessageEnum.E_InputRequire.GetMessage());
          return false;
        }
        else
        {
          return true;
        }
      }

      int number;
      if (int.TryParse(textBox.Text, out number) == false)
      {
        ep.SetError(target, MessageEnum.E_InputFormatWrong.GetMessage());
        return false;
      }

      // The bounds include min and max, e.g. a range of 1–10 accepts 10.
      if (NumericUtility.CheckRange(number, min, max) == false)
      {
        ep.SetError(target, MessageEnum.E_InputHasWrong.GetMessage());
        return false;
      }

      return true;
    }
  }
}
