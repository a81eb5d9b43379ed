using System.Windows.Forms;

namespace ReportTool.Controls.Templates
{
    /// <summary>
    /// 設定画面を構成するユーザーコントロールの基底クラスです。
    /// </summary>
    public class AbstractControl : UserControl
    {
    }
}
