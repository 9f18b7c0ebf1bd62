/*
 * Edits the function points of one function: its data and transaction functions (TFP) and its
 * adjustment-factor ratings (TFPADJ) for cCom.projID and cCom.funcID, changed in place in
 * cCom.dsEst. Both grids are read-only. getFP and getAdj copy each grid's current row into the
 * input controls, and the controls' change events write back through setFP and
 * numAdj_ValueChanged. g_bset is raised while code fills the controls, so those events do not
 * write the displayed values straight back into a row. Every change ends in dispFP, which
 * recomputes unadjusted FP, the adjustment factor and adjusted FP.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace SeldeVel
{
	/// <summary>
	/// 機能のファンクションポイントと調整要因を編集するフォームです。
	/// </summary>
	public class frmFP : estForm
	{
		private System.Windows.Forms.DataGrid dgFP;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.DataGridBoolColumn dataGridBoolColumn1;
		private System.Windows.Forms.DataGrid dgAdj;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.ComboBox cmbKind;
		private System.Windows.Forms.ComboBox cmbComplex;
		private System.Windows.Forms.CheckBox ckValid;
		private System.Windows.Forms.Label lblNFP;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.NumericUpDown numAdj;
		private System.Windows.Forms.Label lblAdj;
		private System.Windows.Forms.Label lblUFP;
		private System.Windows.Forms.Label lblFP;
		private System.Windows.Forms.ComboBox cmbRef;
		private System.Windows.Forms.Button btnRef;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Data.DataView dvFP;
		private System.Data.DataView dvAdj;
		private System.Data.DataView dvKind;
		private System.Data.DataView dvComplex;
		private System.Data.DataView dvRef;
		private System.Windows.Forms.ToolTip ttFP;
		/// <summary> 必要なデザイナ変数です。 </summary>
		private System.ComponentModel.IContainer components;
		private CommCls cCom;
		// MDIVの区分ID(ファンクションの種別、複雑さ)
		private const int MDIV_FPKIND = 6;
		private const int MDIV_FPCOMPLEX = 7;
		/// <summary>
		/// These are assigned only at the end of Load; until then the handlers that read them are
		/// kept out by g_bset.
		/// </summary>
		private CurrencyManager cm_f;
		private CurrencyManager cm_a;
		// 画面へ値を表示している間は真(行へ書き戻さない)
		private bool g_bset;

		public frmFP(CommCls ccom)
		{
			InitializeComponent();

			cCom = ccom;
			g_bset = false;
		}

		/// <summary> 使用されているリソースに後処理を実行します。 </summary>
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
		/// <summary> デザイナ サポートに必要なメソッドです。
		///  このメソッドの内容を、コード エディタで修正しないでください。 </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dgFP = new System.Windows.Forms.DataGrid();
			this.dvFP = new System.Data.DataView();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridBoolColumn1 = new System.Windows.Forms.DataGridBoolColumn();
			this.dgAdj = new System.Windows.Forms.DataGrid();
			this.dvAdj = new System.Data.DataView();
			this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.cmbKind = new System.Windows.Forms.ComboBox();
			this.dvKind = new System.Data.DataView();
			this.cmbComplex = new System.Windows.Forms.ComboBox();
			this.dvComplex = new System.Data.DataView();
			this.ckValid = new System.Windows.Forms.CheckBox();
			this.lblNFP = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.numAdj = new System.Windows.Forms.NumericUpDown();
			this.lblAdj = new System.Windows.Forms.Label();
			this.lblUFP = new System.Windows.Forms.Label();
			this.lblFP = new System.Windows.Forms.Label();
			this.cmbRef = new System.Windows.Forms.ComboBox();
			this.dvRef = new System.Data.DataView();
			this.btnRef = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ttFP = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgFP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvFP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgAdj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvAdj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvKind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvComplex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAdj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvRef)).BeginInit();
			this.SuspendLayout();
			// 
			// dgFP
			// 
			this.dgFP.CaptionText = "ファンクション";
			this.dgFP.DataMember = "";
			this.dgFP.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgFP.Location = new System.Drawing.Point(4, 4);
			this.dgFP.Name = "dgFP";
			this.dgFP.ReadOnly = true;
			this.dgFP.Size = new System.Drawing.Size(512, 150);
			this.dgFP.TabIndex = 0;
			this.dgFP.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																							 this.dataGridTableStyle1});
			this.ttFP.SetToolTip(this.dgFP, "機能のデータファンクションとトランザクションファンクションです。");
			// 
			// dvFP
			// 
			this.dvFP.AllowNew = false;
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.AllowSorting = false;
			this.dataGridTableStyle1.DataGrid = this.dgFP;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumn1,
																												  this.dataGridTextBoxColumn2,
																												  this.dataGridTextBoxColumn3,
																												  this.dataGridTextBoxColumn4,
																												  this.dataGridBoolColumn1});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "TFP";
			this.dataGridTableStyle1.ReadOnly = true;
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "名称";
			this.dataGridTextBoxColumn1.MappingName = "CTITLE";
			this.dataGridTextBoxColumn1.Width = 220;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "種別";
			this.dataGridTextBoxColumn2.MappingName = "CKIND";
			this.dataGridTextBoxColumn2.Width = 110;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn3.Format = "";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.HeaderText = "複雑さ";
			this.dataGridTextBoxColumn3.MappingName = "CCOMPLEX";
			this.dataGridTextBoxColumn3.Width = 50;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn4.Format = "#0";
			this.dataGridTextBoxColumn4.FormatInfo = null;
			this.dataGridTextBoxColumn4.HeaderText = "FP";
			this.dataGridTextBoxColumn4.MappingName = "NFP";
			this.dataGridTextBoxColumn4.Width = 40;
			// 
			// dataGridBoolColumn1
			// 
			this.dataGridBoolColumn1.AllowNull = false;
			this.dataGridBoolColumn1.FalseValue = "0";
			this.dataGridBoolColumn1.HeaderText = "保留";
			this.dataGridBoolColumn1.MappingName = "CVALID";
			this.dataGridBoolColumn1.TrueValue = "1";
			this.dataGridBoolColumn1.Width = 36;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 162);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "名称：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtTitle
			// 
			this.txtTitle.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtTitle.Location = new System.Drawing.Point(52, 160);
			this.txtTitle.MaxLength = 100;
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(232, 19);
			this.txtTitle.TabIndex = 2;
			this.txtTitle.Text = "";
			this.ttFP.SetToolTip(this.txtTitle, "ファンクションの名称");
			this.txtTitle.TextChanged += new System.EventHandler(this.fp_Changed);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(288, 162);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "種別：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbKind
			// 
			this.cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKind.Location = new System.Drawing.Point(332, 160);
			this.cmbKind.Name = "cmbKind";
			this.cmbKind.Size = new System.Drawing.Size(184, 20);
			this.cmbKind.TabIndex = 4;
			this.ttFP.SetToolTip(this.cmbKind, "ファンクションの種別");
			this.cmbKind.SelectedIndexChanged += new System.EventHandler(this.fp_Changed);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(4, 188);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "複雑さ：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbComplex
			// 
			this.cmbComplex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbComplex.Location = new System.Drawing.Point(52, 186);
			this.cmbComplex.Name = "cmbComplex";
			this.cmbComplex.Size = new System.Drawing.Size(60, 20);
			this.cmbComplex.TabIndex = 6;
			this.ttFP.SetToolTip(this.cmbComplex, "ファンクションの複雑さ");
			this.cmbComplex.SelectedIndexChanged += new System.EventHandler(this.fp_Changed);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(116, 188);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "FP：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblNFP
			// 
			this.lblNFP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblNFP.Location = new System.Drawing.Point(148, 187);
			this.lblNFP.Name = "lblNFP";
			this.lblNFP.Size = new System.Drawing.Size(40, 18);
			this.lblNFP.TabIndex = 8;
			this.lblNFP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttFP.SetToolTip(this.lblNFP, "種別と複雑さから決まる重み");
			// 
			// ckValid
			// 
			this.ckValid.Location = new System.Drawing.Point(198, 188);
			this.ckValid.Name = "ckValid";
			this.ckValid.Size = new System.Drawing.Size(50, 16);
			this.ckValid.TabIndex = 9;
			this.ckValid.Text = "保留";
			this.ttFP.SetToolTip(this.ckValid, "チェックすると、未調整FPに含めません。");
			this.ckValid.CheckedChanged += new System.EventHandler(this.fp_Changed);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(380, 184);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(64, 23);
			this.btnAdd.TabIndex = 10;
			this.btnAdd.Text = "追加";
			this.ttFP.SetToolTip(this.btnAdd, "ファンクションを追加します。");
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDel
			// 
			this.btnDel.Location = new System.Drawing.Point(452, 184);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(64, 23);
			this.btnDel.TabIndex = 11;
			this.btnDel.Text = "削除";
			this.ttFP.SetToolTip(this.btnDel, "選択中のファンクションを削除します。");
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// dgAdj
			// 
			this.dgAdj.CaptionText = "調整要因";
			this.dgAdj.DataMember = "";
			this.dgAdj.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAdj.Location = new System.Drawing.Point(4, 214);
			this.dgAdj.Name = "dgAdj";
			this.dgAdj.ReadOnly = true;
			this.dgAdj.Size = new System.Drawing.Size(300, 196);
			this.dgAdj.TabIndex = 12;
			this.dgAdj.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																							  this.dataGridTableStyle2});
			this.ttFP.SetToolTip(this.dgAdj, "評価の合計＋65を100で割った値が調整係数になります。");
			// 
			// dvAdj
			// 
			this.dvAdj.AllowDelete = false;
			this.dvAdj.AllowNew = false;
			// 
			// dataGridTableStyle2
			// 
			this.dataGridTableStyle2.AllowSorting = false;
			this.dataGridTableStyle2.DataGrid = this.dgAdj;
			this.dataGridTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumn5,
																												  this.dataGridTextBoxColumn6});
			this.dataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle2.MappingName = "TFPADJ";
			this.dataGridTableStyle2.ReadOnly = true;
			// 
			// dataGridTextBoxColumn5
			// 
			this.dataGridTextBoxColumn5.Format = "";
			this.dataGridTextBoxColumn5.FormatInfo = null;
			this.dataGridTextBoxColumn5.HeaderText = "調整要因";
			this.dataGridTextBoxColumn5.MappingName = "CKIND";
			this.dataGridTextBoxColumn5.Width = 210;
			// 
			// dataGridTextBoxColumn6
			// 
			this.dataGridTextBoxColumn6.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn6.Format = "";
			this.dataGridTextBoxColumn6.FormatInfo = null;
			this.dataGridTextBoxColumn6.HeaderText = "評価";
			this.dataGridTextBoxColumn6.MappingName = "NFPADJ";
			this.dataGridTextBoxColumn6.Width = 40;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(308, 222);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 16);
			this.label5.TabIndex = 13;
			this.label5.Text = "評価：";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numAdj
			// 
			this.numAdj.Location = new System.Drawing.Point(368, 220);
			this.numAdj.Maximum = new System.Decimal(new int[] {
																   5,
																   0,
																   0,
																   0});
			this.numAdj.Name = "numAdj";
			this.numAdj.Size = new System.Drawing.Size(48, 19);
			this.numAdj.TabIndex = 14;
			this.ttFP.SetToolTip(this.numAdj, "選択中の調整要因の評価（0～5）");
			this.numAdj.ValueChanged += new System.EventHandler(this.numAdj_ValueChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(308, 250);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 16);
			this.label6.TabIndex = 15;
			this.label6.Text = "調整係数：";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAdj
			// 
			this.lblAdj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblAdj.Location = new System.Drawing.Point(368, 248);
			this.lblAdj.Name = "lblAdj";
			this.lblAdj.Size = new System.Drawing.Size(70, 18);
			this.lblAdj.TabIndex = 16;
			this.lblAdj.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(308, 274);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 16);
			this.label7.TabIndex = 17;
			this.label7.Text = "未調整：";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUFP
			// 
			this.lblUFP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblUFP.Location = new System.Drawing.Point(368, 272);
			this.lblUFP.Name = "lblUFP";
			this.lblUFP.Size = new System.Drawing.Size(70, 18);
			this.lblUFP.TabIndex = 18;
			this.lblUFP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttFP.SetToolTip(this.lblUFP, "保留でないファンクションのFPの合計（データFPの分配を含みません）");
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(308, 298);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(60, 16);
			this.label8.TabIndex = 19;
			this.label8.Text = "調整済：";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblFP
			// 
			this.lblFP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFP.Location = new System.Drawing.Point(368, 296);
			this.lblFP.Name = "lblFP";
			this.lblFP.Size = new System.Drawing.Size(70, 18);
			this.lblFP.TabIndex = 20;
			this.lblFP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(308, 326);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(120, 16);
			this.label9.TabIndex = 21;
			this.label9.Text = "他機能の調整要因：";
			// 
			// cmbRef
			// 
			this.cmbRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRef.Location = new System.Drawing.Point(308, 342);
			this.cmbRef.Name = "cmbRef";
			this.cmbRef.Size = new System.Drawing.Size(208, 20);
			this.cmbRef.TabIndex = 22;
			this.ttFP.SetToolTip(this.cmbRef, "調整要因の複写元の機能");
			// 
			// btnRef
			// 
			this.btnRef.Location = new System.Drawing.Point(452, 366);
			this.btnRef.Name = "btnRef";
			this.btnRef.Size = new System.Drawing.Size(64, 23);
			this.btnRef.TabIndex = 23;
			this.btnRef.Text = "複写";
			this.ttFP.SetToolTip(this.btnRef, "選択した機能の調整要因の評価を複写します。");
			this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(330, 418);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(104, 23);
			this.btnOK.TabIndex = 24;
			this.btnOK.Text = "保存して閉じる";
			this.ttFP.SetToolTip(this.btnOK, "変更内容を保存して閉じます。");
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(440, 418);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 25;
			this.btnCancel.Text = "キャンセル";
			this.ttFP.SetToolTip(this.btnCancel, "変更内容を破棄して閉じます。");
			// 
			// frmFP
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(520, 446);
			this.Controls.Add(this.dgFP);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbKind);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbComplex);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblNFP);
			this.Controls.Add(this.ckValid);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.dgAdj);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.numAdj);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lblAdj);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblUFP);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lblFP);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.cmbRef);
			this.Controls.Add(this.btnRef);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFP";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ファンクションポイント編集";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmFP_Closing);
			this.Load += new System.EventHandler(this.frmFP_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgFP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvFP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgAdj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvAdj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvKind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvComplex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAdj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvRef)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmFP_Load(object sender, System.EventArgs e)
		{
			// This one filter serves the FP rows, the adjustment rows and, with = turned into <>,
			// the copy sources.
			string flt = "CPROJID = '" + cCom.projID + "' AND NFUNCID = " + cCom.funcID;
			cCom.setGridView(dgFP);
			cCom.setGridView(dgAdj);
			// Raised before setDivCmb because filling the combos fires fp_Changed while cm_f is
			// still null; fp_Changed tests g_bset first and so never reads it.
			g_bset = true;
			cCom.setDivCmb(cmbKind, MDIV_FPKIND, dvKind);
			cCom.setDivCmb(cmbComplex, MDIV_FPCOMPLEX, dvComplex);
			dvFP.Table = cCom.dsEst.Tables["TFP"];
			dvFP.RowFilter = flt;
			dvFP.Sort = "NADD";
			dvAdj.Table = cCom.dsEst.Tables["TFPADJ"];
			dvAdj.RowFilter = flt;
			dvAdj.Sort = "NSORT, NKIND";
			dgFP.SetDataBinding(dvFP, "");
			dgAdj.SetDataBinding(dvAdj, "");
			// 複写元の候補はプロジェクトの他の機能
			SqlCommand cmd = cCom.daFuncFpAdj.SelectCommand;
			string sql = cmd.CommandText;
			// Old rows are cleared so that Fill leaves only this project's functions; the check
			// skips the first load, when Fill itself creates the table.
			if(cCom.dsEst.Tables.Contains("VFUNCFPADJ")) {
				cCom.dsEst.Tables["VFUNCFPADJ"].Clear();
			}
			cmd.CommandText += " WHERE CPROJID = @CPROJID";
			cmd.Parameters.AddWithValue("@CPROJID", cCom.projID);
			cCom.daFuncFpAdj.Fill(cCom.dsEst);
			cmd.CommandText = sql;
			cmd.Parameters.Clear();
			dvRef.Table = cCom.dsEst.Tables["VFUNCFPADJ"];
			// For example, CPROJID = 'P1' AND NFUNCID = 3 becomes ... NFUNCID <> 3, which lists
			// every other function of the project.
			dvRef.RowFilter = flt.Replace("NFUNCID =", "NFUNCID <>");
			dvRef.Sort = "CFULLNAME";
			cmbRef.DisplayMember = "CFULLNAME";
			cmbRef.ValueMember = "NFUNCID";
			cmbRef.DataSource = dvRef;
			// With no other function there is nothing to copy from, so the copy button is
			// disabled.
			btnRef.Enabled = dvRef.Count > 0;
			// The managers come from BindingContext after the grids are bound, so they track the
			// same positions the grids move.
			cm_f = (CurrencyManager)BindingContext[dvFP];
			cm_f.CurrentChanged += new System.EventHandler(this.cm_f_CurrentChanged);
			cm_a = (CurrencyManager)BindingContext[dvAdj];
			cm_a.CurrentChanged += new System.EventHandler(this.cm_a_CurrentChanged);
			g_bset = false;
			getFP();
			getAdj();
			dispFP();
			cCom.addFrmTitle(this, true);
		}

		private void cm_f_CurrentChanged(object sender, System.EventArgs e)
		{
			getFP();
		}

		private void cm_a_CurrentChanged(object sender, System.EventArgs e)
		{
			getAdj();
		}

		//選択中のファンクションを入力欄に表示
		private void getFP()
		{
			// With no current row, every input and the delete button are disabled and the inputs
			// keep their old contents.
			bool b = cm_f.Position >= 0 && dvFP.Count > 0;
			txtTitle.Enabled = cmbKind.Enabled = cmbComplex.Enabled = ckValid.Enabled = btnDel.Enabled = b;
			if(!b) {
				return;
			}
			DataRowView r = dvFP[cm_f.Position];
			// Keeps the assignments below from firing fp_Changed back into this same row.
			g_bset = true;
			txtTitle.Text = r["CTITLE"].ToString();
			cmbKind.SelectedValue = r["NKIND"];
			cmbComplex.SelectedValue = r["NCOMPLEX"];
			ckValid.Checked = CommCls.CtoB(r["CVALID"]);
			lblNFP.Text = r["NFP"].ToString();
			g_bset = false;
		}

		//入力欄の内容を行に設定(重みはMFPMATRIXから)
		private void setFP(DataRowView r)
		{
			r["CTITLE"] = txtTitle.Text;
			r["NKIND"] = cmbKind.SelectedValue;
			r["CKIND"] = cmbKind.Text;
			r["NCOMPLEX"] = cmbComplex.SelectedValue;
			r["CCOMPLEX"] = cmbComplex.Text;
			r["CVALID"] = CommCls.BtoC(ckValid.Checked);
			// The FP weight is looked up in MFPMATRIX by the chosen kind and complexity, and both
			// ids go into the condition unquoted. CKIND and CCOMPLEX hold the display texts that
			// the grid shows.
			r["NFP"] = cCom.rdOneClm("MFPMATRIX", "NFP", "NKIND = " + r["NKIND"].ToString() + " AND NCOMPLEX = " + r["NCOMPLEX"].ToString());
			// Commits the row so that the grid and the Compute call in dispFP see the new values.
			r.EndEdit();
			lblNFP.Text = r["NFP"].ToString();
			dispFP();
		}

		private void fp_Changed(object sender, System.EventArgs e)
		{
			if(!g_bset && cm_f.Position >= 0 && dvFP.Count > 0) {
				setFP(dvFP[cm_f.Position]);
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// The new row's NADD is kept so findDVIndex can locate the row again after the grid is
			// rebound.
			int n = cCom.getNextNo(dvFP, "NADD");
			DataRow r = dvFP.Table.NewRow();
			r["CPROJID"] = cCom.projID;
			r["NFUNCID"] = CommCls.ToInt(cCom.funcID);
			r["NADD"] = n;
			r["NKIND"] = cmbKind.SelectedValue;
			r["NCOMPLEX"] = cmbComplex.SelectedValue;
			dvFP.Table.Rows.Add(r);
			bindFP(cCom.findDVIndex(dvFP, "NADD", n));
			setFP(dvFP[cm_f.Position]);
			txtTitle.Focus();
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			if(cm_f.Position >= 0 && dvFP.Count > 0) {
				int pos = cm_f.Position;
				dvFP[pos].Delete();
				// Selects the row now at the deleted index, or else the last row. For example,
				// deleting index 2 of 3 rows selects index 1, and deleting the only row gives -1.
				bindFP(Math.Min(pos, dvFP.Count - 1));
				dispFP();
			}
		}

		//グリッドを結び直して行を選ぶ(Monoのグリッドは行の増減を反映しない)
		private void bindFP(int pos)
		{
			dgFP.DataSource = null;
			dgFP.SetDataBinding(dvFP, "");
			cm_f.Position = pos;
			getFP();
		}

		//選択中の調整要因の評価を表示
		private void getAdj()
		{
			if(cm_a.Position >= 0 && dvAdj.Count > 0) {
				g_bset = true;
				numAdj.Value = CommCls.ToInt(dvAdj[cm_a.Position]["NFPADJ"]);
				g_bset = false;
			}
		}

		private void numAdj_ValueChanged(object sender, System.EventArgs e)
		{
			if(!g_bset && cm_a.Position >= 0 && dvAdj.Count > 0) {
				DataRowView r = dvAdj[cm_a.Position];
				// numAdj only allows 0 to 5, so a rating written from here stays in that range.
				r["NFPADJ"] = (int)numAdj.Value;
				r.EndEdit();
				dispFP();
			}
		}

		private void btnRef_Click(object sender, System.EventArgs e)
		{
			string[] keys = {"NKIND"};
			string[] copycols = {"NFPADJ"};
			// copyDV receives the table, the key column NKIND, the copied column NFPADJ, this
			// function's id and the selected function's NFUNCID. SelectedValue has a value here
			// because the button is enabled only when dvRef has rows.
			cCom.copyDV("TFPADJ", keys, copycols, cCom.funcID, cmbRef.SelectedValue.ToString());
			getAdj();
			dispFP();
		}

		//未調整FP、調整係数、調整済FPの表示(Monoのグリッドは値の変更を描き直さない)
		private void dispFP()
		{
			dgFP.Invalidate();
			dgAdj.Invalidate();
			// Only this function's rows with CVALID '0' are counted; for example, FP values 7, 10
			// and a held 15 give 17.
			double ufp = CommCls.ToDouble(dvFP.Table.Compute("sum(NFP)", dvFP.RowFilter + " AND CVALID = '0'"));
			double adj = cCom.calcFpAdj(dvAdj.Table, cCom.funcID);
			lblUFP.Text = ufp.ToString("#,##0");
			lblAdj.Text = adj.ToString("#0.00");
			// For example, 17 unadjusted FP with a factor of 1.05 shows 17.85.
			lblFP.Text = (ufp * adj).ToString("#,##0.00");
		}

		private void frmFP_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// CanceConfirm's answer becomes e.Cancel, so a true result keeps the form open.
			e.Cancel = cCom.CanceConfirm(this);
		}
	}
}
