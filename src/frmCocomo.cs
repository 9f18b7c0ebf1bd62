/*
 * Runs the dialog that edits COCOMO II scale and cost driver ratings, either for the whole project
 * (function ID "0") or for the current function, and shows the effort estimate built from them.
 * Two views over the shared TCOCOMO table feed the scale grid (NDKIND 1) and the cost grid (NDKIND
 * 2). Selecting a row in either grid, by moving its current row or by entering the grid, makes it
 * the active driver. The combo box then lists that driver's ratings from MCOCOMO, and the update
 * button writes the chosen rating back into the row and recalculates. OK copies the working
 * columns NDRANK2/NVALUE2 into NDRANK/NVALUE for every shown row before closing, and Closing asks
 * CommCls whether to really close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace SeldeVel
{
	/// <summary>
	/// COCOMOＩＩ係数設定画面を表すクラスです。
	/// </summary>
	///-----------------------------------------------------------------------------
	/// Project     : SeldeVel
	/// Class       : frmCocomo
	///
	/// <remarks>
	/// COCOMOＩＩ係数設定画面.
	/// estForm を継承しています。
	/// </remarks>
	///-----------------------------------------------------------------------------
	public class frmCocomo :  estForm
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.DataGrid dgScale;
		private System.Windows.Forms.DataGrid dgCost;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblFactor;
		private System.Windows.Forms.ComboBox cmbDriver;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Label lblDriver;
		private System.Data.DataView dvMCocomo;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Data.DataView dvScale;
		private System.Data.DataView dvCost;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn7;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn8;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Label lblGuide;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolTip ttCocomo;
		private System.Windows.Forms.LinkLabel llblRef;
		private System.Windows.Forms.Label lblCalc;
		private System.Windows.Forms.HelpProvider hlpCocomo;
		private System.Windows.Forms.Label lblWarn;

		CommCls cCom;
		/// <summary>
		/// Position managers of the scale and cost views, taken from the form's BindingContext in
		/// Load; their CurrentChanged events drive SelScale and SelCost.
		/// </summary>
		private System.Windows.Forms.CurrencyManager cm_s;
		private System.Windows.Forms.CurrencyManager cm_c;

		// アクティブなCM
		private System.Windows.Forms.CurrencyManager g_actCM;
		// UIのロードが完了したら真
		bool bLoaded;
		// アクティブな要因のDRV
		DataRowView g_drv;

		//計算対象の機能ID
		string g_funcID;
		// 計算対象の機能のLOC
		long g_loc;

		/// <summary>
		/// CocomoＩＩ係数画面のコンストラクタです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <param name="ccom">	共通クラスのインスタンス</param>
		///-----------------------------------------------------------------------------
		public frmCocomo(CommCls ccom, bool bproj, long loc)
		{
			//
			// デザイナ サポートに必要なメソッドです。
			//
			InitializeComponent();

			cCom = ccom;
			g_actCM = null;
			bLoaded = false;
			g_drv = null;
			// Project mode uses function ID "0" for its rows; g_funcID is later spliced unquoted
			// into numeric RowFilter comparisons, so it must be a number in text form.
			if(bproj)
				g_funcID = "0";
			else 
				g_funcID = cCom.funcID;

			// Step count of the estimated target; dispCalc uses it in the formula and to decide
			// whether the small-size warning is shown.
			g_loc = loc;

		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
				    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblWarn = new System.Windows.Forms.Label();
			this.llblRef = new System.Windows.Forms.LinkLabel();
			this.label2 = new System.Windows.Forms.Label();
			this.lblGuide = new System.Windows.Forms.Label();
			this.lblCalc = new System.Windows.Forms.Label();
			this.lblDriver = new System.Windows.Forms.Label();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbDriver = new System.Windows.Forms.ComboBox();
			this.dvMCocomo = new System.Data.DataView();
			this.lblFactor = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.dgCost = new System.Windows.Forms.DataGrid();
			this.dvCost = new System.Data.DataView();
			this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn8 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgScale = new System.Windows.Forms.DataGrid();
			this.dvScale = new System.Data.DataView();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.ttCocomo = new System.Windows.Forms.ToolTip(this.components);
			this.hlpCocomo = new System.Windows.Forms.HelpProvider();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dvMCocomo)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvScale)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblWarn);
			this.panel1.Controls.Add(this.llblRef);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.lblGuide);
			this.panel1.Controls.Add(this.lblCalc);
			this.panel1.Controls.Add(this.lblDriver);
			this.panel1.Controls.Add(this.btnUpdate);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cmbDriver);
			this.panel1.Controls.Add(this.lblFactor);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(194, 357);
			this.panel1.TabIndex = 0;
			// 
			// lblWarn
			// 
			this.lblWarn.ForeColor = System.Drawing.Color.Red;
			this.lblWarn.Location = new System.Drawing.Point(4, 166);
			this.lblWarn.Name = "lblWarn";
			this.lblWarn.Size = new System.Drawing.Size(184, 66);
			this.lblWarn.TabIndex = 11;
			this.lblWarn.Text = "COCOMOⅡで信頼できる予想工数を算出するにはｽﾃｯﾌﾟ数が2,000以上である必要がありま" +
				"す。残念ながら、このCOCOMO予想工数は信頼できません。";
			this.lblWarn.Visible = false;
			// 
			// llblRef
			// 
			this.llblRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.llblRef.Location = new System.Drawing.Point(6, 306);
			this.llblRef.Name = "llblRef";
			this.llblRef.Size = new System.Drawing.Size(138, 18);
			this.llblRef.TabIndex = 2;
			this.llblRef.TabStop = true;
			this.llblRef.Text = "他機能の設定値参照...";
			this.ttCocomo.SetToolTip(this.llblRef, "既存の機能の設定値を引用するための画面を開きます。");
			this.llblRef.Visible = false;
			this.llblRef.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblRef_LinkClicked);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 70);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 14);
			this.label2.TabIndex = 10;
			this.label2.Text = "予想工数計算式：";
			// 
			// lblGuide
			// 
			this.lblGuide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.lblGuide.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblGuide.Location = new System.Drawing.Point(2, 250);
			this.lblGuide.Name = "lblGuide";
			this.lblGuide.Size = new System.Drawing.Size(186, 50);
			this.lblGuide.TabIndex = 9;
			this.ttCocomo.SetToolTip(this.lblGuide, "選択中の要因についての説明文");
			this.lblGuide.Visible = false;
			// 
			// lblCalc
			// 
			this.lblCalc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCalc.Location = new System.Drawing.Point(2, 84);
			this.lblCalc.Name = "lblCalc";
			this.lblCalc.Size = new System.Drawing.Size(186, 76);
			this.lblCalc.TabIndex = 8;
			this.ttCocomo.SetToolTip(this.lblCalc, "2.94×KStep数^ｽｹｰﾙ要因係数×ｺｽﾄ要因の積×１人月の時間");
			// 
			// lblDriver
			// 
			this.lblDriver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDriver.Location = new System.Drawing.Point(52, 48);
			this.lblDriver.Name = "lblDriver";
			this.lblDriver.Size = new System.Drawing.Size(46, 16);
			this.lblDriver.TabIndex = 3;
			this.lblDriver.Text = "0.00";
			this.lblDriver.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttCocomo.SetToolTip(this.lblDriver, "選択した評価に割り振られた係数");
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(106, 24);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(84, 40);
			this.btnUpdate.TabIndex = 1;
			this.btnUpdate.Text = "更新";
			this.ttCocomo.SetToolTip(this.btnUpdate, "選択した評価値で更新します。");
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 14);
			this.label1.TabIndex = 1;
			this.label1.Text = "評価：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbDriver
			// 
			this.cmbDriver.DataSource = this.dvMCocomo;
			this.cmbDriver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDriver.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cmbDriver.Location = new System.Drawing.Point(50, 24);
			this.cmbDriver.Name = "cmbDriver";
			this.cmbDriver.Size = new System.Drawing.Size(50, 20);
			this.cmbDriver.TabIndex = 0;
			this.ttCocomo.SetToolTip(this.cmbDriver, "要因の評価値を選択します。");
			this.cmbDriver.SelectedIndexChanged += new System.EventHandler(this.cmbDriver_SelectedIndexChanged);
			// 
			// lblFactor
			// 
			this.lblFactor.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblFactor.Location = new System.Drawing.Point(4, 4);
			this.lblFactor.Name = "lblFactor";
			this.lblFactor.Size = new System.Drawing.Size(56, 16);
			this.lblFactor.TabIndex = 0;
			this.lblFactor.Text = "<未選択>";
			this.ttCocomo.SetToolTip(this.lblFactor, "選択中の要因");
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.Location = new System.Drawing.Point(4, 330);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(104, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "保存して閉じる";
			this.ttCocomo.SetToolTip(this.btnOK, "変更内容を保存して閉じます。");
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(114, 330);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "キャンセル";
			this.ttCocomo.SetToolTip(this.btnCancel, "変更内容を破棄して閉じます。");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.splitter1);
			this.panel2.Controls.Add(this.dgCost);
			this.panel2.Controls.Add(this.dgScale);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(194, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(432, 357);
			this.panel2.TabIndex = 1;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(432, 3);
			this.splitter1.TabIndex = 0;
			this.splitter1.TabStop = false;
			// 
			// dgCost
			// 
			this.dgCost.AlternatingBackColor = System.Drawing.SystemColors.WindowFrame;
			this.dgCost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dgCost.CaptionText = "コスト要因";
			this.dgCost.DataMember = "";
			this.dgCost.DataSource = this.dvCost;
			this.dgCost.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCost.Location = new System.Drawing.Point(0, 130);
			this.dgCost.Name = "dgCost";
			this.dgCost.Size = new System.Drawing.Size(430, 226);
			this.dgCost.TabIndex = 1;
			this.dgCost.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								this.dataGridTableStyle2});
			this.ttCocomo.SetToolTip(this.dgCost, "係数の積が計算式に使用されます。");
			this.dgCost.Enter += new System.EventHandler(this.dgCost_Enter);
			// 
			// dvCost
			// 
			this.dvCost.AllowDelete = false;
			this.dvCost.AllowNew = false;
			// 
			// dataGridTableStyle2
			// 
			this.dataGridTableStyle2.AllowSorting = false;
			this.dataGridTableStyle2.DataGrid = this.dgCost;
			this.dataGridTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumn5,
																												  this.dataGridTextBoxColumn6,
																												  this.dataGridTextBoxColumn7,
																												  this.dataGridTextBoxColumn8});
			this.dataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle2.MappingName = "TCOCOMO";
			this.dataGridTableStyle2.ReadOnly = true;
			// 
			// dataGridTextBoxColumn5
			// 
			this.dataGridTextBoxColumn5.Format = "";
			this.dataGridTextBoxColumn5.FormatInfo = null;
			this.dataGridTextBoxColumn5.HeaderText = "要因";
			this.dataGridTextBoxColumn5.MappingName = "CABB";
			this.dataGridTextBoxColumn5.ReadOnly = true;
			this.dataGridTextBoxColumn5.Width = 42;
			// 
			// dataGridTextBoxColumn6
			// 
			this.dataGridTextBoxColumn6.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn6.Format = "";
			this.dataGridTextBoxColumn6.FormatInfo = null;
			this.dataGridTextBoxColumn6.HeaderText = "評価";
			this.dataGridTextBoxColumn6.MappingName = "CDRANK";
			this.dataGridTextBoxColumn6.Width = 35;
			// 
			// dataGridTextBoxColumn7
			// 
			this.dataGridTextBoxColumn7.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn7.Format = "#0.00";
			this.dataGridTextBoxColumn7.FormatInfo = null;
			this.dataGridTextBoxColumn7.HeaderText = "係数値";
			this.dataGridTextBoxColumn7.MappingName = "NVALUE2";
			this.dataGridTextBoxColumn7.Width = 45;
			// 
			// dataGridTextBoxColumn8
			// 
			this.dataGridTextBoxColumn8.Format = "";
			this.dataGridTextBoxColumn8.FormatInfo = null;
			this.dataGridTextBoxColumn8.HeaderText = "係数説明";
			this.dataGridTextBoxColumn8.MappingName = "CINFO";
			this.dataGridTextBoxColumn8.NullText = "<未登録>";
			this.dataGridTextBoxColumn8.Width = 250;
			// 
			// dgScale
			// 
			this.dgScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dgScale.CaptionText = "スケール要因";
			this.dgScale.DataMember = "";
			this.dgScale.DataSource = this.dvScale;
			this.dgScale.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgScale.Location = new System.Drawing.Point(0, 0);
			this.dgScale.Name = "dgScale";
			this.dgScale.ReadOnly = true;
			this.dgScale.Size = new System.Drawing.Size(432, 126);
			this.dgScale.TabIndex = 0;
			this.dgScale.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								this.dataGridTableStyle1});
			this.ttCocomo.SetToolTip(this.dgScale, "0.91+係数の和*0.01 の計算結果をステップ数の指数として計算に使用されます。");
			this.dgScale.Enter += new System.EventHandler(this.dgScale_Enter);
			// 
			// dvScale
			// 
			this.dvScale.AllowDelete = false;
			this.dvScale.AllowNew = false;
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.AllowSorting = false;
			this.dataGridTableStyle1.DataGrid = this.dgScale;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumn1,
																												  this.dataGridTextBoxColumn2,
																												  this.dataGridTextBoxColumn3,
																												  this.dataGridTextBoxColumn4});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "TCOCOMO";
			this.dataGridTableStyle1.ReadOnly = true;
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "要因";
			this.dataGridTextBoxColumn1.MappingName = "CABB";
			this.dataGridTextBoxColumn1.Width = 42;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "評価";
			this.dataGridTextBoxColumn2.MappingName = "CDRANK";
			this.dataGridTextBoxColumn2.Width = 35;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn3.Format = "#0.00";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.HeaderText = "係数値";
			this.dataGridTextBoxColumn3.MappingName = "NVALUE2";
			this.dataGridTextBoxColumn3.Width = 45;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Format = "";
			this.dataGridTextBoxColumn4.FormatInfo = null;
			this.dataGridTextBoxColumn4.HeaderText = "係数説明";
			this.dataGridTextBoxColumn4.MappingName = "CINFO";
			this.dataGridTextBoxColumn4.NullText = "<未登録>";
			this.dataGridTextBoxColumn4.Width = 250;
			// 
			// hlpCocomo
			// 
			this.hlpCocomo.HelpNamespace = "SeldeVel.chm";
			// 
			// frmCocomo
			// 
			this.AcceptButton = this.btnUpdate;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(626, 357);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.hlpCocomo.SetHelpKeyword(this, "_RESOURCE/hlp_cocomo.htm");
			this.hlpCocomo.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MinimizeBox = false;
			this.Name = "frmCocomo";
			this.hlpCocomo.SetShowHelp(this, true);
			this.Text = "COCOMOⅡ要因係数編集";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmCocomo_Closing);
			this.Load += new System.EventHandler(this.frmCocomo_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dvMCocomo)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvScale)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Fromイベント
		/// <summary>
		/// Formロードイベントハンドラです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <param name="sender"></param>
		/// <param name="e"></param>
		///-----------------------------------------------------------------------------
		private void frmCocomo_Load(object sender, System.EventArgs e)
		{
			cCom.setGridView(dgScale);
			cCom.setGridView(dgCost);

			// Both managers are taken from the views rather than the grids, so they follow the
			// same position the grids display.
			cm_s = (CurrencyManager)this.BindingContext[dvScale];
			cm_s.CurrentChanged += new System.EventHandler(this.cm_s_CurrentChanged);
			cm_c = (CurrencyManager)this.BindingContext[dvCost];
			cm_c.CurrentChanged += new System.EventHandler(this.cm_c_CurrentChanged);

			// The grids are bound after their views get the table; under Mono a grid bound
			// earlier would not follow a click or the current row.
			dgScale.DataSource = null;
			dgCost.DataSource = null;
			// For projID P1 and g_funcID 0 the filter reads CPROJID = 'P1' AND NFUNCID = 0 AND
			// NDKIND = 1; sorting by NDRIVER keeps the drivers in a fixed order in the grid.
			dvScale.Table = cCom.dsEst.Tables["TCOCOMO"];
			dvScale.RowFilter = "CPROJID = '" + cCom.projID +"' AND NFUNCID = " + g_funcID + " AND NDKIND = 1";
			dvScale.Sort = "NDRIVER";

			dvCost.Table  = cCom.dsEst.Tables["TCOCOMO"];
			dvCost.RowFilter = "CPROJID = '" + cCom.projID +"' AND NFUNCID = " + g_funcID + " AND NDKIND = 2";
			dvCost.Sort = "NDRIVER";
			dgScale.DataSource = dvScale;
			dgCost.DataSource = dvCost;

			// Holds every rating choice; getDRV narrows it to the active driver, and sorting by
			// NDRANK orders the combo entries by rank.
			dvMCocomo.Table = cCom.dsEst.Tables["MCOCOMO"];
			dvMCocomo.Sort = "NDRANK";

			// The combo shows CNAME but its SelectedValue is NDRANK, which getDRV matches against
			// the row's NDRANK2 and btnUpdate stores back.
			cmbDriver.DisplayMember = "CNAME";
			cmbDriver.ValueMember = "NDRANK";

			// These moves happen while bLoaded is false, so SelScale and SelCost return without
			// touching the display.
			cm_s.Position = 1;
			cm_c.Position = -1;
			
			bLoaded = true;

			// With bLoaded now true, moving the scale position (when it actually changes) raises
			// CurrentChanged, so the first scale row becomes the active driver.
			cm_s.Position = 0;

			// Shows the estimate for the loaded ratings before the user changes anything.
			dispCalc();

			if(g_funcID != "0") 
				cCom.addFrmTitle(this, true);

		}
		#endregion
		#region スケール・コスト切替

		/// <summary>
		/// スケール要因CurrencyManagerのCurrentChangedイベントハンドラです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <remarks>
		///		スケール要因選択時に要因表示を更新します。
		///	</remarks>
		///-----------------------------------------------------------------------------
		/// <param name="sender"></param>
		/// <param name="e"></param>
		///-----------------------------------------------------------------------------
		private void cm_s_CurrentChanged(object sender, System.EventArgs e)
		{
			// Fires only when the scale view's position changes, so it also runs during
			// programmatic moves in Load.
			SelScale();
		}
		/// <summary>
		/// スケール要因の選択時処理です。
		/// </summary>
		///-----------------------------------------------------------------------------
		private void SelScale()
		{
			// Nothing happens before Load has finished binding, or when the view has no current
			// row, for example when the filter matches no rows.
			if (!(bLoaded) || cm_s.Position < 0)
				return;

			// g_drv is the row btnUpdate will write to, so whichever grid was selected last is the
			// one that gets updated.
			g_actCM = cm_s;
			g_drv = (System.Data.DataRowView)cm_s.Current;
			getDRV(g_drv);
		}

		/// <summary>
		/// コスト要因CurrencyManagerのCurrentChangedイベントハンドラです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <param name="sender"></param>
		/// <param name="e"></param>
		///-----------------------------------------------------------------------------
		private void cm_c_CurrentChanged(object sender, System.EventArgs e)
		{
			SelCost();
		}
		/// <summary>
		/// コスト要因選択時処理です。
		/// </summary>
		///-----------------------------------------------------------------------------
		private void SelCost()
		{
			if (!bLoaded || cm_c.Position < 0)
				return;

			// Same as SelScale but for the cost grid; the two grids share g_drv, so selecting one
			// replaces the other as the update target.
			g_actCM = cm_c;
			g_drv = (System.Data.DataRowView)cm_c.Current;
			getDRV(g_drv);
		}

		/// <summary>
		/// ScaleグリッドのEnterイベントハンドラです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <param name="sender"></param>
		/// <param name="e"></param>
		///-----------------------------------------------------------------------------
		private void dgScale_Enter(object sender, System.EventArgs e)
		{
			// Entering a grid raises no CurrentChanged when its row has not moved, so this
			// re-selects the grid's current row to switch the active driver back to it.
			SelScale();
		}
		/// <summary>
		/// CostグリッドのEnterイベントハンドラです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns>なし</returns>
		///-----------------------------------------------------------------------------
		private void dgCost_Enter(object sender, System.EventArgs e)
		{
			SelCost();
		}

		#endregion

		#region 画面更新

		/// <summary>
		/// 指定された要因ＤＲＶ上で画面を表示します。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <param name="r">DRV</param>
		///-----------------------------------------------------------------------------
		private void getDRV(DataRowView r)
		{
			//要因表示欄の表示更新
			lblFactor.Text = r["CABB"].ToString();
			// Guide and factor labels show the row's abbreviation and description text.
			lblGuide.Text  = r["CINFO"].ToString();

			//評価リスト更新
			dvMCocomo.RowFilter = "NDKIND = " + r["NDKIND"].ToString() 
				+ " AND NDRIVER = " + r["NDRIVER"].ToString();
			// The filter above becomes, for kind 2 and driver 3, NDKIND = 2 AND NDRIVER = 3, so
			// the combo lists only this driver's ratings; setting SelectedValue to the working
			// rank NDRANK2 selects its entry, which in turn refreshes lblDriver.
			cmbDriver.SelectedValue = r["NDRANK2"];
		}

		#endregion

		#region 更新系イベント

		/// <summary>
		/// 評価値変更イベントハンドラです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <remarks>
		///		ドロップダウンリストの選択対象を変更した際の処理です。
		///	</remarks>
		///-----------------------------------------------------------------------------
		/// <param name="sender"></param>
		/// <param name="e"></param>
		///-----------------------------------------------------------------------------
		private void cmbDriver_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex can index dvMCocomo directly because the combo is bound to that same
			// filtered and sorted view; it is -1 when no rating matches.
			if (cmbDriver.SelectedIndex >= 0) {
				System.Data.DataRowView r = dvMCocomo[cmbDriver.SelectedIndex];
				// btnUpdate reads the coefficient back from this label's text, not from the
				// MCOCOMO row, so the value shown here is what gets stored.
				lblDriver.Text = CommCls.ToDouble(r["NVALUE"]).ToString("#0.00");
			}
		}

		/// <summary>
		/// 要因更新クリックイベントハンドラです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <param name="sender"></param>
		/// <param name="e"></param>
		///-----------------------------------------------------------------------------
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			//選択中の要因なし
			if (g_drv == null) {
				// g_drv stays null until a grid row has been selected after loading.
				cCom.MsgBoxErr("要因が選択されていません。",null);
				return;
			}

			//要因変更
			g_drv["CDRANK"]  = cmbDriver.Text;

			// The chained assignment stores the same rank in both the working column and the real
			// column of the active row.
			g_drv["NDRANK2"] = g_drv["NDRANK"] = cmbDriver.SelectedValue;
			// The coefficient is written to both NVALUE2 and NVALUE; the grids display NVALUE2.
			g_drv["NVALUE2"] = g_drv["NVALUE"] = CommCls.ToDouble(lblDriver.Text);

			//現在のカーソル行に対して変更を確定
			g_drv.EndEdit();

			//計算結果を更新
			dispCalc();
		}

		/// <summary>
		/// 計算結果更新表示メソッドです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <remarks>
		///		要因編集時以外にも呼び出しを行います。
		/// </remarks>
		///-----------------------------------------------------------------------------
		private void dispCalc()
		{
			// Scale and cost factors are computed by CommCls from the whole TCOCOMO table for
			// g_funcID, not from the filtered views, then combined with the step count.
			double scale = cCom.calcCocomoScale(dvScale.Table, g_funcID);
			double cost  = cCom.calcCocomoCost(dvCost.Table, g_funcID);
			double calc  = cCom.calcCocomo(scale, cost, g_loc);
			// Builds a four-line text of the formula; for 5000 steps it shows (5,000 / 1000)
			// raised to the scale factor, times the cost product and the hours per month, then the
			// result in hours.
			lblCalc.Text = "2.94 × \r\n";
			lblCalc.Text = lblCalc.Text + "(" + g_loc.ToString("#,##0") + " / 1000) ^ " + scale.ToString("#0.00") + "\r\n";
			lblCalc.Text = lblCalc.Text + "× " + cost.ToString("#0.00") + " × " + cCom.HofMonth.ToString() + "\r\n";
			lblCalc.Text = lblCalc.Text + "= " + calc.ToString("#,##0") + "時間";

			//警告表示
			bool bshow = false;
			// The warning shows only for step counts from 1 to 1999: 1500 shows it, 2000 and 0
			// hide it.
			if(g_loc < 2000 && g_loc != 0)
			{
				bshow = true;
			}
			this.lblWarn.Visible = bshow;
		}


		#endregion
		#region 設定値参照画面

		/// <summary>
		/// 他機能設定値参照リンククリック時のイベントハンドラです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <remarks>
		/// 他機能設定値参照画面を開き、他機能の設定値を現在の機能にコピーします。
		/// </remarks>
		///-----------------------------------------------------------------------------
		/// <param name="sender"></param>
		/// <param name="e"></param>
		///-----------------------------------------------------------------------------
		private void llblRef_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The reference dialog picks another function; only an OK result copies anything, and
			// the using block disposes the dialog either way.
			using (frmCocomoRef f = new frmCocomoRef(cCom)) {
				if (f.ShowDialog() == DialogResult.OK) {

					// keys name the columns that identify a driver row; copycols are the rank,
					// value and rank-label columns copied from f.funcid's rows into this
					// function's rows.
					string[] keys = {"NDKIND","NDRIVER"} ; 
                    string[] copycols = {"NDRANK","NDRANK2","NVALUE","NVALUE2","CDRANK"} ; 

					// After copying, the grids show the new values through their views, and
					// dispCalc recomputes the estimate from the table.
					cCom.copyDV("TCOCOMO",keys,copycols,g_funcID,f.funcid);

					//計算結果を更新
					dispCalc();
				}
			}
		}
		#endregion

		#region 終了処理
		/// <summary>
		/// 要因をコミットします。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <remarks>
		/// 要因選択情報をNDRANK2、NVALUE2の値からNDRANK、NVALUEへ移します。
		/// </remarks>
		///-----------------------------------------------------------------------------
		private void copyReal()
		{
			//cost要因
			for (int i = 0; i < dvCost.Count; i++) {
				// Covers only rows passing the cost view's filter, that is this project and
				// function; CDRANK is left as it is.
				DataRowView r = dvCost[i];
				r["NDRANK"] = r["NDRANK2"];
				r["NVALUE"] = r["NVALUE2"];
				r.EndEdit();
			}

			//scale要因
			for (int i = 0; i < dvScale.Count; i++) {
				// Same transfer for the scale rows; EndEdit commits each row's edit before moving
				// to the next.
				DataRowView r = dvScale[i];
				r["NDRANK"] = r["NDRANK2"];
				r["NVALUE"] = r["NVALUE2"];
				r.EndEdit();
			}

		}

		/// <summary>
		/// OKボタンクリック時のイベントハンドラです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <remarks>
		/// ダイアログリザルトにＯＫを返します。
		/// </remarks>
		///-----------------------------------------------------------------------------
		/// <param name="sender"></param>
		/// <param name="e"></param>
		///-----------------------------------------------------------------------------
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			//ダイアログリザルトに返す
			this.DialogResult = DialogResult.OK;

			//各要因についてNDRANK2 → NDRANKの変換を行う
			copyReal();

			// DialogResult is OK, so CanceConfirm in Closing closes without asking.
			this.Close();
		}

		/// <summary>
		/// キャンセルボタンクリック時のイベントハンドラです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <remarks>
		/// フォームを閉じます。
		/// </remarks>
		///-----------------------------------------------------------------------------
		/// <param name="sender"></param>
		/// <param name="e"></param>
		///-----------------------------------------------------------------------------
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Close raises Closing, where CanceConfirm offers to discard the changes.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		/// <summary>
		/// フォーム閉じるイベント時のイベントハンドラです。
		/// </summary>
		///-----------------------------------------------------------------------------
		/// <remarks>
		/// フォームの閉じる操作に対して、終了確認を行います。
		/// </remarks>
		///-----------------------------------------------------------------------------
		/// <param name="sender"></param>
		/// <param name="e"></param>
		///-----------------------------------------------------------------------------
		private void frmCocomo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The close is cancelled when CanceConfirm returns true, which only happens when the
			// user declines to discard the changes.
			e.Cancel = cCom.CanceConfirm(this);
		}
		#endregion
	}
}
