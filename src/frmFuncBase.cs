/*
 * Provides a dialog that creates, edits or deletes one function record of the current project,
 * working on the shared dataset held by cCom. Load binds the language and status combos to master
 * views and, by g_mode, copies either the edited row or the parent's defaults onto the controls.
 * OK either writes the controls into a TFUNCTION row through setDRV and RowUpdate, or deletes the
 * function's charge, TCHARGEMS and TCOCOMO data and then its own row inside one transaction. A
 * DialogResult of No tells the Closing handler to keep the form open after a failed save. The
 * delete path needs the adapter supplied through daCharge.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SeldeVel
{
	/// <summary>
	/// 機能の新規登録、変更、削除を行うフォームです。
	/// </summary>
	public class frmFuncBase : estForm
	{
		private CommCls cCom;				// 共通クラスのインスタンス
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtOutline;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ComboBox cmbLang;
		private System.Windows.Forms.Label lblLocpfp;
		private System.Windows.Forms.ComboBox cmbNup;
		private System.Windows.Forms.ComboBox cmbImp;
		private System.Windows.Forms.ComboBox cmbDif;
		private System.Windows.Forms.ComboBox cmbTrm;
		private System.Windows.Forms.ComboBox cmbRsk;
		private System.Windows.Forms.TextBox txtFName;
		private System.ComponentModel.IContainer components;
		private int g_mode;						// フォームの動作モード
		//  1 = 新規
		//  2 = 変更
		//  3 = 削除

		private DataView dvLang;				// 開発言語用のビュー
		private DataView dvNup;					// 新規/改造区分用のビュー
		private DataView dvImp;					// 重要度用のビュー
		private DataView dvDif;					// 難易度用のビュー
		private DataView dvRsk;					// 開発リスク区分用のビュー
		private DataView dvTrm;					// 開発期間区分用のビュー
		private DataView dvFunc;				// 機能情報用のビュー
		private System.Windows.Forms.CheckBox ckValid;
		private double g_locpfp;				// FP値からLOC試算に使用する数値（言語マスタ数値）
		/// <summary>
		/// Scratch view reused by the language lookup, the edit-row lookup and the delete steps;
		/// each use resets its Table and RowFilter first.
		/// </summary>
		private DataView dvTmp;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.LinkLabel llblStep;
		private System.Windows.Forms.NumericUpDown numLoc;
		/// <summary>
		/// Holds the ID given to a newly added function in new mode, read back through funcid; it
		/// stays empty in edit and delete mode.
		/// </summary>
		private string p_funcid;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lblParent;
		private System.Windows.Forms.LinkLabel llblCocomo;
		/// <summary>
		/// Set through daCharge and used only on the delete path to push the TCHARGE row deletions
		/// inside the transaction.
		/// </summary>
		private SqlDataAdapter p_daCharge;
		private System.Windows.Forms.ToolTip ttFuncBase;
		private System.Windows.Forms.HelpProvider hlpFuncBase;

	//----- 前景処理部 --------------------------------------------

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="ccom">共通クラスのインスタンス</param>
		/// <param name="mode">フォームの動作モード</param>
		///   1=新規<br>2=変更<br>3=削除
		public frmFuncBase(CommCls ccom, int mode)
		{
			// Only stores its arguments; the cCom project and function IDs are read later, in
			// Load.
			InitializeComponent();
			cCom = ccom;
			g_mode = mode;
			p_funcid = "";
			g_locpfp = 0;
		}

		/// <summary>
		/// 使用中のリソースを解放します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// デザイナ生成コードです。<br>
		/// コードエディタで変更せず、フォームデザイナを使って変更してください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbTrm = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbRsk = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cmbDif = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbImp = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbNup = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblLocpfp = new System.Windows.Forms.Label();
			this.cmbLang = new System.Windows.Forms.ComboBox();
			this.dvLang = new System.Data.DataView();
			this.label1 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txtFName = new System.Windows.Forms.TextBox();
			this.ckValid = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txtOutline = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.dvNup = new System.Data.DataView();
			this.dvImp = new System.Data.DataView();
			this.dvDif = new System.Data.DataView();
			this.dvRsk = new System.Data.DataView();
			this.dvTrm = new System.Data.DataView();
			this.dvFunc = new System.Data.DataView();
			this.dvTmp = new System.Data.DataView();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.llblCocomo = new System.Windows.Forms.LinkLabel();
			this.llblStep = new System.Windows.Forms.LinkLabel();
			this.numLoc = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblParent = new System.Windows.Forms.Label();
			this.ttFuncBase = new System.Windows.Forms.ToolTip(this.components);
			this.hlpFuncBase = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dvLang)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dvNup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvImp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvDif)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvRsk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTrm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvFunc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTmp)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLoc)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbTrm);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.cmbRsk);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.cmbDif);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.cmbImp);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cmbNup);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Location = new System.Drawing.Point(4, 114);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(428, 66);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "ステータス";
			// 
			// cmbTrm
			// 
			this.cmbTrm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTrm.Location = new System.Drawing.Point(206, 40);
			this.cmbTrm.Name = "cmbTrm";
			this.cmbTrm.Size = new System.Drawing.Size(68, 20);
			this.cmbTrm.TabIndex = 4;
			this.ttFuncBase.SetToolTip(this.cmbTrm, "開発に費やせる期間");
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(148, 46);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 14);
			this.label8.TabIndex = 12;
			this.label8.Text = "期間：";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbRsk
			// 
			this.cmbRsk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRsk.Location = new System.Drawing.Point(66, 40);
			this.cmbRsk.Name = "cmbRsk";
			this.cmbRsk.Size = new System.Drawing.Size(68, 20);
			this.cmbRsk.TabIndex = 3;
			this.ttFuncBase.SetToolTip(this.cmbRsk, "機能の持つリスクの高さ");
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 46);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 14);
			this.label9.TabIndex = 10;
			this.label9.Text = "危険度：";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbDif
			// 
			this.cmbDif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDif.Location = new System.Drawing.Point(344, 18);
			this.cmbDif.Name = "cmbDif";
			this.cmbDif.Size = new System.Drawing.Size(68, 20);
			this.cmbDif.TabIndex = 2;
			this.ttFuncBase.SetToolTip(this.cmbDif, "機能実現の難易度");
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(286, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 14);
			this.label6.TabIndex = 8;
			this.label6.Text = "難易度：";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbImp
			// 
			this.cmbImp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbImp.Location = new System.Drawing.Point(206, 18);
			this.cmbImp.Name = "cmbImp";
			this.cmbImp.Size = new System.Drawing.Size(68, 20);
			this.cmbImp.TabIndex = 1;
			this.ttFuncBase.SetToolTip(this.cmbImp, "機能の重要度");
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(148, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 14);
			this.label5.TabIndex = 6;
			this.label5.Text = "重要度：";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbNup
			// 
			this.cmbNup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNup.Location = new System.Drawing.Point(66, 18);
			this.cmbNup.Name = "cmbNup";
			this.cmbNup.Size = new System.Drawing.Size(68, 20);
			this.cmbNup.TabIndex = 0;
			this.ttFuncBase.SetToolTip(this.cmbNup, "新規か改造か");
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 14);
			this.label4.TabIndex = 4;
			this.label4.Text = "新・改：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(245, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "Step/FP";
			// 
			// lblLocpfp
			// 
			this.lblLocpfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLocpfp.Location = new System.Drawing.Point(180, 18);
			this.lblLocpfp.Name = "lblLocpfp";
			this.lblLocpfp.Size = new System.Drawing.Size(64, 18);
			this.lblLocpfp.TabIndex = 2;
			this.lblLocpfp.Text = "0";
			this.lblLocpfp.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttFuncBase.SetToolTip(this.lblLocpfp, "選択した開発言語に定義された係数。ファンクションポイントから試算ＬＯＣを計算するのに使用されます。");
			// 
			// cmbLang
			// 
			this.cmbLang.DataSource = this.dvLang;
			this.cmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLang.Location = new System.Drawing.Point(76, 16);
			this.cmbLang.Name = "cmbLang";
			this.cmbLang.Size = new System.Drawing.Size(100, 20);
			this.cmbLang.TabIndex = 0;
			this.ttFuncBase.SetToolTip(this.cmbLang, "使用する開発言語を選択します。");
			this.cmbLang.SelectedIndexChanged += new System.EventHandler(this.cmbLang_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "開発言語：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(4, 26);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(70, 16);
			this.label7.TabIndex = 0;
			this.label7.Text = "機能名称：";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtFName
			// 
			this.txtFName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFName.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtFName.Location = new System.Drawing.Point(76, 24);
			this.txtFName.MaxLength = 40;
			this.txtFName.Name = "txtFName";
			this.txtFName.Size = new System.Drawing.Size(296, 19);
			this.txtFName.TabIndex = 1;
			this.txtFName.Text = "";
			this.ttFuncBase.SetToolTip(this.txtFName, "機能の名称");
			// 
			// ckValid
			// 
			this.ckValid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ckValid.Location = new System.Drawing.Point(382, 26);
			this.ckValid.Name = "ckValid";
			this.ckValid.Size = new System.Drawing.Size(50, 16);
			this.ckValid.TabIndex = 2;
			this.ckValid.Text = "保留";
			this.ttFuncBase.SetToolTip(this.ckValid, "チェックすると、見積り対象から除外されます。");
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(6, 188);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(70, 14);
			this.label12.TabIndex = 8;
			this.label12.Text = "機能概要：";
			// 
			// txtOutline
			// 
			this.txtOutline.AcceptsReturn = true;
			this.txtOutline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtOutline.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtOutline.Location = new System.Drawing.Point(4, 204);
			this.txtOutline.Multiline = true;
			this.txtOutline.Name = "txtOutline";
			this.txtOutline.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtOutline.Size = new System.Drawing.Size(428, 134);
			this.txtOutline.TabIndex = 5;
			this.txtOutline.Text = "";
			this.ttFuncBase.SetToolTip(this.txtOutline, "この機能で実現する内容");
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 341);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(436, 32);
			this.panel1.TabIndex = 6;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(244, 4);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(106, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "保存して閉じる";
			this.ttFuncBase.SetToolTip(this.btnOK, "変更内容を保存して閉じます。");
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(356, 4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "キャンセル";
			this.ttFuncBase.SetToolTip(this.btnCancel, "変更内容を破棄して閉じます。");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.llblCocomo);
			this.groupBox2.Controls.Add(this.llblStep);
			this.groupBox2.Controls.Add(this.numLoc);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.lblLocpfp);
			this.groupBox2.Controls.Add(this.cmbLang);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(4, 48);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(428, 62);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "開発規模";
			// 
			// llblCocomo
			// 
			this.llblCocomo.Location = new System.Drawing.Point(294, 42);
			this.llblCocomo.Name = "llblCocomo";
			this.llblCocomo.Size = new System.Drawing.Size(114, 14);
			this.llblCocomo.TabIndex = 3;
			this.llblCocomo.TabStop = true;
			this.llblCocomo.Text = "COCOMO工数試算...";
			this.ttFuncBase.SetToolTip(this.llblCocomo, "ＩＥを起動し、予想ステップ数を元にCOCOMOを用いて算出した予想工数を表示します。");
			this.llblCocomo.Visible = false;
			this.llblCocomo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCocomo_LinkClicked);
			// 
			// llblStep
			// 
			this.llblStep.Location = new System.Drawing.Point(178, 42);
			this.llblStep.Name = "llblStep";
			this.llblStep.Size = new System.Drawing.Size(112, 14);
			this.llblStep.TabIndex = 2;
			this.llblStep.TabStop = true;
			this.llblStep.Text = "UFP値から算出...";
			this.ttFuncBase.SetToolTip(this.llblStep, "ファンクションポイントと開発言語から試算したステップ数（試算LOC）を予測ステップ数に代入するための確認画面を表示します。");
			this.llblStep.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblStep_LinkClicked);
			// 
			// numLoc
			// 
			this.numLoc.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.numLoc.Increment = new System.Decimal(new int[] {
																	 10,
																	 0,
																	 0,
																	 0});
			this.numLoc.Location = new System.Drawing.Point(95, 38);
			this.numLoc.Maximum = new System.Decimal(new int[] {
																   999999999,
																   0,
																   0,
																   0});
			this.numLoc.Name = "numLoc";
			this.numLoc.Size = new System.Drawing.Size(80, 19);
			this.numLoc.TabIndex = 1;
			this.numLoc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ttFuncBase.SetToolTip(this.numLoc, "予想ステップ数（LOC）を設定します。");
			this.numLoc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numLoc_KeyUp);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 18);
			this.label2.TabIndex = 4;
			this.label2.Text = "予想ｽﾃｯﾌﾟ数：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(4, 4);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(70, 16);
			this.label10.TabIndex = 11;
			this.label10.Text = "親機能：";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblParent
			// 
			this.lblParent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblParent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblParent.Location = new System.Drawing.Point(78, 4);
			this.lblParent.Name = "lblParent";
			this.lblParent.Size = new System.Drawing.Size(354, 16);
			this.lblParent.TabIndex = 0;
			this.lblParent.Text = "【ルート】";
			this.ttFuncBase.SetToolTip(this.lblParent, "親機能の名称");
			// 
			// hlpFuncBase
			// 
			this.hlpFuncBase.HelpNamespace = "SeldeVel.chm";
			// 
			// frmFuncBase
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(436, 373);
			this.Controls.Add(this.lblParent);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txtOutline);
			this.Controls.Add(this.txtFName);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.ckValid);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.groupBox1);
			this.hlpFuncBase.SetHelpKeyword(this, "_RESOURCE/hlp_funcbase.htm");
			this.hlpFuncBase.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(444, 300);
			this.Name = "frmFuncBase";
			this.hlpFuncBase.SetShowHelp(this, true);
			this.Text = "機能基本情報編集";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmFuncBase_Closing);
			this.Load += new System.EventHandler(this.frmFuncBase_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dvLang)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dvNup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvImp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvDif)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvRsk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTrm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvFunc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTmp)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numLoc)).EndInit();
			this.ResumeLayout(false);

		}

	//----- フォーム固有の処理部 ----------------------------------

		/// <summary>
		/// フォームのロード時の処理です。
		/// </summary>
		private void frmFuncBase_Load(object sender, System.EventArgs e)
		{
			string sID = "";
			// 親機能の算出
			if (cCom.parentfuncID.Length > 0)
			{
				// At root level the label keeps the designer text 【ルート】.
				lblParent.Text = cCom.getFullFuncName(cCom.projID, cCom.parentfuncID);
			}
			// ビューテーブルの作成
			dvLang.Table = cCom.dsEst.Tables["MLANG"];
			dvLang.Sort = "NSORT, CLANG";
			cmbLang.ValueMember = "NLANG";
			cmbLang.DisplayMember = "CLANG";

			// Each status combo is bound through setDivCmb with its own category number and its
			// own view.
			cCom.setDivCmb(cmbNup, 1, dvNup);
			cCom.setDivCmb(cmbImp, 2, dvImp);
			cCom.setDivCmb(cmbDif, 3, dvDif);
			cCom.setDivCmb(cmbRsk, 4, dvRsk);
			cCom.setDivCmb(cmbTrm, 5, dvTrm);
			dvFunc.Table = cCom.dsEst.Tables["TFUNCTION"];
			// Doubling single quotes keeps a project ID that contains a quote as one string
			// literal in the filter.
			dvFunc.RowFilter = "CPROJID = '" + cCom.projID.Replace("'", "''") + "'";
			// 大本の機能IDをここで取得しておく
			// 画面フォームの動作モードに応じて、タイトルバーやボタンの
			// 文字列を入こむ
			switch (g_mode)
			{
				case (int)Mode.ctInsert:	// 新規
					// A new child function starts from its parent's settings, so sID becomes the
					// parent ID; a new root function leaves sID empty and falls to setCmbDef
					// below.
					if (cCom.parentfuncID.Length > 0)
					{
						sID = cCom.parentfuncID;
					}
					this.Text = "機能基本情報【新規】";
					ttFuncBase.SetToolTip(btnOK, "編集した内容で新規に機能を作成します。");
					llblStep.Visible = false;
					break;
				case (int)Mode.ctUpdate:	// 変更
					sID = cCom.funcID;
					this.Text = "機能基本情報【編集】";
					llblStep.Visible = true;
					break;
				case (int)Mode.ctDelete:	// 削除
					sID = cCom.funcID;
					this.Text = "機能基本情報【削除】";
					llblStep.Visible = false;
					ttFuncBase.SetToolTip(btnOK, "機能を完全に削除します。");
					ttFuncBase.SetToolTip(btnCancel, "削除を中止します。");
					break;
			}
			// 編集或いは削除の場合は、対象となる行を検索し、取り出して
			// 画面に表示する
			if (sID.Length > 0)
			{
				// The project-only filter is put back afterwards because setDRV later passes
				// dvFunc to chkUnique to compare against the whole project.
				string sBefFilter = dvFunc.RowFilter;
				// The ID is appended without quotes, so sID must be numeric text.
				dvFunc.RowFilter = dvFunc.RowFilter + " AND NFUNCID = " + sID;
				if (dvFunc.Count > 0)
				{
					DataRowView r = dvFunc[0];
					// In new mode the row found is the parent. Only its hold flag, status ratings
					// and language are copied as defaults, not its name, outline or size.
					if (g_mode != (int)Mode.ctInsert)
					{
						txtFName.Text = r["CSFUNC"].ToString();
						txtOutline.Text = r["CLFUNC"].ToString();
						numLoc.Value = CommCls.ToInt(r["NLOC"]);
					}
					ckValid.Checked = CommCls.CtoB(r["CVALID"]);
					// Setting the language fires cmbLang_SelectedIndexChanged when the index
					// changes, which loads the matching coefficient into g_locpfp and lblLocpfp.
					cmbLang.SelectedValue = r["NLNG"];
					cmbNup.SelectedValue = r["NNUP"];
					cmbImp.SelectedValue = r["NIMP"];
					cmbDif.SelectedValue = r["NDIF"];
					cmbRsk.SelectedValue = r["NRSK"];
					cmbTrm.SelectedValue = r["NTRM"];
				}
				dvFunc.RowFilter = sBefFilter;
			}
			else
			{
				// 開発言語の表示順が１の項目にカーソルをあわせる
				cCom.setCmbDef(cmbLang);
			}
			// 削除モードなら、各入力欄をdisabledにしておく
			if (g_mode == (int)Mode.ctDelete)
			{
				txtFName.Enabled = false;
				txtOutline.Enabled = false;
				numLoc.Enabled = false;
				ckValid.Enabled = false;
				cmbLang.Enabled = false;
				cmbNup.Enabled = false;
				cmbImp.Enabled = false;
				cmbDif.Enabled = false;
				cmbRsk.Enabled = false;
				cmbTrm.Enabled = false;
				btnOK.Text = "削除する";
			}
			// 言語マスタが空の場合は、先に登録するようメッセージを出し、ＯＫボタンを
			// disabledにしておく。
			if (dvLang.Count == 0)
			{
				// With no language rows nothing can be selected for NLNG, so saving is blocked
				// until the master has entries.
				this.btnOK.Enabled = false;
				cCom.MsgBoxErr("開発言語がマスタに一つもありません。\r\nＳＥエストWebで事前に登録しておく必要があります。", null);
			}
			cCom.addFrmTitle(this, true);
		}

		/// <summary>
		/// 開発言語はコンボボックスが切り替わった時、選択された開発言語の
		/// LOC試算用係数をLabelコントロールに表現します。
		/// </summary>
		private void cmbLang_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is -1 while the list is empty or unbound, and SelectedValue cannot be used
			// then.
			if (cmbLang.SelectedIndex >= 0)
			{
				string sLang = cmbLang.SelectedValue.ToString();
				// The value goes into the filter unquoted, so it is checked to be an integer
				// first.
				if (cCom.IsInt(sLang))
				{
					dvTmp.Table = cCom.dsEst.Tables["MLANG"];
					dvTmp.RowFilter = "NLANG = " + sLang;
					if (dvTmp.Count > 0)
					{
						DataRowView r = dvTmp[0];
						// If no row matches, the previous coefficient stays. The value is saved to
						// NLOUFP and handed to frmStep; for example 1234.5 is shown as "1,234.50".
						g_locpfp = CommCls.ToDouble(r["NCOEF"]);
						lblLocpfp.Text = g_locpfp.ToString("#,##0.00");
					}
				}
			}
		}

		/// <summary>
		/// 画面の入力チェックを行います。
		/// </summary>
		private bool chkParam()
		{	
			// 入力された機能名称が空でないか
			bool bRet = false;
			// Only emptiness is checked, so a name of spaces passes.
			if (txtFName.Text.Length > 0)
			{
				bRet = true;
			}
			else
			{
				cCom.MsgBoxErr("機能名称が入力されていません。", null);
			}
			return bRet;
		}

		/// <summary>
		/// OKボタン押下時の処理です。<br>
		/// 入力チェックがＯＫなら機能情報テーブルに行の追加・変更を行い、
		/// 削除モードなら関連する行を削除します。
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			int	iSort = 0;
			// btnOK has DialogResult OK in the designer, which would close the dialog even when
			// validation or saving fails; setting No first makes frmFuncBase_Closing cancel the
			// close, and OK is set again only after a successful save.
			DialogResult = DialogResult.No;
			if (g_mode != (int)Mode.ctDelete)
			{
				if (chkParam())
				{
					DataRowView dvW;
					switch (g_mode)
					{
						case (int)Mode.ctInsert:		// 新規モードの場合
							dvW = dvFunc.AddNew();		// 新しい行を追加する
							// The ID is the project's current MAX(NFUNCID) plus 1, and NSORT is
							// MAX(NSORT) plus 1. For example, if the maximum ID is 7 the new ID is
							// 8. For a project with no functions the ID is 1 and iSort stays 0,
							// so NSORT is left unset.
							dvW["NFUNCID"] = getNextFuncID(ref iSort);	// 主キーの再計算（コミット前なので行は入らない）
							p_funcid = dvW["NFUNCID"].ToString();
							if (iSort > 0)
							{
								dvW["NSORT"] = iSort;
							}
							break;
						default:	// 変更の場合
							// Edit mode takes its row from a fresh view of TFUNCTION filtered by
							// project and funcID_0.
							dvTmp.Table = cCom.dsEst.Tables["TFUNCTION"];
							dvTmp.RowFilter = "CPROJID = '" + cCom.projID.Replace("'", "''") + "' AND NFUNCID = " + cCom.funcID_0;
							dvW = dvTmp[0];
							break;
					}			
					dvW.BeginEdit();		// 明示的に編集モードにする必要がある
					// The && makes RowUpdate run only when setDRV filled the row and passed the
					// uniqueness check.
					if (setDRV(dvW) && cCom.RowUpdate(cCom.daFunc, dvW.Row))
					{
						DialogResult = DialogResult.OK;
						// OKで閉じる
						Close();
					}
				}
			}
			else
			{
				bool bRet = false;
				try
				{
					// StartSQL opens the transaction, and EndSQL in the finally block commits only
					// when every step below reached bRet = true; any exception leaves bRet false
					// and rolls back.
					if (cCom.StartSQL())
					{
						try
						{
							string sFilter = "CPROJID = '" + cCom.projID.Replace("'", "''")
								+ "' AND NFUNCID = " + cCom.funcID_0;
							// 工数積み上げ表の行を削除する
							dvTmp.Table = cCom.dsEst.Tables["TCHARGE"];
							// Rows that belong to the function are removed before the function row
							// itself.
							dvTmp.RowFilter = sFilter;
							cCom.dvDelete(dvTmp);
							cCom.DaUpdateTrn(p_daCharge, "TCHARGE", cCom.trnObj);
							// 工数積み上げ表内容を削除する
							cCom.RunSQL("delete from TCHARGEMS where " + sFilter);
							// 見積一時データ結果を削除する
							cCom.RunSQL("delete from TCOCOMO where " + sFilter);
							// 機能情報テーブルから行を削除する
							dvTmp.Table = cCom.dsEst.Tables["TFUNCTION"];
							dvTmp.RowFilter = sFilter;
							// The row is held before Delete(0) because the deleted row drops out
							// of the view, so dvTmp[0] no longer reaches it afterwards.
							DataRow rWk = dvTmp[0].Row;		// DataViewに対する操作に反映させる
							dvTmp.Delete(0);				// DataViewをDeleteする
							cCom.RowUpdateTrn(cCom.daFunc, rWk, cCom.trnObj);
							bRet = true;
						}
						catch (SqlException e2)
						{
							cCom.MsgBoxDbErr("ＤＢの更新に失敗しました。", null, e2);
						}
						catch (Exception e1)
						{
							cCom.MsgBoxSysErr("ＤＢの更新中にエラーが発生しました。", null, e1);
						}
						finally
						{
							cCom.EndSQL(bRet);                      // COMMIT/ROLLBACK
						}
					}
				}
				catch (Exception e1)
				{
					cCom.MsgBoxSysErr("ＤＢの接続に失敗しました。", null, e1);
				}
				if (bRet)
				{
					// After a successful delete the current function ID is cleared so the removed
					// function is no longer the selected one.
					cCom.funcID = "";
					DialogResult = DialogResult.OK;
					// OKで閉じる
					Close();
				}
			}
		}

		/// <summary>
		/// 新しいレコードに設定する機能のＩＤを現状の最大のＩＤ値に＋１して求めます。
		/// </summary>
		/// <returns>新しい、機能ＩＤ</returns>
		private int getNextFuncID(ref int isort)
		{
			// Stays 1 when the project has no functions or when the query cannot be run.
			int iRet = 1;
			string sql = "SELECT MAX(NFUNCID) AS NID, MAX(NSORT) AS NSORT2 FROM TFUNCTION";
			sql += " WHERE CPROJID = '" + cCom.projID.Replace("'", "''") + "'";
			if (cCom.StartSQL())
			{
				SqlDataReader r = cCom.RunSelect(sql);
				if (r != null)
				{
					// An aggregate query without GROUP BY returns one row even for an empty
					// project, with NULL in both columns.
					r.Read();
					if (r["NID"] != DBNull.Value)
					{
						iRet = (int)r["NID"] + 1;
						// If IDs exist but every NSORT is NULL, isort stays 0 and the caller
						// leaves NSORT unset.
						if (r["NSORT2"] == DBNull.Value)
						{
							isort = 0;
						}
						else
						{
							isort = ((int)r["NSORT2"] + 1);
						}
					}
					r.Close();
				}
				else
				{
					cCom.MsgBoxSysErr("機能項目の主キー抽出に失敗しました。", null);
				}
				// The query only reads, so the transaction is ended without a commit.
				cCom.EndSQL(false);
			}
			return iRet;
		}

		/// <summary>
		/// 画面の入力内容を行に設定します。
		/// </summary>
		/// <param name="r">DataRowView</param>
		/// <returns>設定に成功した場合はtrue</returns>
		private bool setDRV(DataRowView r)
		{
			bool bRet = false;
			try
			{
				r["CPROJID"] = cCom.projID;
				// 親機能IDの設定
				if (cCom.parentfuncID.Length == 0)
				{
					// A root function stores NULL in both parent columns.
					r["CPPROJID"] = r["NPFUNCID"] = System.DBNull.Value;
				}
				else
				{
					r["CPPROJID"] = cCom.projID;
					r["NPFUNCID"] = CommCls.ToInt(cCom.parentfuncID);
				}
				r["CVALID"] = CommCls.BtoC(ckValid.Checked);
				// SelectedValue holds the code value and Text holds the name the combo displays.
				r["NNUP"] = cmbNup.SelectedValue;
				// The text the combo shows is stored next to the code
				// value.
				r["CNUP"] = cmbNup.Text;
				r["NIMP"] = cmbImp.SelectedValue;
				r["CIMP"] = cmbImp.Text;
				r["NDIF"] = cmbDif.SelectedValue;
				r["CDIF"] = cmbDif.Text;
				r["NRSK"] = cmbRsk.SelectedValue;
				r["CRSK"] = cmbRsk.Text;
				r["NTRM"] = cmbTrm.SelectedValue;
				r["CTRM"] = cmbTrm.Text;
				r["NLNG"] = cmbLang.SelectedValue;
				r["CLANG"] = cmbLang.Text;
				r["CSFUNC"] = txtFName.Text;;
				r["CLFUNC"] = txtOutline.Text;
				r["NLOUFP"] = g_locpfp;
				r["NLOC"] = numLoc.Value;
				// keyCol is the uniqueness key: a name may appear once under the same parent
				// within a project; keyCol2 gives the columns that identify the row itself.
				string[] keyCol = {"CPROJID", "NPFUNCID", "CSFUNC"};
				string[] keyCol2 = {"CPROJID", "NFUNCID"};
				if (cCom.chkUnique(dvFunc, r, keyCol, keyCol2, "同階層に同名の機能が既に登録されています。"))
				{
					r.EndEdit();		// 編集終了（入力規制OK時に呼び出す）
					bRet = true;
				}
			}
			catch (Exception e)
			{
				cCom.MsgBoxSysErr("行の編集に失敗しました。", null, e);
			}
			if (!bRet)
			{
				// On failure the pending edit is undone; for a row just made by AddNew this also
				// discards the new row.
				r.CancelEdit();			// キャンセル
			}
			return bRet;
		}

		/// <summary>
		/// キャンセルボタン押下時の処理です。
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			// キャンセルで閉じる
			Close();
		}

		private void llblStep_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The step dialog starts from the current language coefficient, and its result
			// replaces the expected step count only when it closes with OK.
			using (frmStep frm = new frmStep(cCom, g_locpfp))
			{
				if (frm.ShowDialog() == DialogResult.OK)		// modalで画面を開く
				{
					// OKで終わったら結果を取り出して画面にセット
					numLoc.Value = frm.loc;
				}
			}
		}

		private void llblCocomo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string sPath;
			long modsteps;
			string funcPath = "";
			// The page is written to cocomo.htm in the current path and then opened through a file
			// URL.
			sPath = cCom.getCurPath() + "\\cocomo.htm";
			modsteps = CommCls.ToLong(numLoc.Value);
			if (modsteps > 0)
			{
				if (cCom.parentfuncID.Length > 0)
				{
					// The heading joins parent and function names, for example "Parent - Child"; a
					// root function uses its own name only.
					funcPath = lblParent.Text +  " - ";
				}
				funcPath += txtFName.Text;
				if (!cCom.mkCocomoHtml(sPath, modsteps, cCom.projFullName, funcPath))
				{
					cCom.MsgBoxSysErr("COCOMO試算結果ファイルの作成に失敗しました。", null);
					return;
				}
				if (!cCom.startIE("file://" + sPath))
				{
					cCom.MsgBoxSysErr("ＩＥの起動に失敗しました。", null);
					return;
				}
			}
			else
			{
				// A step count of zero gives no page, so the user is told to enter one.
				cCom.MsgBoxInfo("予想ステップ数を０以外に設定する必要があります。", null);
			}
		}

		/// <summary>
		/// ウィンドウを閉じたとき
		/// </summary>
		private void frmFuncBase_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// No is set by btnOK_Click when saving failed; the dialog stays open so the input can
			// be corrected.
			if (this.DialogResult == DialogResult.No)
			{
				// もう一度編集するためのリターンコードの場合は、閉じるのを
				// 取り消して画面に留まる
				e.Cancel = true;
				return;
			}
			// Every other close, including OK, goes through CanceConfirm, whose result decides
			// whether the close is cancelled.
			e.Cancel = cCom.CanceConfirm(this); // キャンセル確認
		}

		private void numLoc_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (numLoc.Value > 0)
			{
			}
		}

		/// <summary>新規作成した機能のIDです。</summary>
		public string funcid { get { return p_funcid; } }

		/// <summary>
		/// 工数積上表データアダプタです。<br>
		/// 対象となる機能工数部分の行を削除するのに使います。
		/// </summary>
		public SqlDataAdapter daCharge { set { p_daCharge = value; } }

	//----- フォーム固有の処理部 ----------------------------------
	}
}
