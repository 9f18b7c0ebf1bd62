/*
 * Edits the TOUTPUT rows of the current project. A read-only grid lists the rows, and the check
 * boxes, name, amount and note fields above it show whichever row is selected. On load the view is
 * filtered to cCom.projID, and a CurrencyManager on the view calls cm_CurrentChanged whenever the
 * selection moves. Add, update and delete write straight into the shared dataset, then refresh the
 * total label from calcOutputTotalPri. Every close, from OK, Cancel or the window itself, goes
 * through CanceConfirm, which can cancel it.
 */
namespace SeldeVel
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	/// <summary>
	/// 作成物の編集
	/// </summary>
	public class frmOutput : estForm
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox ckMake;
		private System.Windows.Forms.CheckBox ckHave;
		private System.Windows.Forms.CheckBox ckDema;
		private System.Windows.Forms.CheckBox ckFmt;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtOutput;
		private System.Windows.Forms.NumericUpDown numPri;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Button btnInsert;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.DataGrid dgOutput;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn7;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Data.DataView dvOutput;
		private System.ComponentModel.IContainer components = null;
		private CommCls cCom;
		/// <summary>
		/// Position manager for dvOutput, created in frmOutput_Load; every button handler reads its
		/// Position and Current, so they assume Load has already run.
		/// </summary>
		private CurrencyManager cm;

		public frmOutput(CommCls ccom)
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
			this.ckMake = new System.Windows.Forms.CheckBox();
			this.ckHave = new System.Windows.Forms.CheckBox();
			this.ckDema = new System.Windows.Forms.CheckBox();
			this.ckFmt = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtOutput = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numPri = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.dgOutput = new System.Windows.Forms.DataGrid();
			this.dvOutput = new System.Data.DataView();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.lblTotal = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPri)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgOutput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvOutput)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.ckMake, this.ckHave, this.ckDema, this.ckFmt, this.label1, this.txtOutput,
				this.label2, this.numPri, this.label3, this.txtNote, this.btnInsert, this.btnUpdate, this.btnDelete});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(560, 106);
			this.panel1.TabIndex = 0;
			// 
			// ckMake
			// 
			this.ckMake.Location = new System.Drawing.Point(52, 4);
			this.ckMake.Name = "ckMake";
			this.ckMake.Size = new System.Drawing.Size(60, 18);
			this.ckMake.TabIndex = 0;
			this.ckMake.Text = "作成";
			// 
			// ckHave
			// 
			this.ckHave.Location = new System.Drawing.Point(116, 4);
			this.ckHave.Name = "ckHave";
			this.ckHave.Size = new System.Drawing.Size(60, 18);
			this.ckHave.TabIndex = 1;
			this.ckHave.Text = "納品";
			// 
			// ckDema
			// 
			this.ckDema.Location = new System.Drawing.Point(180, 4);
			this.ckDema.Name = "ckDema";
			this.ckDema.Size = new System.Drawing.Size(60, 18);
			this.ckDema.TabIndex = 2;
			this.ckDema.Text = "請求";
			// 
			// ckFmt
			// 
			this.ckFmt.Location = new System.Drawing.Point(244, 4);
			this.ckFmt.Name = "ckFmt";
			this.ckFmt.Size = new System.Drawing.Size(90, 18);
			this.ckFmt.TabIndex = 3;
			this.ckFmt.Text = "書式指定";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.Text = "名称：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtOutput
			// 
			this.txtOutput.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtOutput.Location = new System.Drawing.Point(52, 26);
			this.txtOutput.MaxLength = 100;
			this.txtOutput.Name = "txtOutput";
			this.txtOutput.Size = new System.Drawing.Size(410, 19);
			this.txtOutput.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.Text = "金額：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numPri
			// 
			this.numPri.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.numPri.Increment = new System.Decimal(1000);
			this.numPri.Location = new System.Drawing.Point(52, 50);
			this.numPri.Maximum = new System.Decimal(99999999);
			this.numPri.Name = "numPri";
			this.numPri.Size = new System.Drawing.Size(100, 19);
			this.numPri.TabIndex = 5;
			this.numPri.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numPri.ThousandsSeparator = true;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(156, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.Text = "備考：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNote
			// 
			this.txtNote.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtNote.Location = new System.Drawing.Point(204, 50);
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(258, 48);
			this.txtNote.TabIndex = 6;
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(476, 4);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.TabIndex = 7;
			this.btnInsert.Text = "追加";
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(476, 38);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.TabIndex = 8;
			this.btnUpdate.Text = "更新";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(476, 72);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 9;
			this.btnDelete.Text = "削除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// dgOutput
			// 
			this.dgOutput.CaptionVisible = false;
			this.dgOutput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgOutput.Name = "dgOutput";
			this.dgOutput.ReadOnly = true;
			this.dgOutput.TabIndex = 1;
			this.dgOutput.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
				this.dataGridTableStyle1});
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.dgOutput;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
				this.dataGridTextBoxColumn1, this.dataGridTextBoxColumn2, this.dataGridTextBoxColumn3, this.dataGridTextBoxColumn4,
				this.dataGridTextBoxColumn5, this.dataGridTextBoxColumn6, this.dataGridTextBoxColumn7});
			this.dataGridTableStyle1.MappingName = "TOUTPUT";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn1.HeaderText = "作成";
			this.dataGridTextBoxColumn1.MappingName = "CMAKE";
			this.dataGridTextBoxColumn1.Width = 36;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn2.HeaderText = "納品";
			this.dataGridTextBoxColumn2.MappingName = "CHAVE";
			this.dataGridTextBoxColumn2.Width = 36;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn3.HeaderText = "請求";
			this.dataGridTextBoxColumn3.MappingName = "CDEMA";
			this.dataGridTextBoxColumn3.Width = 36;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn4.HeaderText = "書式";
			this.dataGridTextBoxColumn4.MappingName = "CFMT";
			this.dataGridTextBoxColumn4.Width = 36;
			// 
			// dataGridTextBoxColumn5
			// 
			this.dataGridTextBoxColumn5.HeaderText = "名称";
			this.dataGridTextBoxColumn5.MappingName = "COUTPUT";
			this.dataGridTextBoxColumn5.Width = 180;
			// 
			// dataGridTextBoxColumn6
			// 
			this.dataGridTextBoxColumn6.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn6.Format = "#,##0円";
			this.dataGridTextBoxColumn6.HeaderText = "金額";
			this.dataGridTextBoxColumn6.MappingName = "NPRI";
			this.dataGridTextBoxColumn6.NullText = "";
			this.dataGridTextBoxColumn6.Width = 80;
			// 
			// dataGridTextBoxColumn7
			// 
			this.dataGridTextBoxColumn7.HeaderText = "備考";
			this.dataGridTextBoxColumn7.MappingName = "CNOTE";
			this.dataGridTextBoxColumn7.NullText = "";
			this.dataGridTextBoxColumn7.Width = 120;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label4, this.lblTotal, this.btnOK, this.btnCancel});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(560, 36);
			this.panel2.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(4, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.Text = "追加請求：";
			// 
			// lblTotal
			// 
			this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTotal.Location = new System.Drawing.Point(76, 8);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(100, 18);
			this.lblTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
			// frmOutput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(560, 320);
			this.Controls.Add(this.dgOutput);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(568, 240);
			this.Name = "frmOutput";
			this.Text = "作成物編集";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOutput_Closing);
			this.Load += new System.EventHandler(this.frmOutput_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numPri)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgOutput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvOutput)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmOutput_Load(object sender, System.EventArgs e)
		{
			cCom.addFrmTitle(this, false);
			cCom.setGridView(dgOutput);
			dvOutput.Table = cCom.dsEst.Tables["TOUTPUT"];
			dvOutput.RowFilter = "CPROJID = '" + cCom.projID + "'";
			// Rows with CMFLG "1" sort first, then rows are ordered by NOUTPUT; the Find call in
			// btnInsert_Click depends on these two sort keys in this order.
			dvOutput.Sort = "CMFLG DESC, NOUTPUT";
			dgOutput.DataSource = dvOutput;
			cm = (CurrencyManager)this.BindingContext[dvOutput];
			cm.CurrentChanged += new EventHandler(cm_CurrentChanged);
			// Called once by hand so the controls show the first row, because attaching the
			// handler does not raise it for the current position.
			cm_CurrentChanged(null, null);
			lblTotal.Text = cCom.calcOutputTotalPri(cCom.projID).ToString("#,##0");
		}

		// 選択行をコントロールへ
		private void cm_CurrentChanged(object sender, System.EventArgs e)
		{
			// An empty view gives Position -1, and the controls keep their last values.
			if (cm.Position >= 0)
			{
				DataRowView r = (DataRowView)cm.Current;
				ckMake.Checked = CommCls.CtoB(r["CMAKE"]);
				ckHave.Checked = CommCls.CtoB(r["CHAVE"]);
				ckDema.Checked = CommCls.CtoB(r["CDEMA"]);
				ckFmt.Checked = CommCls.CtoB(r["CFMT"]);
				txtOutput.Text = r["COUTPUT"].ToString();
				numPri.Value = getPri(r);
				txtNote.Text = r["CNOTE"].ToString();
				// Rows flagged CMFLG "1" cannot be deleted, so the delete button is disabled while
				// one is selected.
				btnDelete.Enabled = r["CMFLG"].ToString() != "1";
			}
		}

		// 金額(金額の無いマスタの作成物はマスタの固定額と作業費に対する率から)
		private decimal getPri(DataRowView r)
		{
			DataRow[] m = cCom.dsEst.Tables["MOUTPUT"].Select("NOUTPUT = " + r["NOUTPUT"]);
			// The stored NPRI is returned when the row is not flagged "1", when NPRI already has a
			// value, or when no MOUTPUT row matches.
			if (r["CMFLG"].ToString() != "1" || !CommCls.IsNull(r["NPRI"]) || m.Length == 0)
			{
				return CommCls.ToDecimal(r["NPRI"]);
			}
			// Fixed part plus a percentage of calcWorkPri, each switched by its flag: NFIXPRIF 1,
			// NFIXPRI 10000, NRATPRIF 1, NRATPRI 5 and a work price of 200000 give 10000 + 5 ×
			// 200000 / 100 = 20000.
			return CommCls.ToInt(m[0]["NFIXPRIF"]) * CommCls.ToDecimal(m[0]["NFIXPRI"])
				+ CommCls.ToInt(m[0]["NRATPRIF"]) * CommCls.ToDecimal(m[0]["NRATPRI"]) * (decimal)cCom.calcWorkPri(cCom.projID) / 100;
		}

		// コントロールの内容を行へ
		private void setDRV(DataRowView r)
		{
			r["CMAKE"] = CommCls.BtoC(ckMake.Checked);
			r["CHAVE"] = CommCls.BtoC(ckHave.Checked);
			r["CDEMA"] = CommCls.BtoC(ckDema.Checked);
			r["CFMT"] = CommCls.BtoC(ckFmt.Checked);
			r["COUTPUT"] = txtOutput.Text;
			// The shown amount is written to NPRI, so after an update a computed master price
			// becomes a stored value and getPri returns it directly from then on.
			r["NPRI"] = numPri.Value;
			r["CNOTE"] = txtNote.Text;
			// Commits the edit, including a row just created by AddNew, before the total is
			// recalculated from the table.
			r.EndEdit();
			lblTotal.Text = cCom.calcOutputTotalPri(cCom.projID).ToString("#,##0");
		}

		private bool chkParam()
		{
			if (txtOutput.Text.Length == 0)
			{
				cCom.MsgBoxErr("名称が入力されていません。", null);
				return false;
			}
			return true;
		}

		private void btnInsert_Click(object sender, System.EventArgs e)
		{
			if (chkParam())
			{
				int nout = cCom.getNextNo(dvOutput, "NOUTPUT");
				// 行の追加・削除ではグリッドを付け直す(Monoでは空のビューや消えた行に留まり、選択に追従しない)
				dgOutput.DataSource = null;
				DataRowView r = dvOutput.AddNew();
				r["CPROJID"] = cCom.projID;
				// New rows are always "0", so they can be deleted and they sort after the flagged
				// rows.
				r["CMFLG"] = "0";
				r["NOUTPUT"] = nout;
				setDRV(r);
				// Selects the new row by matching the view's sort keys, CMFLG and NOUTPUT, before
				// the grid is bound again.
				cm.Position = dvOutput.Find(new object[] {"0", nout});
				cCom.rebindGrid(dgOutput, dvOutput, cm);
			}
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			if (cm.Position < 0)
			{
				cCom.MsgBoxInfo("作成物が選択されていません。", null);
			}
			else if (chkParam())
			{
				setDRV((DataRowView)cm.Current);
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// With no row selected the click does nothing.
			if (cm.Position >= 0)
			{
				((DataRowView)cm.Current).Delete();
				cCom.rebindGrid(dgOutput, dvOutput, cm);
				lblTotal.Text = cCom.calcOutputTotalPri(cCom.projID).ToString("#,##0");
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Close raises frmOutput_Closing, so CanceConfirm still decides whether the form
			// closes.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void frmOutput_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = cCom.CanceConfirm(this);
		}
	}
}
