/*
 * Runs the dialog that edits the current project's purchased items, with a read-only grid over
 * dvPurchase (TPURCHASE rows filtered by project) and edit controls above it. Insert, Update and
 * Delete write rows through setDRV and refresh the totals via calcTotal; when ckMaster is checked,
 * upMaster also writes the entry into the MPURCHASE library. Loading a row into the controls goes
 * through getDRV, reached from the CurrencyManager cm's CurrentChanged event. That path is gated
 * by bLoaded, set only at the end of Load, and by bNoGet, set while buttons change rows. dvTmp is
 * a shared scratch view whose RowFilter each user resets before reading.
 */
namespace SeldeVel
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	/// <summary>
	/// frmPurchase の概要の説明です。
	/// </summary>
	public class frmPurchase : SeldeVel.estForm
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnInsert;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		/// <summary>
		/// Project rows of TPURCHASE shown in the grid; cm tracks its current row.
		/// </summary>
		private System.Data.DataView dvPurchase;
		private System.Windows.Forms.NumericUpDown numNum;
		private System.Windows.Forms.CheckBox ckMaster;
		/// <summary>
		/// Library rows of the selected kind, feeding cmbPurchase's list.
		/// </summary>
		private System.Data.DataView dvMPurchase;
		private System.Windows.Forms.ComboBox cmbKind;
		private System.Windows.Forms.ComboBox cmbPurchase;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGrid dgPurchase;
		private System.Windows.Forms.CheckBox ckBuy;
		private System.Data.DataView dvDiv;
		/// <summary>
		/// Scratch view over MPURCHASE; chgPurchase and upMaster each overwrite its RowFilter
		/// before reading it, so no filter survives between calls.
		/// </summary>
		private System.Data.DataView dvTmp;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label lblPurPri;
		private System.Windows.Forms.NumericUpDown numPurDis;
		private System.Windows.Forms.NumericUpDown numPurOne;
		private System.Windows.Forms.TextBox txtMemo;
		private System.Windows.Forms.Label lblSelPri;
		private System.Windows.Forms.NumericUpDown numSelOne;
		private System.Windows.Forms.NumericUpDown numSelDis;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.GroupBox grpSel;
		private System.Windows.Forms.GroupBox grpPur;
		private System.Windows.Forms.Label lblTotalSel;
		private System.Windows.Forms.Label lblTotalPur;
		private System.Windows.Forms.HelpProvider hlpPurchase;
		private System.Windows.Forms.ToolTip ttPurchase;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label19;
		/// <summary>
		/// Shared object supplying the dataset, the project ID, the user ID and the dialog helpers.
		/// </summary>
		private CommCls cCom;
		/// <summary>
		/// CurrencyManager of dvPurchase; its Position and Current give the selected grid row.
		/// </summary>
		private CurrencyManager cm;
		/// <summary>
		/// Stays false until Load has bound all views, so cm_CurrentChanged ignores the position
		/// changes raised during setup.
		/// </summary>
		private bool bLoaded;
		/// <summary>
		/// While true, chgPurchase and getDRV leave the controls alone, so the values being saved
		/// are not overwritten by events fired mid-edit.
		/// </summary>
		private bool bNoGet;

		/* --------------------------------------------------- */
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/* --------------------------------------------------- */
		public frmPurchase(CommCls ccom)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Both flags start false; Load and the button handlers switch them.
			this.cCom = ccom;
			this.bLoaded = false;
			this.bNoGet = false;
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/* --------------------------------------------------- */
		protected override void Dispose(bool disposing)
		{
			// Only a managed dispose releases the designer container; a finalizer call goes
			// straight to the base.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		/* --------------------------------------------------- */
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPurchase));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCopy = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.txtMemo = new System.Windows.Forms.TextBox();
			this.grpSel = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lblSelPri = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.numSelOne = new System.Windows.Forms.NumericUpDown();
			this.numSelDis = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.ckMaster = new System.Windows.Forms.CheckBox();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnInsert = new System.Windows.Forms.Button();
			this.numNum = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbKind = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbPurchase = new System.Windows.Forms.ComboBox();
			this.dvMPurchase = new System.Data.DataView();
			this.label1 = new System.Windows.Forms.Label();
			this.ckBuy = new System.Windows.Forms.CheckBox();
			this.grpPur = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblPurPri = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.numPurOne = new System.Windows.Forms.NumericUpDown();
			this.numPurDis = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.dvPurchase = new System.Data.DataView();
			this.dgPurchase = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label19 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lblTotalSel = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.lblTotalPur = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.dvDiv = new System.Data.DataView();
			this.dvTmp = new System.Data.DataView();
			this.hlpPurchase = new System.Windows.Forms.HelpProvider();
			this.ttPurchase = new System.Windows.Forms.ToolTip(this.components);
			this.panel1.SuspendLayout();
			this.grpSel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSelOne)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSelDis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvMPurchase)).BeginInit();
			this.grpPur.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPurOne)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPurDis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgPurchase)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dvDiv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTmp)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.btnCopy);
			this.panel1.Controls.Add(this.label17);
			this.panel1.Controls.Add(this.txtMemo);
			this.panel1.Controls.Add(this.grpSel);
			this.panel1.Controls.Add(this.ckMaster);
			this.panel1.Controls.Add(this.btnDelete);
			this.panel1.Controls.Add(this.btnUpdate);
			this.panel1.Controls.Add(this.btnInsert);
			this.panel1.Controls.Add(this.numNum);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.cmbKind);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cmbPurchase);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.ckBuy);
			this.panel1.Controls.Add(this.grpPur);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 176);
			this.panel1.TabIndex = 0;
			// 
			// btnCopy
			// 
			this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
			this.btnCopy.Location = new System.Drawing.Point(154, 54);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(24, 24);
			this.btnCopy.TabIndex = 6;
			this.ttPurchase.SetToolTip(this.btnCopy, "購入の設定内容を販売にコピーします。");
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(286, 52);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(48, 16);
			this.label17.TabIndex = 23;
			this.label17.Text = "メモ：";
			this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtMemo
			// 
			this.txtMemo.AcceptsReturn = true;
			this.txtMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtMemo.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtMemo.Location = new System.Drawing.Point(334, 50);
			this.txtMemo.MaxLength = 1000;
			this.txtMemo.Multiline = true;
			this.txtMemo.Name = "txtMemo";
			this.txtMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMemo.Size = new System.Drawing.Size(170, 116);
			this.txtMemo.TabIndex = 8;
			this.txtMemo.Text = "";
			this.ttPurchase.SetToolTip(this.txtMemo, "購入品に関する詳細や覚書を書き留めます。");
			// 
			// grpSel
			// 
			this.grpSel.Controls.Add(this.label9);
			this.grpSel.Controls.Add(this.label11);
			this.grpSel.Controls.Add(this.lblSelPri);
			this.grpSel.Controls.Add(this.label13);
			this.grpSel.Controls.Add(this.label14);
			this.grpSel.Controls.Add(this.numSelOne);
			this.grpSel.Controls.Add(this.numSelDis);
			this.grpSel.Controls.Add(this.label15);
			this.grpSel.Controls.Add(this.label16);
			this.grpSel.Location = new System.Drawing.Point(169, 74);
			this.grpSel.Name = "grpSel";
			this.grpSel.Size = new System.Drawing.Size(160, 92);
			this.grpSel.TabIndex = 7;
			this.grpSel.TabStop = false;
			this.grpSel.Text = "販売";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(138, 21);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(16, 16);
			this.label9.TabIndex = 18;
			this.label9.Text = "円";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(138, 67);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(18, 16);
			this.label11.TabIndex = 24;
			this.label11.Text = "円";
			// 
			// lblSelPri
			// 
			this.lblSelPri.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSelPri.Location = new System.Drawing.Point(50, 67);
			this.lblSelPri.Name = "lblSelPri";
			this.lblSelPri.Size = new System.Drawing.Size(86, 18);
			this.lblSelPri.TabIndex = 23;
			this.lblSelPri.Text = "0";
			this.lblSelPri.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttPurchase.SetToolTip(this.lblSelPri, "単価×数量－値引");
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(6, 67);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(44, 20);
			this.label13.TabIndex = 22;
			this.label13.Text = "金額：";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(138, 45);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(18, 16);
			this.label14.TabIndex = 21;
			this.label14.Text = "円";
			// 
			// numSelOne
			// 
			this.numSelOne.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.numSelOne.Increment = new System.Decimal(new int[] {
																		100,
																		0,
																		0,
																		0});
			this.numSelOne.Location = new System.Drawing.Point(52, 19);
			this.numSelOne.Maximum = new System.Decimal(new int[] {
																	  99999999,
																	  0,
																	  0,
																	  0});
			this.numSelOne.Name = "numSelOne";
			this.numSelOne.Size = new System.Drawing.Size(86, 19);
			this.numSelOne.TabIndex = 0;
			this.numSelOne.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ttPurchase.SetToolTip(this.numSelOne, "顧客に販売するときの単価を設定します。");
			this.numSelOne.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numSelOne_KeyUp);
			this.numSelOne.ValueChanged += new System.EventHandler(this.numSelOne_ValueChanged);
			// 
			// numSelDis
			// 
			this.numSelDis.ForeColor = System.Drawing.Color.Red;
			this.numSelDis.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.numSelDis.Increment = new System.Decimal(new int[] {
																		100,
																		0,
																		0,
																		0});
			this.numSelDis.Location = new System.Drawing.Point(52, 43);
			this.numSelDis.Maximum = new System.Decimal(new int[] {
																	  99999999,
																	  0,
																	  0,
																	  0});
			this.numSelDis.Name = "numSelDis";
			this.numSelDis.Size = new System.Drawing.Size(86, 19);
			this.numSelDis.TabIndex = 1;
			this.numSelDis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ttPurchase.SetToolTip(this.numSelDis, "顧客に値引きして販売する場合に設定します。単価ではなく数量分の販売に対する値引き。");
			this.numSelDis.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numSelDis_KeyUp);
			this.numSelDis.ValueChanged += new System.EventHandler(this.numSelDis_ValueChanged);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(6, 19);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(44, 20);
			this.label15.TabIndex = 16;
			this.label15.Text = "単価：";
			this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(6, 43);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(44, 20);
			this.label16.TabIndex = 19;
			this.label16.Text = "値引：";
			this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ckMaster
			// 
			this.ckMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ckMaster.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ckMaster.Location = new System.Drawing.Point(420, 4);
			this.ckMaster.Name = "ckMaster";
			this.ckMaster.Size = new System.Drawing.Size(164, 20);
			this.ckMaster.TabIndex = 2;
			this.ckMaster.Text = "ライブラリへの登録・更新";
			this.ttPurchase.SetToolTip(this.ckMaster, "「追加」「更新」時に編集中の品目情報を記録します。これにより、品目のプルダウンで選択できるようになります。（全ユーザに影響します）");
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Location = new System.Drawing.Point(508, 142);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(74, 23);
			this.btnDelete.TabIndex = 11;
			this.btnDelete.Text = "削除";
			this.ttPurchase.SetToolTip(this.btnDelete, "選択中の品目を削除します。");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.Location = new System.Drawing.Point(508, 98);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(75, 36);
			this.btnUpdate.TabIndex = 10;
			this.btnUpdate.Text = "更新";
			this.ttPurchase.SetToolTip(this.btnUpdate, "選択中の品目を編集中の内容で更新します。");
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnInsert
			// 
			this.btnInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInsert.Location = new System.Drawing.Point(508, 52);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Size = new System.Drawing.Size(75, 38);
			this.btnInsert.TabIndex = 9;
			this.btnInsert.Text = "追加";
			this.ttPurchase.SetToolTip(this.btnInsert, "編集中の内容で品目を追加します。");
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// numNum
			// 
			this.numNum.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.numNum.Location = new System.Drawing.Point(48, 49);
			this.numNum.Maximum = new System.Decimal(new int[] {
																   9999,
																   0,
																   0,
																   0});
			this.numNum.Minimum = new System.Decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.numNum.Name = "numNum";
			this.numNum.Size = new System.Drawing.Size(62, 19);
			this.numNum.TabIndex = 4;
			this.numNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ttPurchase.SetToolTip(this.numNum, "購入する品目の数を設定します。");
			this.numNum.Value = new System.Decimal(new int[] {
																 1,
																 0,
																 0,
																 0});
			this.numNum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numNum_KeyUp);
			this.numNum.ValueChanged += new System.EventHandler(this.numNum_ValueChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(4, 51);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(44, 20);
			this.label5.TabIndex = 8;
			this.label5.Text = "数量：";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbKind
			// 
			this.cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKind.Location = new System.Drawing.Point(48, 2);
			this.cmbKind.Name = "cmbKind";
			this.cmbKind.Size = new System.Drawing.Size(116, 20);
			this.cmbKind.TabIndex = 0;
			this.ttPurchase.SetToolTip(this.cmbKind, "購入品の種類を選択します。");
			this.cmbKind.SelectedIndexChanged += new System.EventHandler(this.cmbKind_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "種別：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbPurchase
			// 
			this.cmbPurchase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbPurchase.DataSource = this.dvMPurchase;
			this.cmbPurchase.ImeMode = System.Windows.Forms.ImeMode.On;
			this.cmbPurchase.Location = new System.Drawing.Point(48, 26);
			this.cmbPurchase.MaxLength = 50;
			this.cmbPurchase.Name = "cmbPurchase";
			this.cmbPurchase.Size = new System.Drawing.Size(536, 20);
			this.cmbPurchase.TabIndex = 3;
			this.ttPurchase.SetToolTip(this.cmbPurchase, "購入する品目の名称を選択又は入力します。");
			this.cmbPurchase.SelectedIndexChanged += new System.EventHandler(this.cmbPurchase_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "品目：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ckBuy
			// 
			this.ckBuy.Location = new System.Drawing.Point(176, 4);
			this.ckBuy.Name = "ckBuy";
			this.ckBuy.Size = new System.Drawing.Size(76, 18);
			this.ckBuy.TabIndex = 1;
			this.ckBuy.Text = "自社購入";
			this.ckBuy.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttPurchase.SetToolTip(this.ckBuy, "開発元の経費で購入する場合にチェックします。");
			this.ckBuy.CheckedChanged += new System.EventHandler(this.ckBuy_CheckedChanged);
			// 
			// grpPur
			// 
			this.grpPur.Controls.Add(this.label4);
			this.grpPur.Controls.Add(this.label10);
			this.grpPur.Controls.Add(this.lblPurPri);
			this.grpPur.Controls.Add(this.label8);
			this.grpPur.Controls.Add(this.label6);
			this.grpPur.Controls.Add(this.numPurOne);
			this.grpPur.Controls.Add(this.numPurDis);
			this.grpPur.Controls.Add(this.label3);
			this.grpPur.Controls.Add(this.label7);
			this.grpPur.Location = new System.Drawing.Point(4, 74);
			this.grpPur.Name = "grpPur";
			this.grpPur.Size = new System.Drawing.Size(160, 92);
			this.grpPur.TabIndex = 5;
			this.grpPur.TabStop = false;
			this.grpPur.Text = "購入";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(138, 22);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(16, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "円";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(138, 68);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(18, 16);
			this.label10.TabIndex = 15;
			this.label10.Text = "円";
			// 
			// lblPurPri
			// 
			this.lblPurPri.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblPurPri.Location = new System.Drawing.Point(50, 67);
			this.lblPurPri.Name = "lblPurPri";
			this.lblPurPri.Size = new System.Drawing.Size(86, 18);
			this.lblPurPri.TabIndex = 14;
			this.lblPurPri.Text = "0";
			this.lblPurPri.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttPurchase.SetToolTip(this.lblPurPri, "単価×数量－値引");
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(6, 68);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(44, 20);
			this.label8.TabIndex = 13;
			this.label8.Text = "金額：";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(138, 46);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(18, 16);
			this.label6.TabIndex = 12;
			this.label6.Text = "円";
			// 
			// numPurOne
			// 
			this.numPurOne.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.numPurOne.Increment = new System.Decimal(new int[] {
																		100,
																		0,
																		0,
																		0});
			this.numPurOne.Location = new System.Drawing.Point(52, 20);
			this.numPurOne.Maximum = new System.Decimal(new int[] {
																	  99999999,
																	  0,
																	  0,
																	  0});
			this.numPurOne.Name = "numPurOne";
			this.numPurOne.Size = new System.Drawing.Size(86, 19);
			this.numPurOne.TabIndex = 0;
			this.numPurOne.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ttPurchase.SetToolTip(this.numPurOne, "品目を購入単価を設定します。");
			this.numPurOne.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPurOne_KeyUp);
			this.numPurOne.ValueChanged += new System.EventHandler(this.numPurOne_ValueChanged);
			// 
			// numPurDis
			// 
			this.numPurDis.ForeColor = System.Drawing.Color.Red;
			this.numPurDis.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.numPurDis.Increment = new System.Decimal(new int[] {
																		100,
																		0,
																		0,
																		0});
			this.numPurDis.Location = new System.Drawing.Point(52, 44);
			this.numPurDis.Maximum = new System.Decimal(new int[] {
																	  99999999,
																	  0,
																	  0,
																	  0});
			this.numPurDis.Name = "numPurDis";
			this.numPurDis.Size = new System.Drawing.Size(86, 19);
			this.numPurDis.TabIndex = 1;
			this.numPurDis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ttPurchase.SetToolTip(this.numPurDis, "値引きを受けられる場合に設定します。単価ではなく数量分の購入に対する値引き。");
			this.numPurDis.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPurDis_KeyUp);
			this.numPurDis.ValueChanged += new System.EventHandler(this.numPurDis_ValueChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(44, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = "単価：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(6, 44);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(44, 20);
			this.label7.TabIndex = 10;
			this.label7.Text = "値引：";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// dgPurchase
			// 
			this.dgPurchase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgPurchase.CaptionText = "購入品一覧";
			this.dgPurchase.DataMember = "";
			this.dgPurchase.DataSource = this.dvPurchase;
			this.dgPurchase.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPurchase.Location = new System.Drawing.Point(2, 176);
			this.dgPurchase.Name = "dgPurchase";
			this.dgPurchase.ReadOnly = true;
			this.dgPurchase.Size = new System.Drawing.Size(590, 142);
			this.dgPurchase.TabIndex = 1;
			this.dgPurchase.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									this.dataGridTableStyle1});
			this.ttPurchase.SetToolTip(this.dgPurchase, "プロジェクトで購入する品目の一覧");
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.dgPurchase;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumn1,
																												  this.dataGridTextBoxColumn2,
																												  this.dataGridTextBoxColumn3,
																												  this.dataGridTextBoxColumn4,
																												  this.dataGridTextBoxColumn5,
																												  this.dataGridTextBoxColumn6});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "TPURCHASE";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "購入元";
			this.dataGridTextBoxColumn1.MappingName = "CBUY";
			this.dataGridTextBoxColumn1.Width = 50;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "種別";
			this.dataGridTextBoxColumn2.MappingName = "CKIND";
			this.dataGridTextBoxColumn2.Width = 70;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Format = "";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.HeaderText = "品目";
			this.dataGridTextBoxColumn3.MappingName = "CPURCHASE";
			this.dataGridTextBoxColumn3.Width = 200;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn4.Format = "0";
			this.dataGridTextBoxColumn4.FormatInfo = null;
			this.dataGridTextBoxColumn4.HeaderText = "数量";
			this.dataGridTextBoxColumn4.MappingName = "NNUM";
			this.dataGridTextBoxColumn4.Width = 55;
			// 
			// dataGridTextBoxColumn5
			// 
			this.dataGridTextBoxColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn5.Format = "#,##0円";
			this.dataGridTextBoxColumn5.FormatInfo = null;
			this.dataGridTextBoxColumn5.HeaderText = "購入価格";
			this.dataGridTextBoxColumn5.MappingName = "NPURPRI";
			this.dataGridTextBoxColumn5.NullText = "";
			this.dataGridTextBoxColumn5.Width = 80;
			// 
			// dataGridTextBoxColumn6
			// 
			this.dataGridTextBoxColumn6.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn6.Format = "#,##0円";
			this.dataGridTextBoxColumn6.FormatInfo = null;
			this.dataGridTextBoxColumn6.HeaderText = "販売価格";
			this.dataGridTextBoxColumn6.MappingName = "NSELPRI";
			this.dataGridTextBoxColumn6.NullText = "";
			this.dataGridTextBoxColumn6.Width = 80;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.label19);
			this.panel2.Controls.Add(this.label12);
			this.panel2.Controls.Add(this.lblTotalSel);
			this.panel2.Controls.Add(this.label21);
			this.panel2.Controls.Add(this.lblTotalPur);
			this.panel2.Controls.Add(this.label18);
			this.panel2.Controls.Add(this.btnOK);
			this.panel2.Controls.Add(this.btnCancel);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 319);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(592, 36);
			this.panel2.TabIndex = 2;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(356, 12);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(18, 16);
			this.label19.TabIndex = 17;
			this.label19.Text = "円";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(166, 12);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(18, 16);
			this.label12.TabIndex = 16;
			this.label12.Text = "円";
			// 
			// lblTotalSel
			// 
			this.lblTotalSel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTotalSel.Location = new System.Drawing.Point(262, 10);
			this.lblTotalSel.Name = "lblTotalSel";
			this.lblTotalSel.Size = new System.Drawing.Size(92, 16);
			this.lblTotalSel.TabIndex = 1;
			this.lblTotalSel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttPurchase.SetToolTip(this.lblTotalSel, "販売金額の合計");
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(194, 10);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(68, 16);
			this.label21.TabIndex = 4;
			this.label21.Text = "販売額計：";
			// 
			// lblTotalPur
			// 
			this.lblTotalPur.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTotalPur.Location = new System.Drawing.Point(72, 10);
			this.lblTotalPur.Name = "lblTotalPur";
			this.lblTotalPur.Size = new System.Drawing.Size(92, 16);
			this.lblTotalPur.TabIndex = 0;
			this.lblTotalPur.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttPurchase.SetToolTip(this.lblTotalPur, "購入金額の合計");
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(4, 10);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(68, 16);
			this.label18.TabIndex = 2;
			this.label18.Text = "購入額計：";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(381, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(120, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "保存して閉じる";
			this.ttPurchase.SetToolTip(this.btnOK, "変更内容を保存して閉じます。");
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(509, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "キャンセル";
			this.ttPurchase.SetToolTip(this.btnCancel, "変更内容を破棄して閉じます。");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// dvDiv
			// 
			this.dvDiv.AllowDelete = false;
			this.dvDiv.AllowEdit = false;
			this.dvDiv.AllowNew = false;
			// 
			// hlpPurchase
			// 
			this.hlpPurchase.HelpNamespace = "SeldeVel.chm";
			// 
			// frmPurchase
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(592, 355);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.dgPurchase);
			this.Controls.Add(this.panel1);
			this.hlpPurchase.SetHelpKeyword(this, "_RESOURCE/hlp_purchase.htm");
			this.hlpPurchase.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 320);
			this.Name = "frmPurchase";
			this.hlpPurchase.SetShowHelp(this, true);
			this.Text = "購入品編集";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPurchase_Closing);
			this.Load += new System.EventHandler(this.frmPurchase_Load);
			this.panel1.ResumeLayout(false);
			this.grpSel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numSelOne)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSelDis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvMPurchase)).EndInit();
			this.grpPur.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numPurOne)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPurDis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgPurchase)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dvDiv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTmp)).EndInit();
			this.ResumeLayout(false);

		}

		/* --------------------------------------------------- */
		/// <summary>
		/// フォーム初期化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/* --------------------------------------------------- */
		private void frmPurchase_Load(object sender, System.EventArgs e)
		{
			// グリッドのスタイル設定
			this.cCom.setGridView(this.dgPurchase);

			// データ行取得用バインド
			this.cm = (CurrencyManager)this.BindingContext[this.dvPurchase];
			// Subscribed before the views get their tables, but bLoaded is still false, so the
			// events this setup raises do nothing.
			this.cm.CurrentChanged += new EventHandler(cm_CurrentChanged);

			// コンボボックス作成
			this.cCom.setDivCmb(this.cmbKind, 19, this.dvDiv);

			// ビュー作成
			this.dvMPurchase.Table = this.cCom.dsEst.Tables["MPURCHASE"];
			// Assumes setDivCmb left an item selected; a null SelectedValue would throw here.
			this.dvMPurchase.RowFilter = "NKIND = " + this.cmbKind.SelectedValue.ToString();
			this.dvMPurchase.Sort = "NSORT, NPURCHASE";
			cmbPurchase.DisplayMember = "CPURCHASE";
			cmbPurchase.ValueMember = "NPURCHASE";
			// dvTmp shares the library table but gets its own filter per lookup, so it never
			// disturbs the combo's list.
			this.dvTmp.Table = this.cCom.dsEst.Tables["MPURCHASE"];

			// テーブル作成 (the grid is bound after the view gets the table, as Mono needs)
			this.dgPurchase.DataSource = null;
			this.dvPurchase.Table = this.cCom.dsEst.Tables["TPURCHASE"];
			// The project ID is quoted as a string literal in the filter expression.
			this.dvPurchase.RowFilter = "CPROJID = '" + this.cCom.projID + "'";
			this.dvPurchase.Sort = "CPROJID, NBUY DESC, NKIND, NPURPRI DESC, NADD";   // 台数分を連続で表示するためNADD
			this.dgPurchase.DataSource = this.dvPurchase;

			// データ取得
			this.chgPurchase();
			// chgPurchase may fill prices from the first library entry, but getCurDRV then
			// overwrites them with the first project row if the project has any.
			this.calcTotal();

			// From here on cm_CurrentChanged loads the current row; the first row is loaded directly.
			this.bLoaded = true;
			// Needed because cm_CurrentChanged was ignored during setup, so the first row is never
			// loaded by the event.
			this.getCurDRV();

			// タイトルの編集
			this.cCom.addFrmTitle(this, false);
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// マスタから単価を参照
		/// </summary>
		/* --------------------------------------------------- */
		private void chgPurchase()
		{
			// SelectedValue is null or DBNull when nothing is selected or the name was typed
			// freely, and then the controls keep their values.
			if (!this.bNoGet && this.cmbPurchase.SelectedValue != System.DBNull.Value && this.cmbPurchase.SelectedValue != null)
			{
				// Looks the entry up by key in the whole library table, not only in the
				// kind-filtered list.
				this.dvTmp.RowFilter = "NPURCHASE = " + cmbPurchase.SelectedValue.ToString();

				if (this.dvTmp.Count > 0)
				{
					DataRowView r = this.dvTmp[0];
					// Only unit prices and memo come from the library; count and discounts stay as
					// entered.
					this.numPurOne.Value = CommCls.OtoL(r["NPURONE"]);
					this.numSelOne.Value = CommCls.OtoL(r["NSELONE"]);
					this.txtMemo.Text = r["CMEMO"].ToString();
				}
			}
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 種別変更
		/// </summary>
		/* --------------------------------------------------- */
		private void cmbKind_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Guards the moment the combo is cleared or rebound and has no value.
			if (!CommCls.IsNull(this.cmbKind.SelectedValue))
			{
				this.dvMPurchase.RowFilter = "NKIND = " + this.cmbKind.SelectedValue.ToString();
				// Changing kind clears every edit control, including the item name, because the
				// old item is not in the new list.
				this.clrDsp();
			}
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 品目編集
		/// </summary>
		/* --------------------------------------------------- */
		private void cmbPurchase_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Selecting an entry from the list pulls its library prices and memo, unless bNoGet is
			// set.
			this.chgPurchase();
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 購入額計算
		/// </summary>
		/* --------------------------------------------------- */
		private void dispPurPri()
		{
			// Amount = unit × count − discount, in whole units; for example 1,200 × 3 − 500 =
			// 3,100. A discount larger than unit × count yields a negative amount.
			long l;

			// The casts drop fractions, though the spinners only hold whole numbers here.
			l = (long)this.numPurOne.Value;
			l = l * (long)this.numNum.Value;
			l = l - (long)this.numPurDis.Value;
			// setDRV parses this label back to store NPURPRI, so the stored amount is whatever
			// this method last displayed.
			this.lblPurPri.Text = l.ToString("#,##0");
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 販売額計算
		/// </summary>
		/* --------------------------------------------------- */
		private void dispSelPri()
		{
			// Same formula as dispPurPri with the sale controls; for example 1,500 × 3 − 0 =
			// 4,500.
			long l;

			l = (long)this.numSelOne.Value;
			l = l * (long)this.numNum.Value;
			l = l - (long)this.numSelDis.Value;
			this.lblSelPri.Text = l.ToString("#,##0");
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 数量変更イベント
		/// </summary>
		/* --------------------------------------------------- */
		private void numNum_ValueChanged(object sender, System.EventArgs e)
		{
			// Count affects both amounts, so both labels are recomputed.
			this.dispPurPri();
			this.dispSelPri();
		}
		/// <summary>
		/// KeyUp handlers recompute while the user types, before the spinner commits its value.
		/// </summary>
		private void numNum_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.dispPurPri();
			this.dispSelPri();
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 購入単価変更イベント
		/// </summary>
		/* --------------------------------------------------- */
		private void numPurOne_ValueChanged(object sender, System.EventArgs e)
		{
			// Only the purchase amount depends on the purchase unit price.
			this.dispPurPri();
		}
		private void numPurOne_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.dispPurPri();
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 購入値引変更イベント
		/// </summary>
		/* --------------------------------------------------- */
		private void numPurDis_ValueChanged(object sender, System.EventArgs e)
		{
			// Recomputes the purchase amount when the purchase discount changes.
			this.dispPurPri();
		}
		private void numPurDis_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.dispPurPri();
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 販売一個値段変更イベント
		/// </summary>
		/* --------------------------------------------------- */
		private void numSelOne_ValueChanged(object sender, System.EventArgs e)
		{
			// Only the sale amount depends on the sale unit price.
			this.dispSelPri();
		}
		private void numSelOne_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.dispSelPri();
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 販売値引変更イベント
		/// </summary>
		/* --------------------------------------------------- */
		private void numSelDis_ValueChanged(object sender, System.EventArgs e)
		{
			// Recomputes the sale amount when the sale discount changes.
			this.dispSelPri();
		}
		private void numSelDis_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.dispSelPri();
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// パラメータチェック
		/// </summary>
		/* --------------------------------------------------- */
		private bool chkParam()
		{
			bool b = false;

			// Only the item name is checked; a zero price or count of 1 is accepted.
			if (CommCls.chkCmbPara(this.cmbPurchase))	b = true;
			else										this.cCom.MsgBoxErr("品目が入力されていません。", null);

			return b;
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// マスタレコードの設定
		/// </summary>
		/* --------------------------------------------------- */
		private void setMstDRV(DataRowView r)
		{
			// Only prices, memo, user and timestamp are written; kind and name identify the row
			// and are set by the caller for new rows.
			r["NPURONE"] = this.numPurOne.Value;
			r["NSELONE"] = this.numSelOne.Value;
			r["CMEMO"] = this.txtMemo.Text;
			r["CUSERID"] = this.cCom.userid;
			r["DUPDATE"] = DateTime.Now;

			// Commits the row so it appears in the views over MPURCHASE.
			r.EndEdit();

			// Reselects the written entry in cmbPurchase; bNoGet is set by both callers, so
			// chgPurchase does not reload controls here.
			this.cmbPurchase.SelectedValue = r["NPURCHASE"];
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// マスタ情報の更新
		/// </summary>
		/* --------------------------------------------------- */
		private void upMaster()
		{
			// Does nothing unless the library option is checked.
			if (this.ckMaster.Checked)
			{
				DataRowView r;
				bool b = true;
				DialogResult ret = DialogResult.No;

				// Matches the library by kind and exact name; single quotes are doubled so a name
				// such as O'Neil becomes 'O''Neil' inside the filter literal.
				this.dvTmp.RowFilter = "NKIND = " + this.cmbKind.SelectedValue.ToString() + " AND CPURCHASE = '" + this.cmbPurchase.Text.Replace("'", "''") + "'";

				if (this.dvTmp.Count > 0)	// 既存の場合
				{
					r = this.dvTmp[0];

					// The user is asked only when price or memo differ from the library row. A
					// library row without a sale price compares as 0.
					if (CommCls.ToDecimal(r["NPURONE"]) == this.numPurOne.Value
						&& CommCls.ToDecimal(r["NSELONE"]) == this.numSelOne.Value
						&& r["CMEMO"].ToString() == this.txtMemo.Text)
					{
						// Identical values mean there is nothing to store, so no prompt is shown.
						b = false;
					}

					if (b)
					{
						// Declining the prompt leaves the library unchanged, but the purchase row
						// is still saved by the caller.
						ret = this.cCom.MsgBoxYN("ライブラリの情報を更新します。", null);

						if (ret == DialogResult.Yes)	this.setMstDRV(r);
					}
				}
				else	// 新規
				{
					ret = this.cCom.MsgBoxYN("ライブラリに品目を新規登録します。", null);

					if (ret == DialogResult.Yes)
					{
						// New library entry takes kind and name from the controls before setMstDRV
						// fills the rest and commits.
						r = this.dvTmp.AddNew();
						r["NKIND"] = this.cmbKind.SelectedValue;
						r["CPURCHASE"] = this.cmbPurchase.Text;

						this.setMstDRV(r);
					}
				}
			}
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 購入品テーブルレコードの設定
		/// </summary>
		/// <param name="r">対象図面DataRowView</param>
		/// <param name="nadd">台数識別番号</param>
		/// <returns>true=成功/false=失敗</returns>
		/* --------------------------------------------------- */
		private bool setDRV(DataRowView r, int nadd)
		{
			// Only new rows get the project ID and NADD; updates keep theirs.
			r["CPROJID"] = cCom.projID;
			r["NADD"] = nadd;

			// Shares the field assignments and the uniqueness check with the update path.
			return this.setDRV(r);
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 購入品テーブルレコードの設定
		/// </summary>
		/// <param name="r">対象図面DataRowView</param>
		/// <returns>true=成功/false=失敗</returns>
		/* --------------------------------------------------- */
		private bool setDRV(DataRowView r)
		{
			bool	b = false;

			try
			{
				// Kind value and its display text (CKIND) are both stored, so the grid can show
				// the name without a lookup.
				r["NKIND"] = this.cmbKind.SelectedValue;
				r["CPURCHASE"] = this.cmbPurchase.Text;
				r["NBUY"] = CommCls.notBtoI(this.ckBuy.Checked);
				r["NNUM"] = this.numNum.Value;
				r["NPURONE"] = this.numPurOne.Value;
				r["NPURDIS"] = this.numPurDis.Value;
				// Reads the amount from the label text, so it must be current when this runs.
				r["NPURPRI"] = CommCls.ToLong(lblPurPri.Text);

				// A purchase paid by the own side has no sale figures, so the sale columns are
				// stored as DBNull and the grid shows them blank.
				if (ckBuy.Checked)
				{
					r["NSELONE"] = System.DBNull.Value;
					r["NSELDIS"] = System.DBNull.Value;
					r["NSELPRI"] = System.DBNull.Value;
				}
				else
				{
					r["NSELONE"] = this.numSelOne.Value;
					r["NSELDIS"] = this.numSelDis.Value;
					r["NSELPRI"] = CommCls.ToLong(lblSelPri.Text);
				}

				r["CKIND"] = this.cmbKind.Text;

				if (ckBuy.Checked)	r["CBUY"] = "自社";
				else				r["CBUY"] = "顧客";

				r["CMEMO"] = this.txtMemo.Text;

				// kcol and ncol are passed to chkUnique with the duplicate-name message; the row
				// is committed only if it returns true.
				string[] kcol = {"CPROJID", "NKIND", "NBUY", "CPURCHASE"};
				string[] ncol = {"CPROJID", "NADD"};

				if (this.cCom.chkUnique(this.dvPurchase, r, kcol, ncol, "同名の品目が既に登録されています。"))
				{
					r.EndEdit();

					b = true;
				}
			}
			catch(Exception ex)
			{
				// Any failure while filling the row is reported, and then falls through to the
				// cancel below.
				this.cCom.MsgBoxSysErr("行の編集に失敗しました。", null, ex);
			}

			// For an update this restores the values held before BeginEdit; for an insert it drops
			// the pending row.
			if (!b) 	r.CancelEdit();
			return b;
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 行の追加
		/// </summary>
		/* --------------------------------------------------- */
		private void btnInsert_Click(object sender, System.EventArgs e)
		{
			// Invalid input stops the insert before anything, library included, is changed.
			if (this.chkParam())
			{
				this.bNoGet = true;

				// The library is written before the purchase row, so a later duplicate rejection
				// still leaves the library change in place.
				this.upMaster();

				DataRowView r;

				// 台数識別番号
				int	nadd = this.cCom.getNextNo(this.dvPurchase, "NADD");

				// The new row is added to the view before it is filled. setDRV calls EndEdit only
				// when the uniqueness check passes; otherwise it calls CancelEdit, which discards
				// the pending row.
				// The grid is unbound meanwhile: under Mono a grid bound to an empty view would
				// stop following the current row.
				this.dgPurchase.DataSource = null;
				r = this.dvPurchase.AddNew();

				if (this.setDRV(r, nadd))
				{
					// Moves the selection to the new row by its NADD, since the sort places it
					// among existing rows rather than at the end.
					this.cm.Position = this.cCom.findDVIndex(this.dvPurchase, "NADD", nadd);
					this.calcTotal();
				}
				// Rebinding runs whether or not the row was kept.
				this.cCom.rebindGrid(this.dgPurchase, this.dvPurchase, this.cm);

				this.bNoGet = false;

				// Reloads the controls from whatever row is current after the rebind.
				this.getDRV((DataRowView)this.cm.Current); 
			}
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 行の変更
		/// </summary>
		/* --------------------------------------------------- */
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			if (this.chkParam())
			{
				// This keeps chgPurchase and getDRV from reloading the controls while upMaster and
				// setDRV change rows. It is cleared before getCurDRV, which then shows the row.
				this.bNoGet = true;

				// Position below zero means the view is empty or nothing is selected.
				if (this.cm.Position < 0)
				{
					this.cCom.MsgBoxInfo("品目が選択されていません。", null);
				}
				else
				{
					this.upMaster();

					DataRowView r;
					
					r = (DataRowView)this.cm.Current; 

					// Starts an edit so setDRV's CancelEdit can restore the old values if the row
					// is rejected.
					r.BeginEdit();

					if (this.setDRV(r))
					{
						this.calcTotal();
					}
				}

				this.bNoGet = false;

				// Shows the stored row, which after a rejection holds the old values again.
				this.getCurDRV();
			}
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 行の削除
		/// </summary>
		/* --------------------------------------------------- */
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Nothing is deleted when no row is selected.
			if (this.cm.Position < 0)
			{
				this.cCom.MsgBoxInfo("品目が選択されていません。", null);
			}
			else
			{
				// Deletes by the grid's current row index, without a confirmation prompt.
				this.dvPurchase.Delete(this.dgPurchase.CurrentRowIndex);
				// Rebound: under Mono the grid would stay on the deleted row and fail on the next click.
				this.cCom.rebindGrid(this.dgPurchase, this.dvPurchase, this.cm);
				// Totals are recomputed after the delete.
				this.calcTotal();
			}
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// コントロールの初期化
		/// </summary>
		/* --------------------------------------------------- */
		private void clrDsp()
		{
			// Clearing the index alone can leave the typed text, so Text is emptied as well.
			this.cmbPurchase.SelectedIndex = -1;
			this.cmbPurchase.Text = "";
			// Count resets to 1, the spinner's minimum; prices and discounts reset to 0.
			this.numNum.Value = 1;
			this.numPurOne.Value = 0;
			this.numPurDis.Value = 0;
			this.numSelOne.Value = 0;
			this.numSelDis.Value = 0;
			this.txtMemo.Text = "";
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// コントロールへの行データの取得
		/// </summary>
		/// <param name="r">行データ</param>
		/* --------------------------------------------------- */
		private void getDRV(DataRowView r)
		{
			// Skipped while a button is saving, so controls keep the values being written.
			if (!bNoGet)
			{
				// Kind is set first because its change event calls clrDsp, and the later
				// assignments then refill the cleared controls.
				this.cmbKind.SelectedValue = r["NKIND"];
				this.cmbPurchase.Text = r["CPURCHASE"].ToString();
				this.ckBuy.Checked = CommCls.notItoB((int)r["NBUY"]);
				this.numNum.Value = CommCls.OtoL(r["NNUM"]);
				// Prices are assigned after the name, so library prices that chgPurchase loads
				// when the name changes are replaced by the row's own values.
				this.numPurOne.Value = CommCls.OtoL(r["NPURONE"]);
				this.numPurDis.Value = CommCls.OtoL(r["NPURDIS"]);
				this.numSelOne.Value = CommCls.OtoL(r["NSELONE"]);
				this.numSelDis.Value = CommCls.OtoL(r["NSELDIS"]);
				this.txtMemo.Text = r["CMEMO"].ToString();
			}
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// カレント行のデータをコントロールに取得
		/// </summary>
		/* --------------------------------------------------- */
		private void getCurDRV()
		{
			if (this.cm.Position >= 0)
			{
				DataRowView r = (DataRowView)this.cm.Current; 

				// Skips a row whose CPROJID is still null, such as one created by AddNew before
				// setDRV fills it.
				if (r["CPROJID"] != System.DBNull.Value)	this.getDRV(r);
			}
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// BindingContext::CurrentChanged
		/// データ行取得
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/* --------------------------------------------------- */
		private void cm_CurrentChanged(object sender, System.EventArgs e)
		{
			// Before Load finishes, position changes are ignored.
			if (this.bLoaded)	this.getCurDRV();
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 販売情報に購入情報をコピー
		/// </summary>
		/* --------------------------------------------------- */
		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			// Copies unit price and discount; the sale amount label updates through the
			// ValueChanged handlers.
			this.numSelOne.Value = this.numPurOne.Value;

			this.numSelDis.Value = this.numPurDis.Value;
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 社内備品編集モードに移項
		/// </summary>
		/* --------------------------------------------------- */
		private void ckBuy_CheckedChanged(object sender, System.EventArgs e)
		{
			bool b;

			// A checked box means the own side pays, so sale entry and the copy button are
			// disabled.
			b = !this.ckBuy.Checked;

			this.grpSel.Enabled = b;
			this.btnCopy.Enabled = b;
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// 合計計算表示
		/// </summary>
		/* --------------------------------------------------- */
		private void calcTotal()
		{
			// calcPurchase fills the three sums for the project through ref parameters.
			double buyOwn = 0, buyCust = 0, selCust = 0;

			this.cCom.calcPurchase(this.cCom.projID, ref buyOwn, ref buyCust, ref selCust);

			// The purchase total combines own and customer purchases; for example 10,000 + 5,000 =
			// 15,000. The sale total is customer sales only.
			buyOwn += buyCust;
			this.lblTotalPur.Text = buyOwn.ToString("#,##0");
			this.lblTotalSel.Text = selCust.ToString("#,##0");
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// OKボタン
		/// </summary>
		/* --------------------------------------------------- */
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult before Close lets the caller tell save from cancel; Closing may
			// still veto the close.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		/* --------------------------------------------------- */
		/// <summary>
		/// キャンセルボタン
		/// </summary>
		/* --------------------------------------------------- */
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Setting Cancel before Close lets the caller see the edits were not accepted; Closing
			// may still veto the close.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/* --------------------------------------------------- */
		/// <summary>
		/// Closeイベント
		/// </summary>
		/* --------------------------------------------------- */
		private void frmPurchase_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The form stays open whenever CanceConfirm returns true.
			if (this.cCom.CanceConfirm(this))	e.Cancel = true;
			else								e.Cancel = false;
		}
	}
}
