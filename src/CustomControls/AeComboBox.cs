/*
 * Binds a list of AeEnum values to the combo box, showing each one's GetString text. The selected
 * AE is exposed as a nullable value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ReportTool.Enums;

namespace ReportTool.CustomControls
{
    /// <summary>
    /// 接続先(AE)を選択するコンボボックスです。項目は Key に表示名、Value に AE を持ちます。
    /// </summary>
    public class AeComboBox : ComboBox
    {
        #region フィールド
        /// <summary>
        /// 選択肢の AE
        /// </summary>
        private List<AeEnum> _AeList;
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択肢の AE（呼出し元が登録できる接続先だけを渡す）
        /// </summary>
        public List<AeEnum> AeList
        {
            get { return this._AeList; }
            set
            {
                this._AeList = value;
                // Pairs are built in list order, so item positions equal _AeList indexes, which
                // the SelectedAe setter depends on. A null list clears the data source.
                this.DataSource = value?.Select(ae => new KeyValuePair<string, AeEnum>(ae.GetString(), ae)).ToList();
            }
        }
        /// <summary>
        /// 選択中の AE（未選択は null）
        /// </summary>
        public AeEnum? SelectedAe
        {
            // No selection (-1) gives null instead of casting SelectedValue.
            get { return this.SelectedIndex < 0 ? (AeEnum?)null : (AeEnum)this.SelectedValue; }
            // A null value, a missing list or an AE not in the list all give -1, which clears the
            // selection.
            set { this.SelectedIndex = value.HasValue && this._AeList != null ? this._AeList.IndexOf(value.Value) : -1; }
        }
        #endregion
    }
}
