/*
 * A dialog that edits one SeriesSetting: its name plus eight controller settings, each in its own
 * tab of a tab control. On Load the object given to the constructor fills the name text box and
 * the eight ControllerSettingControl instances. AcceptValidation checks the name and checks each
 * tab against the other seven, marking errors on the name label and on the failing tabs. SetResult
 * writes the name straight back into that same object and calls GetSetting on each tab control.
 */
using ReportTool.Controls.Templates;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities;
using System.Windows.Forms;

namespace ReportTool.Dialogs
{
	public class SeriesSettingDialog : AbstractDialog
	{
		#region --- フィールド ---
		/// <summary>
		/// The series being edited, stored by the public constructor; Load reads from it and
		/// SetResult writes the name into it.
		/// </summary>
		private SeriesSetting _Series;
		private TabControlManager _TabControlManager;
		#endregion

		#region --- プロパティ ---
		/// <summary>
		/// Reads and writes the text box directly, so it always holds what is currently on screen.
		/// </summary>
		private string SeriesName
		{
			get { return this.SeriesNameTextBox.Text; }
			set { this.SeriesNameTextBox.Text = value; }
		}
		#endregion

		#region --- コンストラクタ ---
		/// <summary>
		/// InitializeComponent must run first, because the TabControlManager is built over the tab
		/// control that it creates.
		/// </summary>
		private SeriesSettingDialog()
		{
			this.InitializeComponent();

			// 初期化
			this._TabControlManager = new TabControlManager(this.AeSettingTabControl);
		}

		/// <summary>
		/// Chaining to the private constructor ensures the designer controls exist before the
		/// series is stored.
		/// </summary>
		public SeriesSettingDialog(SeriesSetting series) : this()
		{
			this._Series = series;
		}
		#endregion

		#region --- イベント：SeriesSettingDialog ---
		/// <summary>
		/// Controllers must hold at least eight entries; index 0 goes to tab 1 through index 7 to
		/// tab 8, and a shorter list fails at the first missing index.
		/// </summary>
		private void SeriesSettingDialog_Load(object sender, System.EventArgs e)
		{
			SeriesSetting series = this._Series;

			// シリーズ
			this.SeriesName = series.Name;

			// システム
			this.AeSettingTab1Control.SetSetting(series.Controllers[0]);
			this.AeSettingTab2Control.SetSetting(series.Controllers[1]);
			this.AeSettingTab3Control.SetSetting(series.Controllers[2]);
			this.AeSettingTab4Control.SetSetting(series.Controllers[3]);
			this.AeSettingTab5Control.SetSetting(series.Controllers[4]);
			this.AeSettingTab6Control.SetSetting(series.Controllers[5]);
			this.AeSettingTab7Control.SetSetting(series.Controllers[6]);
			this.AeSettingTab8Control.SetSetting(series.Controllers[7]);
		}

		/// <summary>
		/// Focus is set on Shown rather than Load, because a control can only take focus once the
		/// form is visible.
		/// </summary>
		private void SeriesSettingDialog_Shown(object sender, System.EventArgs e)
		{
			this.SeriesNameTextBox.Focus();
		}
		#endregion

		#region --- オーバーライドメソッド ---

		/// <summary>
		/// Both error providers are cleared first so that marks from an earlier attempt do not
		/// linger. Every check then runs without stopping early, so all errors appear together, and
		/// ret stays true only if none fail.
		/// </summary>
		protected override bool AcceptValidation()
		{
			bool ret = true;

			// エラー情報をクリア
			this.errorProvider1.Clear();
			this.AeSettingTabErrorProvider.Clear();

			// 入力項目：シリーズ
			if (string.IsNullOrEmpty(this.SeriesNameTextBox.Text))
			{
				this.errorProvider1.SetError(this.SeriesNameLabel, MessageEnum.E_InputRequire.GetMessage());
				ret = false;
			}
			else if (System.Text.RegularExpressions.Regex.IsMatch(this.SeriesNameTextBox.Text, "(\\\\|\\/|\\:|\\*|\\?|\\\"|\\<|\\>|\\|)"))
			{
				// Reached only for a non-empty name. The pattern matches any one of \ / : * ? " <
				// > |, so "A/B" is rejected while "A-B" passes.
				this.errorProvider1.SetError(this.SeriesNameLabel, MessageEnum.E_ContainsInvalidChars.GetMessage());
				ret = false;
			}

			//  入力項目：AE
			System.Action<ControllerSettingControl, int, ControllerSettingControl[]> validateController = (control, index, otherControls) => 
			{
				// The lambda captures ret and clears it on failure. index is the zero-based tab
				// position used by the tab error provider. otherControls are the seven remaining
				// tabs passed to Validate.
				if(!control.Validate(otherControls))
				{
					this.AeSettingTabErrorProvider.SetError(index, MessageEnum.E_InputHasWrong.GetMessage());
					ret = false;
				}
				return;
			};

			// Each call pairs one tab with the other seven; for example, tab 3 gets index 2 and
			// the array of tabs 1, 2, 4 to 8. Adding a tab means extending every array and index
			// here.
			validateController.Invoke(this.AeSettingTab1Control, 0, new ControllerSettingControl[]{this.AeSettingTab2Control, this.AeSettingTab3Control, this.AeSettingTab4Control, this.AeSettingTab5Control, this.AeSettingTab6Control, this.AeSettingTab7Control, this.AeSettingTab8Control });
			validateController.Invoke(this.AeSettingTab2Control, 1, new ControllerSettingControl[]{this.AeSettingTab1Control, this.AeSettingTab3Control, this.AeSettingTab4Control, this.AeSettingTab5Control, this.AeSettingTab6Control, this.AeSettingTab7Control, this.AeSettingTab8Control });
			validateController.Invoke(this.AeSettingTab3Control, 2, new ControllerSettingControl[]{this.AeSettingTab1Control, this.AeSettingTab2Control, this.AeSettingTab4Control, this.AeSettingTab5Control, this.AeSettingTab6Control, this.AeSettingTab7Control, this.AeSettingTab8Control });
			validateController.Invoke(this.AeSettingTab4Control, 3, new ControllerSettingControl[]{this.AeSettingTab1Control, this.AeSettingTab2Control, this.AeSettingTab3Control, this.AeSettingTab5Control, this.AeSettingTab6Control, this.AeSettingTab7Control, this.AeSettingTab8Control });
			validateController.Invoke(this.AeSettingTab5Control, 4, new ControllerSettingControl[]{this.AeSettingTab1Control, this.AeSettingTab2Control, this.AeSettingTab3Control, this.AeSettingTab4Control, this.AeSettingTab6Control, this.AeSettingTab7Control, this.AeSettingTab8Control });
			validateController.Invoke(this.AeSettingTab6Control, 5, new ControllerSettingControl[]{this.AeSettingTab1Control, this.AeSettingTab2Control, this.AeSettingTab3Control, this.AeSettingTab4Control, this.AeSettingTab5Control, this.AeSettingTab7Control, this.AeSettingTab8Control });
			validateController.Invoke(this.AeSettingTab7Control, 6, new ControllerSettingControl[]{this.AeSettingTab1Control, this.AeSettingTab2Control, this.AeSettingTab3Control, this.AeSettingTab4Control, this.AeSettingTab5Control, this.AeSettingTab6Control, this.AeSettingTab8Control });
			validateController.Invoke(this.AeSettingTab8Control, 7, new ControllerSettingControl[]{this.AeSettingTab1Control, this.AeSettingTab2Control, this.AeSettingTab3Control, this.AeSettingTab4Control, this.AeSettingTab5Control, this.AeSettingTab6Control, this.AeSettingTab7Control });

			return ret;
		}

		/// <summary>
		/// The base SetResult runs before the series is updated. GetSetting is called on every tab
		/// in tab order, and its return value is not kept here.
		/// </summary>
		protected override void SetResult()
		{
			base.SetResult();

			this._Series.Name = this.SeriesName;
			this.AeSettingTab1Control.GetSetting();
			this.AeSettingTab2Control.GetSetting();
			this.AeSettingTab3Control.GetSetting();
			this.AeSettingTab4Control.GetSetting();
			this.AeSettingTab5Control.GetSetting();
			this.AeSettingTab6Control.GetSetting();
			this.AeSettingTab7Control.GetSetting();
			this.AeSettingTab8Control.GetSetting();
		}
		#endregion

		#region --- Windows フォーム デザイナで生成されたコード ---
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指す。破棄しない場合は false 。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Each tab's control gets Ae values EXP1 to EXP8 in tab order, and all of them share
		/// errorProvider1. The tab error provider targets the tab control itself. The name text box
		/// accepts at most 20 characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesSettingDialog));
			this.AeSettingTabControl = new System.Windows.Forms.TabControl();
			this.AeSettingTab1TabPage = new System.Windows.Forms.TabPage();
			this.AeSettingTab1Panel = new System.Windows.Forms.Panel();
			this.AeSettingTab1Control = new ReportTool.Controls.Templates.ControllerSettingControl();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.AeSettingTab2TabPage = new System.Windows.Forms.TabPage();
			this.AeSettingTab2Panel = new System.Windows.Forms.Panel();
			this.AeSettingTab2Control = new ReportTool.Controls.Templates.ControllerSettingControl();
			this.AeSettingTab3TabPage = new System.Windows.Forms.TabPage();
			this.AeSettingTab3Panel = new System.Windows.Forms.Panel();
			this.AeSettingTab3Control = new ReportTool.Controls.Templates.ControllerSettingControl();
			this.AeSettingTab4TabPage = new System.Windows.Forms.TabPage();
			this.AeSettingTab4Panel = new System.Windows.Forms.Panel();
			this.AeSettingTab4Control = new ReportTool.Controls.Templates.ControllerSettingControl();
			this.AeSettingTab5TabPage = new System.Windows.Forms.TabPage();
			this.AeSettingTab5Panel = new System.Windows.Forms.Panel();
			this.AeSettingTab5Control = new ReportTool.Controls.Templates.ControllerSettingControl();
			this.AeSettingTab6TabPage = new System.Windows.Forms.TabPage();
			this.AeSettingTab6Panel = new System.Windows.Forms.Panel();
			this.AeSettingTab6Control = new ReportTool.Controls.Templates.ControllerSettingControl();
			this.AeSettingTab7TabPage = new System.Windows.Forms.TabPage();
			this.AeSettingTab7Panel = new System.Windows.Forms.Panel();
			this.AeSettingTab7Control = new ReportTool.Controls.Templates.ControllerSettingControl();
			this.AeSettingTab8TabPage = new System.Windows.Forms.TabPage();
			this.AeSettingTab8Panel = new System.Windows.Forms.Panel();
			this.AeSettingTab8Control = new ReportTool.Controls.Templates.ControllerSettingControl();
			this.ReportSettingGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
			this.UnitSettingGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
			this.AeSettingTabErrorProvider = new ReportTool.CustomControls.TabErrorProvider();
			this.SeriesNameLabel = new System.Windows.Forms.Label();
			this.SeriesNameFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.SeriesNameTextBox = new System.Windows.Forms.TextBox();
			this.ReportSettingPanel = new System.Windows.Forms.Panel();
			this.InformationPictureBox = new System.Windows.Forms.PictureBox();
			this.InformationLabel = new System.Windows.Forms.Label();
			this.ContentsPanel.SuspendLayout();
			this.AeSettingTabControl.SuspendLayout();
			this.AeSettingTab1TabPage.SuspendLayout();
			this.AeSettingTab1Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.AeSettingTab2TabPage.SuspendLayout();
			this.AeSettingTab2Panel.SuspendLayout();
			this.AeSettingTab3TabPage.SuspendLayout();
			this.AeSettingTab3Panel.SuspendLayout();
			this.AeSettingTab4TabPage.SuspendLayout();
			this.AeSettingTab4Panel.SuspendLayout();
			this.AeSettingTab5TabPage.SuspendLayout();
			this.AeSettingTab5Panel.SuspendLayout();
			this.AeSettingTab6TabPage.SuspendLayout();
			this.AeSettingTab6Panel.SuspendLayout();
			this.AeSettingTab7TabPage.SuspendLayout();
			this.AeSettingTab7Panel.SuspendLayout();
			this.AeSettingTab8TabPage.SuspendLayout();
			this.AeSettingTab8Panel.SuspendLayout();
			this.SeriesNameFlowLayoutPanel.SuspendLayout();
			this.ReportSettingPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.InformationPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// ContentsPanel
			// 
			this.ContentsPanel.Controls.Add(this.InformationLabel);
			this.ContentsPanel.Controls.Add(this.InformationPictureBox);
			this.ContentsPanel.Controls.Add(this.UnitSettingGroupTitleControl);
			this.ContentsPanel.Controls.Add(this.ReportSettingPanel);
			this.ContentsPanel.Controls.Add(this.ReportSettingGroupTitleControl);
			this.ContentsPanel.Controls.Add(this.AeSettingTabControl);
			this.ContentsPanel.Size = new System.Drawing.Size(514, 488);
			// 
			// AeSettingTabControl
			// 
			this.AeSettingTabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
			this.AeSettingTabControl.Controls.Add(this.AeSettingTab1TabPage);
			this.AeSettingTabControl.Controls.Add(this.AeSettingTab2TabPage);
			this.AeSettingTabControl.Controls.Add(this.AeSettingTab3TabPage);
			this.AeSettingTabControl.Controls.Add(this.AeSettingTab4TabPage);
			this.AeSettingTabControl.Controls.Add(this.AeSettingTab5TabPage);
			this.AeSettingTabControl.Controls.Add(this.AeSettingTab6TabPage);
			this.AeSettingTabControl.Controls.Add(this.AeSettingTab7TabPage);
			this.AeSettingTabControl.Controls.Add(this.AeSettingTab8TabPage);
			this.AeSettingTabControl.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AeSettingTabControl.ItemSize = new System.Drawing.Size(55, 25);
			this.AeSettingTabControl.Location = new System.Drawing.Point(20, 163);
			this.AeSettingTabControl.Name = "AeSettingTabControl";
			this.AeSettingTabControl.SelectedIndex = 0;
			this.AeSettingTabControl.Size = new System.Drawing.Size(474, 325);
			this.AeSettingTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.AeSettingTabControl.TabIndex = 2;
			// 
			// AeSettingTab1TabPage
			// 
			this.AeSettingTab1TabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AeSettingTab1TabPage.Controls.Add(this.AeSettingTab1Panel);
			this.AeSettingTab1TabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AeSettingTab1TabPage.Location = new System.Drawing.Point(4, 29);
			this.AeSettingTab1TabPage.Name = "AeSettingTab1TabPage";
			this.AeSettingTab1TabPage.Padding = new System.Windows.Forms.Padding(3);
			this.AeSettingTab1TabPage.Size = new System.Drawing.Size(466, 292);
			this.AeSettingTab1TabPage.TabIndex = 1;
			this.AeSettingTab1TabPage.Text = "系統１";
			this.AeSettingTab1TabPage.UseVisualStyleBackColor = true;
			// 
			// AeSettingTab1Panel
			// 
			this.AeSettingTab1Panel.Controls.Add(this.AeSettingTab1Control);
			this.AeSettingTab1Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab1Panel.Location = new System.Drawing.Point(3, 3);
			this.AeSettingTab1Panel.Name = "AeSettingTab1Panel";
			this.AeSettingTab1Panel.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab1Panel.TabIndex = 0;
			// 
			// AeSettingTab1Control
			// 
			this.AeSettingTab1Control.Ae = ReportTool.Enums.AeEnum.EXP1;
			this.AeSettingTab1Control.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab1Control.ErrorProvider = this.errorProvider1;
			this.AeSettingTab1Control.Location = new System.Drawing.Point(0, 0);
			this.AeSettingTab1Control.Name = "AeSettingTab1Control";
			this.AeSettingTab1Control.Padding = new System.Windows.Forms.Padding(1);
			this.AeSettingTab1Control.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab1Control.TabIndex = 0;
			// 
			// errorProvider1
			// 
			this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider1.ContainerControl = this;
			// 
			// AeSettingTab2TabPage
			// 
			this.AeSettingTab2TabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AeSettingTab2TabPage.Controls.Add(this.AeSettingTab2Panel);
			this.AeSettingTab2TabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AeSettingTab2TabPage.Location = new System.Drawing.Point(4, 29);
			this.AeSettingTab2TabPage.Name = "AeSettingTab2TabPage";
			this.AeSettingTab2TabPage.Padding = new System.Windows.Forms.Padding(3);
			this.AeSettingTab2TabPage.Size = new System.Drawing.Size(466, 292);
			this.AeSettingTab2TabPage.TabIndex = 2;
			this.AeSettingTab2TabPage.Text = "系統２";
			this.AeSettingTab2TabPage.UseVisualStyleBackColor = true;
			// 
			// AeSettingTab2Panel
			// 
			this.AeSettingTab2Panel.Controls.Add(this.AeSettingTab2Control);
			this.AeSettingTab2Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab2Panel.Location = new System.Drawing.Point(3, 3);
			this.AeSettingTab2Panel.Name = "AeSettingTab2Panel";
			this.AeSettingTab2Panel.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab2Panel.TabIndex = 0;
			// 
			// AeSettingTab2Control
			// 
			this.AeSettingTab2Control.Ae = ReportTool.Enums.AeEnum.EXP2;
			this.AeSettingTab2Control.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab2Control.ErrorProvider = this.errorProvider1;
			this.AeSettingTab2Control.Location = new System.Drawing.Point(0, 0);
			this.AeSettingTab2Control.Name = "AeSettingTab2Control";
			this.AeSettingTab2Control.Padding = new System.Windows.Forms.Padding(1);
			this.AeSettingTab2Control.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab2Control.TabIndex = 0;
			// 
			// AeSettingTab3TabPage
			// 
			this.AeSettingTab3TabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AeSettingTab3TabPage.Controls.Add(this.AeSettingTab3Panel);
			this.AeSettingTab3TabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AeSettingTab3TabPage.Location = new System.Drawing.Point(4, 29);
			this.AeSettingTab3TabPage.Name = "AeSettingTab3TabPage";
			this.AeSettingTab3TabPage.Padding = new System.Windows.Forms.Padding(3);
			this.AeSettingTab3TabPage.Size = new System.Drawing.Size(466, 292);
			this.AeSettingTab3TabPage.TabIndex = 3;
			this.AeSettingTab3TabPage.Text = "系統３";
			this.AeSettingTab3TabPage.UseVisualStyleBackColor = true;
			// 
			// AeSettingTab3Panel
			// 
			this.AeSettingTab3Panel.Controls.Add(this.AeSettingTab3Control);
			this.AeSettingTab3Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab3Panel.Location = new System.Drawing.Point(3, 3);
			this.AeSettingTab3Panel.Name = "AeSettingTab3Panel";
			this.AeSettingTab3Panel.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab3Panel.TabIndex = 0;
			// 
			// AeSettingTab3Control
			// 
			this.AeSettingTab3Control.Ae = ReportTool.Enums.AeEnum.EXP3;
			this.AeSettingTab3Control.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab3Control.ErrorProvider = this.errorProvider1;
			this.AeSettingTab3Control.Location = new System.Drawing.Point(0, 0);
			this.AeSettingTab3Control.Name = "AeSettingTab3Control";
			this.AeSettingTab3Control.Padding = new System.Windows.Forms.Padding(1);
			this.AeSettingTab3Control.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab3Control.TabIndex = 0;
			// 
			// AeSettingTab4TabPage
			// 
			this.AeSettingTab4TabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AeSettingTab4TabPage.Controls.Add(this.AeSettingTab4Panel);
			this.AeSettingTab4TabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.AeSettingTab4TabPage.Location = new System.Drawing.Point(4, 29);
			this.AeSettingTab4TabPage.Name = "AeSettingTab4TabPage";
			this.AeSettingTab4TabPage.Padding = new System.Windows.Forms.Padding(3);
			this.AeSettingTab4TabPage.Size = new System.Drawing.Size(466, 292);
			this.AeSettingTab4TabPage.TabIndex = 4;
			this.AeSettingTab4TabPage.Text = "系統４";
			this.AeSettingTab4TabPage.UseVisualStyleBackColor = true;
			// 
			// AeSettingTab4Panel
			// 
			this.AeSettingTab4Panel.Controls.Add(this.AeSettingTab4Control);
			this.AeSettingTab4Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab4Panel.Location = new System.Drawing.Point(3, 3);
			this.AeSettingTab4Panel.Name = "AeSettingTab4Panel";
			this.AeSettingTab4Panel.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab4Panel.TabIndex = 1;
			// 
			// AeSettingTab4Control
			// 
			this.AeSettingTab4Control.Ae = ReportTool.Enums.AeEnum.EXP4;
			this.AeSettingTab4Control.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab4Control.ErrorProvider = this.errorProvider1;
			this.AeSettingTab4Control.Location = new System.Drawing.Point(0, 0);
			this.AeSettingTab4Control.Name = "AeSettingTab4Control";
			this.AeSettingTab4Control.Padding = new System.Windows.Forms.Padding(1);
			this.AeSettingTab4Control.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab4Control.TabIndex = 0;
			// 
			// AeSettingTab5TabPage
			// 
			this.AeSettingTab5TabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AeSettingTab5TabPage.Controls.Add(this.AeSettingTab5Panel);
			this.AeSettingTab5TabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AeSettingTab5TabPage.ImageIndex = 0;
			this.AeSettingTab5TabPage.Location = new System.Drawing.Point(4, 29);
			this.AeSettingTab5TabPage.Name = "AeSettingTab5TabPage";
			this.AeSettingTab5TabPage.Padding = new System.Windows.Forms.Padding(3);
			this.AeSettingTab5TabPage.Size = new System.Drawing.Size(466, 292);
			this.AeSettingTab5TabPage.TabIndex = 5;
			this.AeSettingTab5TabPage.Text = "系統５";
			this.AeSettingTab5TabPage.UseVisualStyleBackColor = true;
			// 
			// AeSettingTab5Panel
			// 
			this.AeSettingTab5Panel.Controls.Add(this.AeSettingTab5Control);
			this.AeSettingTab5Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab5Panel.Location = new System.Drawing.Point(3, 3);
			this.AeSettingTab5Panel.Name = "AeSettingTab5Panel";
			this.AeSettingTab5Panel.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab5Panel.TabIndex = 1;
			// 
			// AeSettingTab5Control
			// 
			this.AeSettingTab5Control.Ae = ReportTool.Enums.AeEnum.EXP5;
			this.AeSettingTab5Control.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab5Control.ErrorProvider = this.errorProvider1;
			this.AeSettingTab5Control.Location = new System.Drawing.Point(0, 0);
			this.AeSettingTab5Control.Name = "AeSettingTab5Control";
			this.AeSettingTab5Control.Padding = new System.Windows.Forms.Padding(1);
			this.AeSettingTab5Control.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab5Control.TabIndex = 0;
			// 
			// AeSettingTab6TabPage
			// 
			this.AeSettingTab6TabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AeSettingTab6TabPage.Controls.Add(this.AeSettingTab6Panel);
			this.AeSettingTab6TabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AeSettingTab6TabPage.ImageIndex = 0;
			this.AeSettingTab6TabPage.Location = new System.Drawing.Point(4, 29);
			this.AeSettingTab6TabPage.Name = "AeSettingTab6TabPage";
			this.AeSettingTab6TabPage.Padding = new System.Windows.Forms.Padding(3);
			this.AeSettingTab6TabPage.Size = new System.Drawing.Size(466, 292);
			this.AeSettingTab6TabPage.TabIndex = 0;
			this.AeSettingTab6TabPage.Text = "系統６";
			this.AeSettingTab6TabPage.UseVisualStyleBackColor = true;
			// 
			// AeSettingTab6Panel
			// 
			this.AeSettingTab6Panel.Controls.Add(this.AeSettingTab6Control);
			this.AeSettingTab6Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab6Panel.Location = new System.Drawing.Point(3, 3);
			this.AeSettingTab6Panel.Name = "AeSettingTab6Panel";
			this.AeSettingTab6Panel.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab6Panel.TabIndex = 1;
			// 
			// AeSettingTab6Control
			// 
			this.AeSettingTab6Control.Ae = ReportTool.Enums.AeEnum.EXP6;
			this.AeSettingTab6Control.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab6Control.ErrorProvider = this.errorProvider1;
			this.AeSettingTab6Control.Location = new System.Drawing.Point(0, 0);
			this.AeSettingTab6Control.Name = "AeSettingTab6Control";
			this.AeSettingTab6Control.Padding = new System.Windows.Forms.Padding(1);
			this.AeSettingTab6Control.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab6Control.TabIndex = 1;
			// 
			// AeSettingTab7TabPage
			// 
			this.AeSettingTab7TabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AeSettingTab7TabPage.Controls.Add(this.AeSettingTab7Panel);
			this.AeSettingTab7TabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AeSettingTab7TabPage.ImageIndex = 0;
			this.AeSettingTab7TabPage.Location = new System.Drawing.Point(4, 29);
			this.AeSettingTab7TabPage.Name = "AeSettingTab7TabPage";
			this.AeSettingTab7TabPage.Padding = new System.Windows.Forms.Padding(3);
			this.AeSettingTab7TabPage.Size = new System.Drawing.Size(466, 292);
			this.AeSettingTab7TabPage.TabIndex = 0;
			this.AeSettingTab7TabPage.Text = "系統７";
			this.AeSettingTab7TabPage.UseVisualStyleBackColor = true;
			// 
			// AeSettingTab7Panel
			// 
			this.AeSettingTab7Panel.Controls.Add(this.AeSettingTab7Control);
			this.AeSettingTab7Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab7Panel.Location = new System.Drawing.Point(3, 3);
			this.AeSettingTab7Panel.Name = "AeSettingTab7Panel";
			this.AeSettingTab7Panel.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab7Panel.TabIndex = 1;
			// 
			// AeSettingTab7Control
			// 
			this.AeSettingTab7Control.Ae = ReportTool.Enums.AeEnum.EXP7;
			this.AeSettingTab7Control.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab7Control.ErrorProvider = this.errorProvider1;
			this.AeSettingTab7Control.Location = new System.Drawing.Point(0, 0);
			this.AeSettingTab7Control.Name = "AeSettingTab7Control";
			this.AeSettingTab7Control.Padding = new System.Windows.Forms.Padding(1);
			this.AeSettingTab7Control.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab7Control.TabIndex = 0;
			// 
			// AeSettingTab8TabPage
			// 
			this.AeSettingTab8TabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AeSettingTab8TabPage.Controls.Add(this.AeSettingTab8Panel);
			this.AeSettingTab8TabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AeSettingTab8TabPage.ImageIndex = 0;
			this.AeSettingTab8TabPage.Location = new System.Drawing.Point(4, 29);
			this.AeSettingTab8TabPage.Name = "AeSettingTab8TabPage";
			this.AeSettingTab8TabPage.Padding = new System.Windows.Forms.Padding(3);
			this.AeSettingTab8TabPage.Size = new System.Drawing.Size(466, 292);
			this.AeSettingTab8TabPage.TabIndex = 0;
			this.AeSettingTab8TabPage.Text = "系統８";
			this.AeSettingTab8TabPage.UseVisualStyleBackColor = true;
			// 
			// AeSettingTab8Panel
			// 
			this.AeSettingTab8Panel.Controls.Add(this.AeSettingTab8Control);
			this.AeSettingTab8Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab8Panel.Location = new System.Drawing.Point(3, 3);
			this.AeSettingTab8Panel.Name = "AeSettingTab8Panel";
			this.AeSettingTab8Panel.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab8Panel.TabIndex = 1;
			// 
			// AeSettingTab8Control
			// 
			this.AeSettingTab8Control.Ae = ReportTool.Enums.AeEnum.EXP8;
			this.AeSettingTab8Control.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AeSettingTab8Control.ErrorProvider = this.errorProvider1;
			this.AeSettingTab8Control.Location = new System.Drawing.Point(0, 0);
			this.AeSettingTab8Control.Name = "AeSettingTab8Control";
			this.AeSettingTab8Control.Padding = new System.Windows.Forms.Padding(1);
			this.AeSettingTab8Control.Size = new System.Drawing.Size(458, 284);
			this.AeSettingTab8Control.TabIndex = 0;
			// 
			// ReportSettingGroupTitleControl
			// 
			this.ReportSettingGroupTitleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ReportSettingGroupTitleControl.Location = new System.Drawing.Point(20, 10);
			this.ReportSettingGroupTitleControl.Name = "ReportSettingGroupTitleControl";
			this.ReportSettingGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
			this.ReportSettingGroupTitleControl.Size = new System.Drawing.Size(470, 24);
			this.ReportSettingGroupTitleControl.TabIndex = 0;
			this.ReportSettingGroupTitleControl.TabStop = false;
			this.ReportSettingGroupTitleControl.TitleText = "基本設定";
			// 
			// UnitSettingGroupTitleControl
			// 
			this.UnitSettingGroupTitleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.UnitSettingGroupTitleControl.Location = new System.Drawing.Point(20, 120);
			this.UnitSettingGroupTitleControl.Name = "UnitSettingGroupTitleControl";
			this.UnitSettingGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
			this.UnitSettingGroupTitleControl.Size = new System.Drawing.Size(470, 24);
			this.UnitSettingGroupTitleControl.TabIndex = 0;
			this.UnitSettingGroupTitleControl.TabStop = false;
			this.UnitSettingGroupTitleControl.TitleText = "構成";
			// 
			// AeSettingTabErrorProvider
			// 
			this.AeSettingTabErrorProvider.BlinkRate = 250;
			this.AeSettingTabErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.AeSettingTabErrorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("AeSettingTabErrorProvider.Icon")));
			this.AeSettingTabErrorProvider.TargetControl = this.AeSettingTabControl;
			// 
			// SeriesNameLabel
			// 
			this.SeriesNameLabel.AutoSize = true;
			this.SeriesNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.SeriesNameLabel.Location = new System.Drawing.Point(20, 7);
			this.SeriesNameLabel.Name = "SeriesNameLabel";
			this.SeriesNameLabel.Size = new System.Drawing.Size(71, 16);
			this.SeriesNameLabel.TabIndex = 0;
			this.SeriesNameLabel.Text = "系統名称";
			// 
			// SeriesNameFlowLayoutPanel
			// 
			this.SeriesNameFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.SeriesNameFlowLayoutPanel.Controls.Add(this.SeriesNameTextBox);
			this.SeriesNameFlowLayoutPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.SeriesNameFlowLayoutPanel.Location = new System.Drawing.Point(120, 0);
			this.SeriesNameFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.SeriesNameFlowLayoutPanel.Name = "SeriesNameFlowLayoutPanel";
			this.SeriesNameFlowLayoutPanel.Size = new System.Drawing.Size(350, 30);
			this.SeriesNameFlowLayoutPanel.TabIndex = 1;
			// 
			// SeriesNameTextBox
			// 
			this.SeriesNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.SeriesNameTextBox.Location = new System.Drawing.Point(3, 3);
			this.SeriesNameTextBox.MaxLength = 20;
			this.SeriesNameTextBox.Name = "SeriesNameTextBox";
			this.SeriesNameTextBox.Size = new System.Drawing.Size(340, 23);
			this.SeriesNameTextBox.TabIndex = 1;
			// 
			// ReportSettingPanel
			// 
			this.ReportSettingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ReportSettingPanel.Controls.Add(this.SeriesNameFlowLayoutPanel);
			this.ReportSettingPanel.Controls.Add(this.SeriesNameLabel);
			this.ReportSettingPanel.Location = new System.Drawing.Point(20, 40);
			this.ReportSettingPanel.Name = "ReportSettingPanel";
			this.ReportSettingPanel.Size = new System.Drawing.Size(470, 60);
			this.ReportSettingPanel.TabIndex = 1;
			// 
			// InformationPictureBox
			// 
			this.InformationPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("InformationPictureBox.Image")));
			this.InformationPictureBox.Location = new System.Drawing.Point(202, 118);
			this.InformationPictureBox.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
			this.InformationPictureBox.Name = "InformationPictureBox";
			this.InformationPictureBox.Size = new System.Drawing.Size(24, 24);
			this.InformationPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.InformationPictureBox.TabIndex = 3;
			this.InformationPictureBox.TabStop = false;
			// 
			// InformationLabel
			// 
			this.InformationLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.InformationLabel.Location = new System.Drawing.Point(229, 118);
			this.InformationLabel.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.InformationLabel.Name = "InformationLabel";
			this.InformationLabel.Size = new System.Drawing.Size(280, 24);
			this.InformationLabel.TabIndex = 2;
			this.InformationLabel.Text = "USB挿入のAE-CZJ製造番号は系統１に入力";
			this.InformationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SeriesSettingDialog
			// 
			this.AcceptButtonVisible = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButtonVisible = true;
			this.ClientSize = new System.Drawing.Size(524, 582);
			this.Name = "SeriesSettingDialog";
			this.TitleText = "系統設定";
			this.Load += new System.EventHandler(this.SeriesSettingDialog_Load);
			this.Shown += new System.EventHandler(this.SeriesSettingDialog_Shown);
			this.ContentsPanel.ResumeLayout(false);
			this.AeSettingTabControl.ResumeLayout(false);
			this.AeSettingTab1TabPage.ResumeLayout(false);
			this.AeSettingTab1Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.AeSettingTab2TabPage.ResumeLayout(false);
			this.AeSettingTab2Panel.ResumeLayout(false);
			this.AeSettingTab3TabPage.ResumeLayout(false);
			this.AeSettingTab3Panel.ResumeLayout(false);
			this.AeSettingTab4TabPage.ResumeLayout(false);
			this.AeSettingTab4Panel.ResumeLayout(false);
			this.AeSettingTab5TabPage.ResumeLayout(false);
			this.AeSettingTab5Panel.ResumeLayout(false);
			this.AeSettingTab6TabPage.ResumeLayout(false);
			this.AeSettingTab6Panel.ResumeLayout(false);
			this.AeSettingTab7TabPage.ResumeLayout(false);
			this.AeSettingTab7Panel.ResumeLayout(false);
			this.AeSettingTab8TabPage.ResumeLayout(false);
			this.AeSettingTab8Panel.ResumeLayout(false);
			this.SeriesNameFlowLayoutPanel.ResumeLayout(false);
			this.SeriesNameFlowLayoutPanel.PerformLayout();
			this.ReportSettingPanel.ResumeLayout(false);
			this.ReportSettingPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.InformationPictureBox)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region --- Widows フォーム デザイナで使用するコントロール ---
		/// <summary>
		/// Tab N's control maps to Controllers[N-1] in Load and to validation index N-1.
		/// </summary>
		private ReportTool.Controls.Templates.ControllerSettingControl AeSettingTab1Control;
		private ReportTool.Controls.Templates.ControllerSettingControl AeSettingTab2Control;
		private ReportTool.Controls.Templates.ControllerSettingControl AeSettingTab3Control;
		private ReportTool.Controls.Templates.ControllerSettingControl AeSettingTab4Control;
		private ReportTool.Controls.Templates.ControllerSettingControl AeSettingTab5Control;
		private ReportTool.Controls.Templates.ControllerSettingControl AeSettingTab6Control;
		private ReportTool.Controls.Templates.ControllerSettingControl AeSettingTab7Control;
		private ReportTool.Controls.Templates.ControllerSettingControl AeSettingTab8Control;

		private System.Windows.Forms.TabControl AeSettingTabControl;
		private System.Windows.Forms.TabPage AeSettingTab5TabPage;
		private System.Windows.Forms.TabPage AeSettingTab1TabPage;
		private System.Windows.Forms.TabPage AeSettingTab2TabPage;
		private System.Windows.Forms.TabPage AeSettingTab3TabPage;
		private System.Windows.Forms.Panel AeSettingTab5Panel;
		private System.Windows.Forms.Panel AeSettingTab1Panel;
		private System.Windows.Forms.Panel AeSettingTab2Panel;
		private System.Windows.Forms.Panel AeSettingTab3Panel;
		/// <summary>
		/// Shared by the name label and all eight tab controls, and cleared at the start of each
		/// validation.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private ReportTool.Controls.GroupTitleControl ReportSettingGroupTitleControl;
		private ReportTool.Controls.GroupTitleControl UnitSettingGroupTitleControl;
		private System.Windows.Forms.TabPage AeSettingTab4TabPage;
		private System.Windows.Forms.Panel AeSettingTab4Panel;
		/// <summary>
		/// Marks whole tabs by zero-based index, so an error remains visible even when its tab is
		/// not the one selected.
		/// </summary>
		private ReportTool.CustomControls.TabErrorProvider AeSettingTabErrorProvider;
        private System.Windows.Forms.Panel AeSettingTab6Panel;
        private System.Windows.Forms.Panel AeSettingTab7Panel;
        private System.Windows.Forms.Panel AeSettingTab8Panel;
        private System.Windows.Forms.TabPage AeSettingTab6TabPage;
        private System.Windows.Forms.TabPage AeSettingTab7TabPage;
        private System.Windows.Forms.TabPage AeSettingTab8TabPage;
        private System.Windows.Forms.Panel ReportSettingPanel;
		private System.Windows.Forms.FlowLayoutPanel SeriesNameFlowLayoutPanel;
		private System.Windows.Forms.TextBox SeriesNameTextBox;
		private System.Windows.Forms.Label SeriesNameLabel;
		private System.Windows.Forms.PictureBox InformationPictureBox;
		private System.Windows.Forms.Label InformationLabel;
		#endregion
	}
}
