/*
 * Marks tab page headers with an error icon and tooltip text. Attach runs whenever Icon or
 * TargetControl is set and does nothing until both are present. It then gives the tab control a
 * one-image list, so image index 0 is always the icon.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ReportTool.CustomControls
{
    /// <summary>
    /// タブページの見出しにエラーアイコンとメッセージを表示するクラスです。
    /// </summary>
    public class TabErrorProvider
    {
        #region フィールド
        /// <summary>
        /// エラーアイコン
        /// </summary>
        private Icon _Icon;
        /// <summary>
        /// 対象のタブコントロール
        /// </summary>
        private TabControl _TargetControl;
        #endregion

        #region プロパティ
        /// <summary>
        /// 点滅間隔（ミリ秒）
        /// </summary>
        public int BlinkRate { get; set; }
        /// <summary>
        /// 点滅方法
        /// </summary>
        public ErrorBlinkStyle BlinkStyle { get; set; }
        /// <summary>
        /// エラーアイコン
        /// </summary>
        public Icon Icon
        {
            get { return this._Icon; }
            set
            {
                this._Icon = value;
                this.Attach();
            }
        }
        /// <summary>
        /// 対象のタブコントロール
        /// </summary>
        public TabControl TargetControl
        {
            get { return this._TargetControl; }
            set
            {
                this._TargetControl = value;
                this.Attach();
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// すべてのタブページのエラーを消去する
        /// </summary>
        public void Clear()
        {
            if (this._TargetControl == null) return;
            foreach (TabPage page in this._TargetControl.TabPages)
            {
                // Index -1 removes the icon from the header.
                page.ImageIndex = -1;
                page.ToolTipText = string.Empty;
            }
        }
        /// <summary>
        /// タブページにエラーを設定する
        /// </summary>
        /// <param name="tabIndex">タブページの位置</param>
        /// <param name="message">エラーメッセージ</param>
        public void SetError(int tabIndex, string message)
        {
            // TargetControl must be set, and tabIndex must be a valid page position. A null or
            // empty message clears the page's icon and tooltip.
            TabPage page = this._TargetControl.TabPages[tabIndex];
            page.ImageIndex = string.IsNullOrEmpty(message) ? -1 : 0;
            page.ToolTipText = message ?? string.Empty;
        }
        /// <summary>
        /// アイコンをタブコントロールのイメージリストに設定する
        /// </summary>
        private void Attach()
        {
            if (this._TargetControl == null || this._Icon == null) return;
            // A new list replaces the previous one on every attach. It is 16×16 with 32-bit color
            // so the icon keeps its transparency.
            ImageList images = new ImageList();
            images.ColorDepth = ColorDepth.Depth32Bit;
            images.ImageSize = new Size(16, 16);
            images.Images.Add(this._Icon);
            this._TargetControl.ImageList = images;
            this._TargetControl.ShowToolTips = true;
            // All pages are reset so no header stays marked from before the list was replaced.
            this.Clear();
        }
        #endregion
    }
}
