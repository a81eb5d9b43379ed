using ReportTool.Enums;
using System.Windows.Forms;

namespace ReportTool.Utilities
{
  public class ValidationUtility
  {
    public static bool CheckInteger(ErrorProvider ep, Control target, TextBox value, int min, int max, bool isRequired = true)
    {
      if (string.IsNullOrEmpty(value.Text))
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

      int num;
      if (int.TryParse(value.Text, out num) == false)
      {
        ep.SetError(target, MessageEnum.E_InputFormatWrong.GetMessage());
        return false;
      }

      if (NumericUtility.CheckRange(num, min, max) == false)
      {
        ep.SetError(target, MessageEnum.E_InputHasWrong.GetMessage());
        return false;
      }

      return true;
    }
  }
}
