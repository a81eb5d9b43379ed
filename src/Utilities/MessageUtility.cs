/*
 * Shows message boxes with a caption and icon for each severity. Show picks the kind from the
 * first letter of the MessageEnum name (I, Q, W or E) and formats the text with args. Every error
 * path also writes to the log.
 */
using ReportTool.Enums;
using System;
using System.Net;
using System.Windows.Forms;

namespace ReportTool.Utilities
{
  public class MessageUtility
  {
    public static DialogResult Show(MessageEnum message, params string[] args)
    {
      var dr = DialogResult.OK;
      // A name starting with any other letter shows nothing and returns OK. Only the Q case
      // returns the user's Yes/No choice.
      switch (message.ToString()[0])
      {
        case 'I':
          ShowInfomation(message.GetMessage(args));
          break;
        case 'Q':
          dr = ShowQuestion(message.GetMessage(args));
          break;
        case 'W':
          ShowWarning(message.GetMessage(args));
          break;
        case 'E':
          ShowError(message.GetMessage(args));
          break;
      }
      return dr;
    }

    public static void ShowInfomation(string message)
    {
      MessageBox.Show(message, "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public static DialogResult ShowQuestion(string message)
    {
      return MessageBox.Show(message, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    }

    public static void ShowWarning(string message)
    {
      MessageBox.Show(message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public static void ShowError(string message)
    {
      ShowError(message, MessageBoxButtons.OK);
    }

    public static DialogResult ShowError(string message, MessageBoxButtons buttons)
    {
      LogUtility.GetInstance().Write(LogUtility.LogTypeEnum.Error, message);
      return MessageBox.Show(message, "エラー", buttons, MessageBoxIcon.Error);
    }

    public static void ShowError(Exception ex)
    {
      LogUtility.GetInstance().Write(ex);
      // The user sees a generic communication or exception message, while the exception details go
      // only to the log.
      var message = ex is WebException ?
        MessageEnum.E_CommunicationError.GetMessage() : MessageEnum.E_ExceptionOccurred.GetMessage();
      MessageBox.Show(message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
}
