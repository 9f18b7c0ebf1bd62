/*
 * Edits the phases (TPHASE rows) of the current project held in the shared dataset cCom.dsEst,
 * plus three project-level dates kept in TPROJHST. Load binds the combo to master phases (MPHASE)
 * of the project's process and the grid to the project's TPHASE rows. Moving the grid's current
 * row copies that row into the edit controls through getDRV. Insert, update and delete validate
 * the input, write the row through setDRV, then push TPHASE, TMILESTONE and TOUTPUT to the
 * database in one transaction. The three SqlDataAdapters must be assigned through the write-only
 * properties before any button writes to the database. Closing is refused while the ratio total
 * exceeds 100, and after closing the project dates are written back into TPROJHST in the dataset.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace SeldeVel
{
	/// <summary>
	/// frmPhase の概要の説明です。
	/// </summary>
	public class frmPhase : estForm
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Shared helper supplying the dataset, the project id and row, the connection and the
		/// message boxes; it is passed in through the constructor.
		/// </summary>
		private CommCls cCom;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnInsert;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Data.DataView dvPhase;
		private System.Data.DataView dvMPhase;
		private System.Windows.Forms.ComboBox cmbPhase;
		private System.Windows.Forms.DataGrid dgPhase;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.Panel panel3;

		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.Button btnMS;
		private System.Windows.Forms.DateTimePicker dtpDateE;
		private System.Windows.Forms.DateTimePicker dtpDateS;
		private System.Windows.Forms.Button btnDateCopy;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnOutput;
		private System.Windows.Forms.Label lblDays;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtPhase;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.DateTimePicker dtpDeliv;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DateTimePicker dtpAccept;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DateTimePicker dtpEnd;
		private System.Windows.Forms.Label label7;
		private System.Data.DataView dvPrjHst;
		/// <summary>
		/// Currency manager of dvPhase taken in Load; its Position decides which row update, delete
		/// and the two dialogs act on.
		/// </summary>
		private System.Windows.Forms.CurrencyManager cm;
		/// <summary>
		/// NPHASE of the row shown in the edit area, set by getDRV and by a successful insert;
		/// update, milestone and output work all key on it.
		/// </summary>
		private int	g_nphase;
		private System.Windows.Forms.HelpProvider hlpPhase;
		private System.Windows.Forms.ToolTip ttPahse;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.DataGridBoolColumn dataGridBoolColumn1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown numRatio;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox ckRatio;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lblRatioAll;
		/// <summary>
		/// Gates cm_CurrentChanged: it is false until Load has bound everything, and setDRV clears
		/// it while it writes a row.
		/// </summary>
		private bool	bLoaded;
		/// <summary>
		/// True only while getDRV fills the controls, so the combo handler does not overwrite the
		/// loaded name and ratio with master defaults.
		/// </summary>
		private bool	bSeting;
		/// <summary>
		/// NADD of the TPROJHST row found for each kind, or -1 when none exists; setHstDate adds a
		/// new row on -1 and updates the existing one otherwise.
		/// </summary>
		private int		nadd_accept;
		private int		nadd_deliv;
		private int		nadd_end;
		/// <summary>
		/// Adapters assigned from outside through the daPhase, daMilestone and daOutput properties;
		/// DbUpdate and the dialogs use them.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter p_daPhase;
		private System.Data.SqlClient.SqlDataAdapter p_daMilestone;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.LinkLabel llblPhaseEst;
		private System.Data.SqlClient.SqlDataAdapter p_daOutput;

		public frmPhase(CommCls ccom)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Binding is not done here but in frmPhase_Load, once the form is shown.
			cCom = ccom;
			bLoaded = false;
			bSeting = false;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPhase));
			this.panel1 = new System.Windows.Forms.Panel();
			this.ckRatio = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.numRatio = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.dtpEnd = new System.Windows.Forms.DateTimePicker();
			this.label7 = new System.Windows.Forms.Label();
			this.dtpAccept = new System.Windows.Forms.DateTimePicker();
			this.label6 = new System.Windows.Forms.Label();
			this.dtpDeliv = new System.Windows.Forms.DateTimePicker();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPhase = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lblDays = new System.Windows.Forms.Label();
			this.btnDateCopy = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.dtpDateE = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.dtpDateS = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbPhase = new System.Windows.Forms.ComboBox();
			this.dvMPhase = new System.Data.DataView();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.llblPhaseEst = new System.Windows.Forms.LinkLabel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnMS = new System.Windows.Forms.Button();
			this.dvPhase = new System.Data.DataView();
			this.dgPhase = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridBoolColumn1 = new System.Windows.Forms.DataGridBoolColumn();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.lblRatioAll = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.btnOutput = new System.Windows.Forms.Button();
			this.ttPahse = new System.Windows.Forms.ToolTip(this.components);
			this.dvPrjHst = new System.Data.DataView();
			this.hlpPhase = new System.Windows.Forms.HelpProvider();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRatio)).BeginInit();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dvMPhase)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dvPhase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgPhase)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dvPrjHst)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.ckRatio);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.numRatio);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.txtPhase);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.lblDays);
			this.panel1.Controls.Add(this.btnDateCopy);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.dtpDateE);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.dtpDateS);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cmbPhase);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(228, 329);
			this.panel1.TabIndex = 0;
			// 
			// ckRatio
			// 
			this.ckRatio.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ckRatio.Location = new System.Drawing.Point(168, 124);
			this.ckRatio.Name = "ckRatio";
			this.ckRatio.Size = new System.Drawing.Size(48, 16);
			this.ckRatio.TabIndex = 6;
			this.ckRatio.Text = "補正";
			this.ttPahse.SetToolTip(this.ckRatio, "工数見積り画面において、この工程が機能に定義されていない場合に、工数比率に相当する工数を補正した値を表示する");
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(144, 124);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(16, 16);
			this.label9.TabIndex = 15;
			this.label9.Text = "%";
			// 
			// numRatio
			// 
			this.numRatio.DecimalPlaces = 1;
			this.numRatio.Location = new System.Drawing.Point(84, 121);
			this.numRatio.Name = "numRatio";
			this.numRatio.Size = new System.Drawing.Size(56, 19);
			this.numRatio.TabIndex = 5;
			this.numRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ttPahse.SetToolTip(this.numRatio, "プロジェクトの全工数のうち、この工程で消費する予定の百分率");
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(4, 123);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 16);
			this.label8.TabIndex = 13;
			this.label8.Text = "工数比率：";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel5.Controls.Add(this.dtpEnd);
			this.panel5.Controls.Add(this.label7);
			this.panel5.Controls.Add(this.dtpAccept);
			this.panel5.Controls.Add(this.label6);
			this.panel5.Controls.Add(this.dtpDeliv);
			this.panel5.Controls.Add(this.label5);
			this.panel5.Location = new System.Drawing.Point(4, 152);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(216, 80);
			this.panel5.TabIndex = 7;
			this.ttPahse.SetToolTip(this.panel5, "工程別の設定項目ではありません。プロジェクト単位の日付情報設定部です。");
			// 
			// dtpEnd
			// 
			this.dtpEnd.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.dtpEnd.Location = new System.Drawing.Point(84, 52);
			this.dtpEnd.Name = "dtpEnd";
			this.dtpEnd.Size = new System.Drawing.Size(112, 19);
			this.dtpEnd.TabIndex = 2;
			this.ttPahse.SetToolTip(this.dtpEnd, "プロジェクトを完了する予定日");
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(4, 56);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 16);
			this.label7.TabIndex = 7;
			this.label7.Text = "完了予定日：";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// dtpAccept
			// 
			this.dtpAccept.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.dtpAccept.Location = new System.Drawing.Point(84, 28);
			this.dtpAccept.Name = "dtpAccept";
			this.dtpAccept.Size = new System.Drawing.Size(112, 19);
			this.dtpAccept.TabIndex = 1;
			this.ttPahse.SetToolTip(this.dtpAccept, "顧客から検収を受ける予定日");
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(4, 32);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 16);
			this.label6.TabIndex = 5;
			this.label6.Text = "検収予定日：";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// dtpDeliv
			// 
			this.dtpDeliv.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.dtpDeliv.Location = new System.Drawing.Point(84, 4);
			this.dtpDeliv.Name = "dtpDeliv";
			this.dtpDeliv.Size = new System.Drawing.Size(112, 19);
			this.dtpDeliv.TabIndex = 0;
			this.ttPahse.SetToolTip(this.dtpDeliv, "顧客に納品を行う予定日");
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(4, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 3;
			this.label5.Text = "納品予定日：";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtPhase
			// 
			this.txtPhase.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtPhase.Location = new System.Drawing.Point(84, 28);
			this.txtPhase.MaxLength = 30;
			this.txtPhase.Name = "txtPhase";
			this.txtPhase.Size = new System.Drawing.Size(136, 19);
			this.txtPhase.TabIndex = 1;
			this.txtPhase.Text = "";
			this.ttPahse.SetToolTip(this.txtPhase, "工程の名称を変更したい場合に編集します。");
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(4, 31);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 16);
			this.label4.TabIndex = 12;
			this.label4.Text = "工程名称：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblDays
			// 
			this.lblDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDays.Location = new System.Drawing.Point(84, 100);
			this.lblDays.Name = "lblDays";
			this.lblDays.Size = new System.Drawing.Size(96, 16);
			this.lblDays.TabIndex = 11;
			this.lblDays.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttPahse.SetToolTip(this.lblDays, "開始予定日から終了予定日までの日数（土日を除く）");
			// 
			// btnDateCopy
			// 
			this.btnDateCopy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDateCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnDateCopy.Image")));
			this.btnDateCopy.Location = new System.Drawing.Point(196, 64);
			this.btnDateCopy.Name = "btnDateCopy";
			this.btnDateCopy.Size = new System.Drawing.Size(24, 24);
			this.btnDateCopy.TabIndex = 4;
			this.ttPahse.SetToolTip(this.btnDateCopy, "終了予定日を開始予定日にコピーします。");
			this.btnDateCopy.Click += new System.EventHandler(this.btnDateCopy_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(72, 300);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnOK.Location = new System.Drawing.Point(156, 299);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 23);
			this.btnOK.TabIndex = 9;
			this.btnOK.Text = "閉じる";
			this.ttPahse.SetToolTip(this.btnOK, "画面を閉じます。");
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// dtpDateE
			// 
			this.dtpDateE.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.dtpDateE.Location = new System.Drawing.Point(84, 76);
			this.dtpDateE.Name = "dtpDateE";
			this.dtpDateE.Size = new System.Drawing.Size(112, 19);
			this.dtpDateE.TabIndex = 3;
			this.ttPahse.SetToolTip(this.dtpDateE, "工程を完了する予定日付");
			this.dtpDateE.ValueChanged += new System.EventHandler(this.dtpDateE_ValueChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(4, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "終了予定日：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// dtpDateS
			// 
			this.dtpDateS.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.dtpDateS.Location = new System.Drawing.Point(84, 52);
			this.dtpDateS.Name = "dtpDateS";
			this.dtpDateS.Size = new System.Drawing.Size(112, 19);
			this.dtpDateS.TabIndex = 2;
			this.ttPahse.SetToolTip(this.dtpDateS, "工程を開始する予定日付");
			this.dtpDateS.ValueChanged += new System.EventHandler(this.dtpDateS_ValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "開始予定日：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbPhase
			// 
			this.cmbPhase.DataSource = this.dvMPhase;
			this.cmbPhase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhase.Location = new System.Drawing.Point(84, 4);
			this.cmbPhase.MaxDropDownItems = 16;
			this.cmbPhase.Name = "cmbPhase";
			this.cmbPhase.Size = new System.Drawing.Size(136, 20);
			this.cmbPhase.TabIndex = 0;
			this.ttPahse.SetToolTip(this.cmbPhase, "マスタに登録された工程を選択します。");
			this.cmbPhase.SelectedIndexChanged += new System.EventHandler(this.cmbPhase_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "工程種別：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.llblPhaseEst);
			this.panel2.Controls.Add(this.btnDelete);
			this.panel2.Controls.Add(this.btnUpdate);
			this.panel2.Controls.Add(this.btnInsert);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(228, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(396, 32);
			this.panel2.TabIndex = 1;
			// 
			// llblPhaseEst
			// 
			this.llblPhaseEst.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.llblPhaseEst.Location = new System.Drawing.Point(261, 8);
			this.llblPhaseEst.Name = "llblPhaseEst";
			this.llblPhaseEst.Size = new System.Drawing.Size(128, 16);
			this.llblPhaseEst.TabIndex = 3;
			this.llblPhaseEst.TabStop = true;
			this.llblPhaseEst.Text = "工程別見積り集計...";
			this.llblPhaseEst.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblPhaseEst_LinkClicked);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(173, 4);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(52, 23);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "削除";
			this.ttPahse.SetToolTip(this.btnDelete, "選択中の工程を削除します");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(89, 4);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.TabIndex = 1;
			this.btnUpdate.Text = "更新";
			this.ttPahse.SetToolTip(this.btnUpdate, "選択中の工程を編集中の内容で更新します");
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(5, 4);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.TabIndex = 0;
			this.btnInsert.Text = "追加";
			this.ttPahse.SetToolTip(this.btnInsert, "編集中の内容で工程を追加します");
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnMS
			// 
			this.btnMS.Location = new System.Drawing.Point(8, 6);
			this.btnMS.Name = "btnMS";
			this.btnMS.Size = new System.Drawing.Size(108, 23);
			this.btnMS.TabIndex = 0;
			this.btnMS.Text = "ﾏｲﾙｽﾄｰﾝ設定...";
			this.ttPahse.SetToolTip(this.btnMS, "選択中の工程の完了基準となる要件を登録する画面を表示します。");
			this.btnMS.Click += new System.EventHandler(this.btnMS_Click);
			// 
			// dgPhase
			// 
			this.dgPhase.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.dgPhase.CaptionText = "工程一覧";
			this.dgPhase.DataMember = "";
			this.dgPhase.DataSource = this.dvPhase;
			this.dgPhase.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.dgPhase.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPhase.Location = new System.Drawing.Point(0, 0);
			this.dgPhase.Name = "dgPhase";
			this.dgPhase.ReadOnly = true;
			this.dgPhase.Size = new System.Drawing.Size(396, 260);
			this.dgPhase.TabIndex = 0;
			this.dgPhase.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {this.dataGridTableStyle1});
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.dgPhase;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumn1,
																												  this.dataGridTextBoxColumn2,
																												  this.dataGridTextBoxColumn3,
																												  this.dataGridTextBoxColumn4,
																												  this.dataGridBoolColumn1});
			this.dataGridTableStyle1.HeaderFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "TPHASE";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "工程名称";
			this.dataGridTextBoxColumn1.MappingName = "CPHASE";
			this.dataGridTextBoxColumn1.Width = 120;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "開始予定日";
			this.dataGridTextBoxColumn2.MappingName = "DDATES";
			this.dataGridTextBoxColumn2.NullText = "(未定)";
			this.dataGridTextBoxColumn2.ReadOnly = true;
			this.dataGridTextBoxColumn2.Width = 75;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Format = "";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.HeaderText = "終了予定日";
			this.dataGridTextBoxColumn3.MappingName = "DDATEE";
			this.dataGridTextBoxColumn3.NullText = "(未定)";
			this.dataGridTextBoxColumn3.ReadOnly = true;
			this.dataGridTextBoxColumn3.Width = 75;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn4.Format = "##0.0";
			this.dataGridTextBoxColumn4.FormatInfo = null;
			this.dataGridTextBoxColumn4.HeaderText = "比率";
			this.dataGridTextBoxColumn4.MappingName = "NRATIO";
			this.dataGridTextBoxColumn4.NullText = "---.-";
			this.dataGridTextBoxColumn4.ReadOnly = true;
			this.dataGridTextBoxColumn4.Width = 40;
			// 
			// dataGridBoolColumn1
			// 
			this.dataGridBoolColumn1.FalseValue = "0";
			this.dataGridBoolColumn1.HeaderText = "補正";
			this.dataGridBoolColumn1.MappingName = "CRATIO";
			this.dataGridBoolColumn1.NullValue = ((object)(resources.GetObject("dataGridBoolColumn1.NullValue")));
			this.dataGridBoolColumn1.ReadOnly = true;
			this.dataGridBoolColumn1.TrueValue = "1";
			this.dataGridBoolColumn1.Width = 32;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Controls.Add(this.dgPhase);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.panel3.Location = new System.Drawing.Point(228, 32);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(396, 297);
			this.panel3.TabIndex = 3;
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel4.Controls.Add(this.label11);
			this.panel4.Controls.Add(this.lblRatioAll);
			this.panel4.Controls.Add(this.label10);
			this.panel4.Controls.Add(this.btnOutput);
			this.panel4.Controls.Add(this.btnMS);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 261);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(396, 36);
			this.panel4.TabIndex = 1;
			// 
			// label11
			// 
			this.label11.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.label11.Location = new System.Drawing.Point(374, 12);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(16, 16);
			this.label11.TabIndex = 16;
			this.label11.Text = "%";
			// 
			// lblRatioAll
			// 
			this.lblRatioAll.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.lblRatioAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblRatioAll.Location = new System.Drawing.Point(332, 10);
			this.lblRatioAll.Name = "lblRatioAll";
			this.lblRatioAll.Size = new System.Drawing.Size(40, 16);
			this.lblRatioAll.TabIndex = 3;
			this.lblRatioAll.Text = "---.-";
			this.lblRatioAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label10
			// 
			this.label10.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.label10.Location = new System.Drawing.Point(252, 12);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(80, 16);
			this.label10.TabIndex = 2;
			this.label10.Text = "工数比率計：";
			// 
			// btnOutput
			// 
			this.btnOutput.Location = new System.Drawing.Point(128, 6);
			this.btnOutput.Name = "btnOutput";
			this.btnOutput.Size = new System.Drawing.Size(108, 23);
			this.btnOutput.TabIndex = 1;
			this.btnOutput.Text = "作成物指定...";
			this.ttPahse.SetToolTip(this.btnOutput, "選択中の工程で作成する成果物を選択する画面を表示します。");
			this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
			// 
			// hlpPhase
			// 
			this.hlpPhase.HelpNamespace = "SeldeVel.chm";
			// 
			// frmPhase
			// 
			this.AcceptButton = this.btnInsert;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(624, 329);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.hlpPhase.SetHelpKeyword(this, "_RESOURCE/hlp_phase.htm");
			this.hlpPhase.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(610, 296);
			this.Name = "frmPhase";
			this.hlpPhase.SetShowHelp(this, true);
			this.Text = "大工程編集";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPhase_Closing);
			this.Load += new System.EventHandler(this.frmPhase_Load);
			this.Closed += new System.EventHandler(this.frmPhase_Closed);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numRatio)).EndInit();
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dvMPhase)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dvPhase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgPhase)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dvPrjHst)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// フォームロード時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmPhase_Load(object sender, System.EventArgs e)
		{
			cCom.setGridView(dgPhase);
			// This is the same manager the grid follows, so Position and CurrentChanged track the
			// row the user selects.
			cm = (CurrencyManager)this.BindingContext[dvPhase];
			cm.CurrentChanged+=new EventHandler(cm_CurrentChanged);
			dvMPhase.Table = cCom.dsEst.Tables["MPHASE"];
			// Only master phases of the project's process are offered; the id is appended unquoted
			// as a number.
			dvMPhase.RowFilter = "NPROCID = "+cCom.projRow["NPROCID"].ToString();
			dvMPhase.Sort = "NORDER,NPHASEID";
			cmbPhase.DisplayMember = "CPHASE";
			cmbPhase.ValueMember = "NPHASEID";

			// Unbound while its view gets a table: under Mono the grid would stop following the
			// current row.
			dgPhase.DataSource = null;
			dvPhase.Table = cCom.dsEst.Tables["TPHASE"];
			dvPhase.RowFilter = "CPROJID = '"+cCom.projID+"'";
			dvPhase.Sort = "DDATES,DDATEE,NPHASE";
			dgPhase.DataSource = dvPhase;
			// Set before the first getCurDRV so that later CurrentChanged events also refresh the
			// edit area.
			bLoaded = true;
			// Shows the first row in the date sort order, if any.
			getCurDRV();
			ldHstDates();
			printDays();
			printRatioAll();
			cCom.addFrmTitle(this, false);
		}
		/// <summary>
		/// プロジェクトトランのハイストリをロード
		/// </summary>
		private void ldHstDates()
		{
			int i;
			DataRowView r;

			dvPrjHst.Table = cCom.dsEst.Tables["TPROJHST"];
			string fs = "CPROJID = '"+cCom.projID+"' and NKIND in (";
			fs += ((int)Kind_TProjHst.Deliv_P).ToString();
			fs += ",";
			fs += ((int)Kind_TProjHst.Accept_E).ToString();
			fs += ",";
			fs += ((int)Kind_TProjHst.Deliv_E).ToString();
			fs += ")";
			dvPrjHst.RowFilter = fs;
			// Ascending NADD means that when a kind has several rows, the last one wins. Example:
			// Deliv_P rows with NADD 1 and 3 leave the NADD 3 date in dtpDeliv and set nadd_deliv
			// to 3.
			dvPrjHst.Sort = "NADD";
			// Reset so a kind with no row is marked -1.
			nadd_deliv=nadd_accept=nadd_end=-1;
			for(i=0; i<dvPrjHst.Count; i++)
			{
				r = dvPrjHst[i];
				switch((Kind_TProjHst)CommCls.ToInt(r["NKIND"]))
				{
					case Kind_TProjHst.Deliv_P:
						dtpDeliv.Value = (DateTime)r["DDATE"];
						nadd_deliv = CommCls.ToInt(r["NADD"]);
						break;
					case Kind_TProjHst.Accept_E:
						dtpAccept.Value = (DateTime)r["DDATE"];
						nadd_accept = CommCls.ToInt(r["NADD"]);
						break;
					case Kind_TProjHst.Deliv_E:
						dtpEnd.Value = (DateTime)r["DDATE"];
						nadd_end = CommCls.ToInt(r["NADD"]);
						break;
				}
			}

		}
		/// <summary>
		/// プロジェクトハイストリトランの日付更新
		/// </summary>
		/// <param name="kind"></param>
		/// <param name="nadd"></param>
		/// <param name="val"></param>
		private void setHstDate(int kind, int nadd, DateTime val)
		{
			DataRowView r;
			string fs;

			// An existing row is looked up by project, kind and NADD; this replaces the RowFilter
			// from ldHstDates, so the view stays filtered to the last row sought.
			if(nadd>=0)
			{
				fs = "CPROJID = '"+cCom.projID+"'";
				fs += " and NKIND = "+kind.ToString();
				fs += " and NADD = "+nadd.ToString();
				dvPrjHst.RowFilter = fs;
				// If the row is no longer present, nothing is written.
				if(dvPrjHst.Count>0)
				{
					dvPrjHst[0]["DDATE"] = val.Date;
				}
			}
			else
			{
				// A new history row always gets NADD 1, and only the date part of the value is
				// stored.
				r = dvPrjHst.AddNew();
				r["CPROJID"] = cCom.projID;
				r["NKIND"] = kind;
				r["NADD"] = 1;
				r["DDATE"] = val.Date;
				r.EndEdit();
			}
		}
		/// <summary>
		/// プロジェクトハイストリトランの日付一括更新
		/// </summary>
		private void svHstDates()
		{
			// Each call refilters dvPrjHst, so the three kinds are handled one after another in
			// this order.
			setHstDate((int)Kind_TProjHst.Deliv_P,nadd_deliv,dtpDeliv.Value);
			setHstDate((int)Kind_TProjHst.Accept_E,nadd_accept,dtpAccept.Value);
			setHstDate((int)Kind_TProjHst.Deliv_E,nadd_end,dtpEnd.Value);
		}
		/// <summary>
		/// カレントレコード変更時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cm_CurrentChanged(object sender, System.EventArgs e)
		{
			if(bLoaded)
			{
				getCurDRV();
			}
		}
		/// <summary>
		/// カレントレコードの取り出し
		/// </summary>
		private void getCurDRV()
		{
			DataRowView r;
			// Position is -1 when the filtered view has no rows, and then the edit area keeps its
			// values.
			if(cm.Position>=0)
			{
				r = (DataRowView)cm.Current;
				// A row whose first column is still DBNull is not copied into the edit area.
				if(r[0] != System.DBNull.Value)
				{
					getDRV(r);
				}
			}
		}
		/// <summary>
		/// 指定されたレコードのデータを編集域に表示
		/// </summary>
		/// <param name="r"></param>
		private void getDRV(DataRowView r)
		{
			bSeting = true;
			try
			{
				g_nphase = (int)r["NPHASE"];
				// Assigning SelectedValue raises SelectedIndexChanged; bSeting keeps that handler
				// from replacing the name and ratio.
				cmbPhase.SelectedValue = r["NPHASEID"];
				txtPhase.Text = r["CPHASE"].ToString();
				// The casts throw when a date is DBNull (shown as (未定) in the grid); the catch
				// reports it, and controls after the failing line keep their old values.
				dtpDateS.Value = (DateTime)r["DDATES"];
				dtpDateE.Value = (DateTime)r["DDATEE"];
				numRatio.Value = CommCls.ToDecimal(r["NRATIO"]);
				ckRatio.Checked = CommCls.CtoB(r["CRATIO"]);
			}
			catch(Exception e)
			{
				cCom.MsgBoxSysErr("行の取り出しに失敗しました。", null, e);
			}
			finally
			{
				bSeting =false;
			}
		}
		/// <summary>
		/// 工数比率の合計値計
		/// </summary>
		/// <returns>工数比率</returns>
		private decimal calcRatioAll()
		{
			int i;
			decimal sum=0;
			// Sums NRATIO over the rows visible in dvPhase, that is, the current project's phases
			// only.
			for(i=0; i<dvPhase.Count; i++)
			{
				sum += CommCls.ToDecimal(dvPhase[i]["NRATIO"]);
			}
			return sum;
		}
		/// <summary>
		/// 工数比率の合計値を画面に表示
		/// </summary>
		private void printRatioAll()
		{
			// Example: a total of 100 is shown as "100.0" and an empty view as "0.0".
			lblRatioAll.Text = calcRatioAll().ToString("##0.0");
			// Mono: a click on an empty grid fails.
			dgPhase.Enabled = dvPhase.Count > 0;
		}
		/// <summary>
		/// パラメータのチェック
		/// </summary>
		/// <returns>エラー有り:false</returns>
		private bool chkParam()
		{
			// Checks run in the order phase type, name, dates, and only the first failing message
			// is shown.
			bool res=false;
			string msg="";
			// An empty combo text means nothing is selected.
			if(cmbPhase.Text.Length>0)
			{
				if(txtPhase.Text.Length>0)
				{
					// Dates are compared without their time, so a phase that starts and ends on
					// the same day passes.
					if(dtpDateS.Value.Date <= dtpDateE.Value.Date)
					{
						res=true;
					}
					else
					{
						msg = "終了予定日が開始予定日より若い日付になっています。";
					}
				}
				else
				{
					msg = "工程名称は省略できません。";
				}
			}
			else
			{
				msg = "工程種別が選択されていません。";
			}
			if(res==false)
			{
				cCom.MsgBoxErr(msg, "入力エラー");
			}
			return res;
		}
		/// <summary>
		/// 行の編集
		/// </summary>
		/// <param name="r"></param>
		/// <param name="nphase"></param>
		/// <returns>エラー発生:false</returns>
		private bool setDRV(DataRowView r, int nphase)
		{
			bool res=false;
			// bLoaded is saved and cleared because writing DDATES or DDATEE can re-sort dvPhase
			// and move the current row; without this, getDRV would reload the edit area in the
			// middle of the write.
			bool bs=bLoaded;

			bLoaded=false;
			try
			{
				r["CPROJID"] = cCom.projID;
				r["NPHASE"] = nphase;
				r["NPROCID"] = cCom.projRow["NPROCID"];
				r["NPHASEID"] = cmbPhase.SelectedValue;
				r["CPHASE"] = txtPhase.Text;
				r["DDATES"] = dtpDateS.Value.Date;
				r["DDATEE"] = dtpDateE.Value.Date;
				r["NRATIO"] = numRatio.Value;
				r["CRATIO"] = CommCls.BtoC(ckRatio.Checked);
				// A name already used in the project is kept only if the user confirms it; the key
				// set (project, NPHASE) identifies the row itself.
				string[] chkClms={"CPROJID","CPHASE"};
				string[] keyClms={"CPROJID","NPHASE"};
				if(cCom.chkUnique(dvPhase, r, chkClms, keyClms,
					"同名の工程が既に登録されています。"))
				{
					// Commits the row into the table before printRatioAll recomputes the total
					// from dvPhase.
					r.EndEdit();
					res = true;
					printRatioAll();
				}
			}
			catch(Exception e)
			{
				cCom.MsgBoxSysErr("行の編集に失敗しました。", null, e);
			}
			// Any failure, including a duplicate name the user declined, cancels the edit, so a
			// row added in btnInsert_Click is discarded instead of being left half-filled.
			if(res==false)
			{
				r.CancelEdit();
			}
			// bLoaded is restored on success and on failure alike.
			bLoaded=bs;
			return res;
		}
		/// <summary>
		/// マイルストーンの初期値コピー
		/// </summary>
		/// <param name="procid"></param>
		/// <param name="phaseid"></param>
		/// <param name="phase"></param>
		private void cpyMMS(int procid, int phaseid, int phase)
		{
			int i;
			DataView mv = new DataView();
			DataView tv = new DataView();
			DataRowView r;
			DataRowView rr;

			try
			{
				// Master milestones of the process and phase are copied as the starting milestones
				// of the new phase number.
				mv.Table = cCom.dsEst.Tables["MMILESTONE"];
				mv.RowFilter = "NPROCID = "+procid.ToString()+
					" and NPHASEID = "+phaseid.ToString();
				mv.Sort = "NPROGRESS, NADD";
				tv.Table = cCom.dsEst.Tables["TMILESTONE"];
				for(i=0; i<mv.Count; i++)
				{
					r = mv[i];
					rr = tv.AddNew();
					rr["CPROJID"] = cCom.projID;
					rr["NPHASE"] = phase;
					// NADD is numbered from 0 in NPROGRESS, NADD order; three master rows become
					// NADD 0, 1 and 2.
					rr["NADD"] = i;
					rr["CMS"] = r["CMS"];
					rr["NPROGRESS"] = r["NPROGRESS"];
					rr.EndEdit();
				}
			}
			catch(Exception e)
			{
				cCom.MsgBoxSysErr("マイルストーンの初期データ作成に失敗しました。", null, e);
			}
			// Both temporary views are disposed whether or not the copy failed; rows added before
			// a failure stay in TMILESTONE.
			mv.Dispose();
			tv.Dispose();

		}
		/// <summary>
		/// 登録ボタン押下処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnInsert_Click(object sender, System.EventArgs e)
		{
			if(chkParam())
			{
				int phase;
				// The grid is unbound meanwhile (Mono, as in Load).
				dgPhase.DataSource = null;
				// The new row is added before its number is taken, then filled by setDRV, which
				// cancels it again if the fill fails.
				DataRowView r = dvPhase.AddNew();
				phase = cCom.getNextNo(dvPhase,"NPHASE");
				if(setDRV(r, phase))
				{
					g_nphase = phase;
					cpyMMS(CommCls.ToInt(cCom.projRow["NPROCID"]), CommCls.ToInt(cmbPhase.SelectedValue),
						g_nphase);
					// Saves TPHASE and then the TMILESTONE rows just copied by cpyMMS, in one
					// transaction.
					DbUpdate((int)Mode.ctInsert);
					// The view is sorted by dates, so the new row is found again by its NPHASE
					// instead of by its position.
					cm.Position = cCom.findDVIndex(dvPhase,"NPHASE",g_nphase);
				}
				// Runs whether or not setDRV succeeded, because the grid was unbound in either
				// case.
				cCom.rebindGrid(dgPhase, dvPhase, cm);
			}
		}
		/// <summary>
		/// 更新ボタン押下処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			if(chkParam())
			{
				// Input is validated before the selection is checked, so with invalid input the
				// validation message appears first.
				if(cm.Position<0)
				{
					cCom.MsgBoxInfo("工程が選択されていません。",null);
					return;
				}
				DataRowView r = (DataRowView)cm.Current;

				// BeginEdit lets setDRV's CancelEdit restore the old values if validation or the
				// duplicate check fails.
				r.BeginEdit();
				if(setDRV(r, g_nphase))
				{
					DbUpdate((int)Mode.ctUpdate);
					// Re-selects the edited row after its changed dates may have moved it in the
					// sort.
					cm.Position = cCom.findDVIndex(dvPhase,"NPHASE",g_nphase);
				}
			}
		}
		/// <summary>
		/// 削除ボタン押下処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(cm.Position<0)
			{
				cCom.MsgBoxInfo("工程が選択されていません。",null);
				return;
			}
			DataRowView r = (DataRowView)cm.Current;
			int phase = CommCls.ToInt(r["NPHASE"]);
			// A phase that still has TCHARGE rows for this project is never deleted.
			if(chkExist(phase))
			{
				cCom.MsgBoxInfo("既に作業担当が登録されています。\r\n"+
					"削除できません。",null);
				return;
			}
			// Outputs that point to the phase are unlinked by setting NPHASE to null, not removed,
			// and its milestones are deleted; this must happen before DbUpdate, which saves TOUTPUT
			// and TMILESTONE before TPHASE.
			delRelation(phase);
			// Unbound meanwhile: under Mono the grid would keep a current row past the end.
			dgPhase.DataSource = null;
			// Marks the row deleted in the dataset; DbUpdate then sends outputs, milestones and
			// the phase in that order.
			r.Delete();
			DbUpdate((int)Mode.ctDelete);
			cCom.rebindGrid(dgPhase, dvPhase, cm);
			// The ratio total is refreshed after the row is gone.
			printRatioAll();
		}
		/// <summary>
		/// 指定工程の作業者登録チェック
		/// </summary>
		/// <param name="nphase"></param>
		/// <returns></returns>
		private bool chkExist(int nphase)
		{
			bool res=false;
			// The temporary view is disposed once the count has been read.
			using(DataView dv = new DataView(cCom.dsEst.Tables["TCHARGE"]))
			{
				dv.RowFilter = "CPROJID = '"+cCom.projID+"'"+
					" and NPHASE = "+nphase.ToString();
				if(dv.Count>0)
				{
					res = true;
				}
			}
			return res;
		}
		/// <summary>
		/// 工程と作成物の関係削除
		/// </summary>
		/// <param name="nphase"></param>
		private void delRelation(int nphase)
		{
			using(DataView dv1=new DataView(cCom.dsEst.Tables["TOUTPUT"]))
			{
				dv1.RowFilter = "CPROJID = '"+cCom.projID+"'";
				// FindRows searches on the sort key, so sorting by NPHASE is what lets it find the
				// outputs of the phase.
				dv1.Sort = "NPHASE";
				foreach(DataRowView r in dv1.FindRows(nphase))
				{
					r["NPHASE"] = System.DBNull.Value;
					r.EndEdit();
				}
			}
			foreach(DataRow r in cCom.dsEst.Tables["TMILESTONE"].Select("CPROJID = '"+cCom.projID+"' and NPHASE = "+nphase.ToString()))
			{
				r.Delete();
			}
		}
		/// <summary>
		/// マイルストーン設定ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnMS_Click(object sender, System.EventArgs e)
		{
			// The dialog edits milestones of g_nphase, the row last shown in the edit area.
			if(cm.Position<0)
			{
				cCom.MsgBoxInfo("工程が選択されていません。",null);
				return;
			}
			using(frmMilestone frm = new frmMilestone(g_nphase, cCom))
			{
				if(frm.ShowDialog() == DialogResult.OK)
				{
					// Only when the dialog returns OK is TMILESTONE saved, through the adapter
					// alone and not in a DbUpdate transaction.
					cCom.DaUpdate(p_daMilestone, "TMILESTONE");
				}
			}
		}
		/// <summary>
		/// 成果物指定ボタン押下処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOutput_Click(object sender, System.EventArgs e)
		{
			if(cm.Position<0)
			{
				cCom.MsgBoxInfo("工程が選択されていません。",null);
				return;
			}
			using(frmPhaseOP frm = new frmPhaseOP(cCom, g_nphase))
			{
				if(frm.ShowDialog() == DialogResult.OK)
				{
					// As with milestones, TOUTPUT is saved only on OK and outside a transaction.
					cCom.DaUpdate(p_daOutput, "TOUTPUT");
				}
			}
		}
		/// <summary>
		/// 開始日のコピーボタン押下処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDateCopy_Click(object sender, System.EventArgs e)
		{
			// Copies the end date into the start date; the resulting ValueChanged updates lblDays.
			dtpDateS.Value = dtpDateE.Value;
		}
		/// <summary>
		/// 所要日数表示処理
		/// </summary>
		private void printDays()
		{
			// Shows cCom.termDays for the date parts of the two pickers as "約N日間".
			lblDays.Text = "約"+cCom.termDays(dtpDateS.Value.Date, dtpDateE.Value.Date).ToString()+"日間";
		}
		/// <summary>
		/// 開始日が変更された場合の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtpDateS_ValueChanged(object sender, System.EventArgs e)
		{
			printDays();
		}
		/// <summary>
		/// 終了日が変更された場合の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtpDateE_ValueChanged(object sender, System.EventArgs e)
		{
			printDays();
		}
		/// <summary>
		/// Ｏｋボタン押下処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// キャンセルボタン押下処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
			Close();
		}
		/// <summary>
		/// 工程選択時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbPhase_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reacts only to changes made by the user, not to those made by getDRV.
			if(!bSeting)
			{
				try
				{
					if(cmbPhase.SelectedIndex>=0)
					{
						txtPhase.Text = cmbPhase.Text;
						// Indexing dvMPhase by SelectedIndex works because the combo's DataSource
						// is that same view, so their positions match.
						numRatio.Value = CommCls.ToDecimal(
							dvMPhase[cmbPhase.SelectedIndex]["NRATIO"]);
						// Any exception here is swallowed; for example, a master ratio outside
						// numRatio's Minimum and Maximum throws in the Value setter, leaving the
						// name already changed and the flag unchanged.
						ckRatio.Checked = CommCls.CtoB(
							dvMPhase[cmbPhase.SelectedIndex]["CRATIO"]);
					}
				}
				catch(Exception)
				{
				}
			}
		}
		/// <summary>
		/// データベース更新
		/// </summary>
		/// <param name="mode"></param>
		private void DbUpdate(int mode)
		{
			try
			{
				// Uses the shared connection, opened only for the length of this call.
				cCom.connObj.Open();
				SqlTransaction trn = cCom.connObj.BeginTransaction();
				try
				{
					// The int mode is cast back to Mode; a value matching no case commits an empty
					// transaction.
					switch((Mode)mode)
					{
						case Mode.ctInsert:
							cCom.DaUpdateTrn(p_daPhase, "TPHASE", trn);
							cCom.DaUpdateTrn(p_daMilestone, "TMILESTONE", trn);
							break;
						case Mode.ctUpdate:
							cCom.DaUpdateTrn(p_daPhase, "TPHASE", trn);
							break;
						case Mode.ctDelete:
							cCom.DaUpdateTrn(p_daOutput, "TOUTPUT", trn);
							cCom.DaUpdateTrn(p_daMilestone, "TMILESTONE", trn);
							cCom.DaUpdateTrn(p_daPhase, "TPHASE", trn);
							break;
					}
					trn.Commit();
				}
				catch(SqlException e1)
				{
					// A database error and any other error both roll back all tables of the mode
					// together.
					trn.Rollback();
					cCom.MsgBoxDbErr("ＤＢの更新に失敗しました。", null, e1);
				}
				catch(Exception e2)
				{
					trn.Rollback();
					cCom.MsgBoxSysErr("ＤＢの更新中にエラーが発生しました。", null, e2);
				}
			}
			catch(Exception e)
			{
				cCom.MsgBoxSysErr("ＤＢの接続に失敗しました。", null, e);
			}
			finally
			{
				// The finally block closes the connection in every path, including a failed Open.
				if(cCom.connObj.State!=System.Data.ConnectionState.Closed)
				{
					cCom.connObj.Close();
				}
			}
		
		}
		/// <summary>
		/// 終了される時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmPhase_Closed(object sender, System.EventArgs e)
		{
			// The dates go only into TPROJHST in the dataset; nothing here sends them to the
			// database.
			svHstDates();
			// Set after closing, so the result is OK even when btnCancel_Click set Cancel.
			DialogResult=DialogResult.OK;
		}
		/// <summary>
		/// 終了される時のバリデーション
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmPhase_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{

			// The test is strictly greater than 100, so a total of exactly 100.0 lets the form
			// close.
			if(calcRatioAll()>100)
			{
				cCom.MsgBoxErr("工程比率計が100%を超えています。", null);
				e.Cancel=true;
			}
		}
		/// <summary>
		/// 工程別見積り集計リンク
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void llblPhaseEst_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the phase estimate summary as a modal dialog that shares cCom.
			using(frmPhaseEst frm = new frmPhaseEst(cCom))
			{
				frm.ShowDialog();
			}
		}
		/// <summary>
		/// TPHASE更新用DA
		/// </summary>
		public SqlDataAdapter daPhase
		{
			// Write-only; DbUpdate needs this adapter for every mode.
			set{p_daPhase = value;}
		}
		/// <summary>
		/// TMILESTONE更新用DA
		/// </summary>
		public SqlDataAdapter daMilestone
		{
			// Used by insert, delete and the milestone dialog.
			set{p_daMilestone = value;}
		}
		/// <summary>
		/// TOUTPUT更新用DA
		/// </summary>
		public SqlDataAdapter daOutput
		{
			// Used by delete and the output dialog.
			set{p_daOutput = value;}
		}
	}
}
