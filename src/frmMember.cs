/*
 * Edits the current project's member rows in the shared TMEMBER table through a read-only grid and
 * a panel of input controls. Choosing a group filters the user list, and choosing a user fills the
 * job type and cost defaults from that user's VUSER row. Selecting a grid row copies the row's
 * stored values back into the controls through the currency manager. Insert and update both run
 * chkParam and then setDRV, which writes the controls into the row, reselects it and recomputes
 * the cost total. Load must run first, because it binds every view and creates cm.
 */
namespace SeldeVel
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	/// <summary>
	/// 作業メンバの編集
	/// </summary>
	public class frmMember : estForm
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
		private System.Windows.Forms.ComboBox cmbGrp;
		private System.Windows.Forms.ComboBox cmbUser;
		private System.Windows.Forms.ComboBox cmbJob;
		private System.Windows.Forms.NumericUpDown numFixCost;
		private System.Windows.Forms.NumericUpDown numHourCost;
		private System.Windows.Forms.NumericUpDown numOccu;
		private System.Windows.Forms.NumericUpDown numIndirect;
		private System.Windows.Forms.Button btnInsert;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.DataGrid dgMemb;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblCost;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Data.DataView dvMemb;
		private System.Data.DataView dvGrp;
		private System.Data.DataView dvUser;
		private System.Data.DataView dvJob;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Shared helper that holds the dataset and the current project ID; every read, lookup and
		/// message on this form goes through it.
		/// </summary>
		private CommCls cCom;
		/// <summary>
		/// Currency manager over dvMemb, set in Load; its Position is the selected grid row, and -1
		/// means there is none.
		/// </summary>
		private CurrencyManager cm;

		public frmMember(CommCls ccom)
		{
			InitializeComponent();

			cCom = ccom;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbGrp = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbUser = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbJob = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.numFixCost = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.numHourCost = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.numOccu = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.numIndirect = new System.Windows.Forms.NumericUpDown();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.dgMemb = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.lblCost = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.dvMemb = new System.Data.DataView();
			this.dvGrp = new System.Data.DataView();
			this.dvUser = new System.Data.DataView();
			this.dvJob = new System.Data.DataView();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFixCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHourCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOccu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numIndirect)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgMemb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvMemb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvGrp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvJob)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1, this.cmbGrp, this.label2, this.cmbUser, this.label3, this.cmbJob,
				this.label4, this.numFixCost, this.label5, this.numHourCost, this.label6, this.numOccu,
				this.label7, this.numIndirect, this.btnInsert, this.btnUpdate, this.btnDelete});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(560, 104);
			this.panel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.Text = "グループ：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbGrp
			// 
			this.cmbGrp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGrp.Location = new System.Drawing.Point(76, 4);
			this.cmbGrp.Name = "cmbGrp";
			this.cmbGrp.Size = new System.Drawing.Size(190, 20);
			this.cmbGrp.TabIndex = 0;
			this.cmbGrp.SelectedIndexChanged += new System.EventHandler(this.cmbGrp_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(270, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 16);
			this.label2.Text = "メンバ：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbUser
			// 
			this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUser.Location = new System.Drawing.Point(330, 4);
			this.cmbUser.Name = "cmbUser";
			this.cmbUser.Size = new System.Drawing.Size(130, 20);
			this.cmbUser.TabIndex = 1;
			this.cmbUser.SelectedIndexChanged += new System.EventHandler(this.cmbUser_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(4, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.Text = "職種：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbJob
			// 
			this.cmbJob.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbJob.Location = new System.Drawing.Point(76, 30);
			this.cmbJob.Name = "cmbJob";
			this.cmbJob.Size = new System.Drawing.Size(120, 20);
			this.cmbJob.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(200, 32);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 16);
			this.label4.Text = "固定費：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numFixCost
			// 
			this.numFixCost.Increment = new System.Decimal(1000);
			this.numFixCost.Location = new System.Drawing.Point(260, 30);
			this.numFixCost.Maximum = new System.Decimal(99999999);
			this.numFixCost.Name = "numFixCost";
			this.numFixCost.Size = new System.Drawing.Size(90, 19);
			this.numFixCost.TabIndex = 3;
			this.numFixCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numFixCost.ThousandsSeparator = true;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(350, 32);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.Text = "時間単価：";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numHourCost
			// 
			this.numHourCost.Increment = new System.Decimal(100);
			this.numHourCost.Location = new System.Drawing.Point(422, 30);
			this.numHourCost.Maximum = new System.Decimal(999999);
			this.numHourCost.Name = "numHourCost";
			this.numHourCost.Size = new System.Drawing.Size(70, 19);
			this.numHourCost.TabIndex = 4;
			this.numHourCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numHourCost.ThousandsSeparator = true;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(4, 58);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 16);
			this.label6.Text = "稼働時間：";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numOccu
			// 
			this.numOccu.Location = new System.Drawing.Point(76, 56);
			this.numOccu.Maximum = new System.Decimal(99999);
			this.numOccu.Name = "numOccu";
			this.numOccu.Size = new System.Drawing.Size(70, 19);
			this.numOccu.TabIndex = 5;
			this.numOccu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(150, 58);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(110, 16);
			this.label7.Text = "うち間接時間：";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numIndirect
			// 
			this.numIndirect.Location = new System.Drawing.Point(260, 56);
			this.numIndirect.Maximum = new System.Decimal(99999);
			this.numIndirect.Name = "numIndirect";
			this.numIndirect.Size = new System.Drawing.Size(70, 19);
			this.numIndirect.TabIndex = 6;
			this.numIndirect.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(478, 4);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.TabIndex = 7;
			this.btnInsert.Text = "追加";
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(478, 54);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.TabIndex = 8;
			this.btnUpdate.Text = "更新";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(478, 78);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 9;
			this.btnDelete.Text = "削除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// dgMemb
			// 
			this.dgMemb.CaptionVisible = false;
			this.dgMemb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMemb.Name = "dgMemb";
			this.dgMemb.ReadOnly = true;
			this.dgMemb.TabIndex = 1;
			this.dgMemb.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
				this.dataGridTableStyle1});
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.dgMemb;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
				this.dataGridTextBoxColumn1, this.dataGridTextBoxColumn2, this.dataGridTextBoxColumn3,
				this.dataGridTextBoxColumn4, this.dataGridTextBoxColumn5, this.dataGridTextBoxColumn6});
			this.dataGridTableStyle1.MappingName = "TMEMBER";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.HeaderText = "氏名";
			this.dataGridTextBoxColumn1.MappingName = "CUSERNAME";
			this.dataGridTextBoxColumn1.Width = 120;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.HeaderText = "職種";
			this.dataGridTextBoxColumn2.MappingName = "CJTNAME";
			this.dataGridTextBoxColumn2.Width = 100;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn3.Format = "#,##0円";
			this.dataGridTextBoxColumn3.HeaderText = "固定費";
			this.dataGridTextBoxColumn3.MappingName = "NFIXCOST";
			this.dataGridTextBoxColumn3.Width = 90;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn4.Format = "#,##0円";
			this.dataGridTextBoxColumn4.HeaderText = "時間単価";
			this.dataGridTextBoxColumn4.MappingName = "NHOURCOST";
			this.dataGridTextBoxColumn4.Width = 80;
			// 
			// dataGridTextBoxColumn5
			// 
			this.dataGridTextBoxColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn5.HeaderText = "稼働時間";
			this.dataGridTextBoxColumn5.MappingName = "NOCCU";
			this.dataGridTextBoxColumn5.Width = 70;
			// 
			// dataGridTextBoxColumn6
			// 
			this.dataGridTextBoxColumn6.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn6.HeaderText = "間接時間";
			this.dataGridTextBoxColumn6.MappingName = "NINDIRECT";
			this.dataGridTextBoxColumn6.Width = 70;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label8, this.lblCost, this.btnOK, this.btnCancel});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(560, 36);
			this.panel2.TabIndex = 2;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(4, 10);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 16);
			this.label8.Text = "人件費計：";
			// 
			// lblCost
			// 
			this.lblCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCost.Location = new System.Drawing.Point(76, 8);
			this.lblCost.Name = "lblCost";
			this.lblCost.Size = new System.Drawing.Size(100, 18);
			this.lblCost.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(344, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(120, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "保存して閉じる";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(472, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmMember
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(560, 320);
			this.Controls.Add(this.dgMemb);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(568, 240);
			this.Name = "frmMember";
			this.Text = "作業メンバ編集";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMember_Closing);
			this.Load += new System.EventHandler(this.frmMember_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numFixCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHourCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOccu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numIndirect)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgMemb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvMemb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvGrp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvJob)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmMember_Load(object sender, System.EventArgs e)
		{
			cCom.addFrmTitle(this, false);
			cCom.setGridView(dgMemb);
			cCom.setDivCmb(cmbJob, 17, dvJob);
			dvUser.Table = cCom.dsEst.Tables["VUSER"];
			dvUser.Sort = "NSORT, CUSERID";
			cmbUser.DisplayMember = "CUSERNAME";
			cmbUser.ValueMember = "CUSERID";
			cmbUser.DataSource = dvUser;
			dvGrp.Table = cCom.dsEst.Tables["VGRP"];
			dvGrp.Sort = "NSORT, CGRPID";
			cmbGrp.DisplayMember = "CFULLGRPNAME";
			cmbGrp.ValueMember = "CGRPID";
			cmbGrp.DataSource = dvGrp;
			dvMemb.Table = cCom.dsEst.Tables["TMEMBER"];
			// Only the current project's rows are visible, so findDVIndex and the duplicate check
			// see this project's members only.
			dvMemb.RowFilter = "CPROJID = '" + cCom.projID + "'";
			dvMemb.Sort = "NSORT, CUSERID";
			dgMemb.DataSource = dvMemb;
			// The handler is also called directly so the controls show the initially current row
			// without waiting for a selection change.
			cm = (CurrencyManager)this.BindingContext[dvMemb];
			cm.CurrentChanged += new EventHandler(cm_CurrentChanged);
			cm_CurrentChanged(null, null);
			lblCost.Text = cCom.calcCost().ToString("#,##0");
		}

		// グループのメンバに絞る
		private void cmbGrp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// After the user list is filtered, the first user, or none for an empty group, is
			// selected and its defaults are pushed explicitly, so they refresh even when the index
			// number stays the same.
			dvUser.RowFilter = "CGRPID = '" + CommCls.ToStr(cmbGrp.SelectedValue) + "'";
			cmbUser.SelectedIndex = (dvUser.Count > 0) ? 0 : -1;
			cmbUser_SelectedIndexChanged(null, null);
		}

		// ユーザの既定値
		private void cmbUser_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With no user selected, the job and cost controls keep their previous values.
			if (cmbUser.SelectedIndex >= 0)
			{
				DataRowView u = (DataRowView)cmbUser.SelectedItem;
				cmbJob.SelectedValue = u["NJOBTYPE"];
				numHourCost.Value = CommCls.ToDecimal(u["NHOURCOST"]);
				numFixCost.Value = CommCls.ToDecimal(u["NFIXCOST"]);
			}
		}

		// 選択行をコントロールへ
		private void cm_CurrentChanged(object sender, System.EventArgs e)
		{
			if (cm.Position >= 0)
			{
				DataRowView r = (DataRowView)cm.Current;
				// The group is looked up from the user's VUSER row. Setting it refilters the users
				// and loads that user's defaults, and the lines below then overwrite those
				// defaults with the row's stored values, so this order matters.
				cmbGrp.SelectedValue = cCom.rdOneClm("VUSER", "CGRPID", "CUSERID = '" + r["CUSERID"] + "'");
				cmbUser.SelectedValue = r["CUSERID"];
				cmbJob.SelectedValue = r["NJOBTYPE"];
				numFixCost.Value = CommCls.ToDecimal(r["NFIXCOST"]);
				numHourCost.Value = CommCls.ToDecimal(r["NHOURCOST"]);
				numOccu.Value = CommCls.ToDecimal(r["NOCCU"]);
				numIndirect.Value = CommCls.ToDecimal(r["NINDIRECT"]);
			}
		}

		// 入力チェック(r:更新する行、追加ならnull)
		private bool chkParam(DataRowView r)
		{
			if (cmbUser.SelectedIndex < 0)
			{
				cCom.MsgBoxErr("メンバが選択されていません。", null);
				return false;
			}
			// A result of dvMemb.Count or more means the user is not listed. A match counts as a
			// duplicate unless it is the row being updated: keeping a member's own user passes,
			// but switching to a user already listed fails.
			int i = cCom.findDVIndex(dvMemb, "CUSERID", cmbUser.SelectedValue);
			if (i < dvMemb.Count && (r == null || dvMemb[i].Row != r.Row))
			{
				cCom.MsgBoxErr("既にメンバに登録されています。", null);
				return false;
			}
			return true;
		}

		// コントロールの内容を行へ
		private void setDRV(DataRowView r)
		{
			// Name and NSORT are copied from the user row, so the grid shows the name and dvMemb
			// sorts in the same order as the user list.
			DataRowView u = (DataRowView)cmbUser.SelectedItem;
			r["CUSERID"] = u["CUSERID"];
			r["CUSERNAME"] = u["CUSERNAME"];
			r["NSORT"] = u["NSORT"];
			r["NJOBTYPE"] = cmbJob.SelectedValue;
			r["CJTNAME"] = cmbJob.Text;
			r["NFIXCOST"] = numFixCost.Value;
			r["NHOURCOST"] = numHourCost.Value;
			r["NOCCU"] = numOccu.Value;
			r["NINDIRECT"] = numIndirect.Value;
			// EndEdit commits the row, including one created by AddNew. The row is then found
			// again by user ID, because sorting may have moved it.
			r.EndEdit();
			cm.Position = cCom.findDVIndex(dvMemb, "CUSERID", u["CUSERID"]);
			lblCost.Text = cCom.calcCost().ToString("#,##0");
		}

		private void btnInsert_Click(object sender, System.EventArgs e)
		{
			if (chkParam(null))
			{
				// 行の追加・削除ではグリッドを付け直す(Monoでは空のビューや消えた行に留まり、選択に追従しない)
				dgMemb.DataSource = null;
				// CPROJID is set before setDRV so the committed row passes dvMemb's project filter
				// and can be found again.
				DataRowView r = dvMemb.AddNew();
				r["CPROJID"] = cCom.projID;
				setDRV(r);
				cCom.rebindGrid(dgMemb, dvMemb, cm);
			}
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			if (cm.Position < 0)
			{
				cCom.MsgBoxInfo("メンバが選択されていません。", null);
			}
			else if (chkParam((DataRowView)cm.Current))
			{
				setDRV((DataRowView)cm.Current);
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (cm.Position < 0)
			{
				cCom.MsgBoxInfo("メンバが選択されていません。", null);
			}
			else
			{
				((DataRowView)cm.Current).Delete();
				cCom.rebindGrid(dgMemb, dvMemb, cm);
				lblCost.Text = cCom.calcCost().ToString("#,##0");
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Neither button writes anything itself; both close through frmMember_Closing.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void frmMember_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The form stays open whenever CanceConfirm returns true.
			e.Cancel = cCom.CanceConfirm(this);
		}
	}
}
