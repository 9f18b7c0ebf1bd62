/*
 * Edits the other-item rows of TOTHERITEM for the current project and one kind, chosen by mode:
 * mOtherItem.Price gives the billing title and any other value the expense title. The grid is
 * read-only and all edits go through the top panel. Selecting a row copies it into the controls in
 * cm_CurrentChanged, Insert and Update copy the controls into a row in setDRV, and Delete removes
 * the current row. After each change the total label is recomputed through cCom.calcOtherItem. OK
 * writes the table with cCom.DaUpdate and closes only when that returns true. Every close passes
 * through Closing, where cCom.CanceConfirm may keep the form open.
 */
namespace SeldeVel
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	/// <summary>
	/// その他請求・その他出費の編集
	/// </summary>
	public class frmOther : estForm
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.NumericUpDown numPrice;
		private System.Windows.Forms.NumericUpDown numSort;
		private System.Windows.Forms.TextBox txtMemo;
		private System.Windows.Forms.Button btnInsert;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.DataGrid dgOther;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Data.DataView dvOther;
		private System.ComponentModel.IContainer components = null;
		private CommCls cCom;
		private CurrencyManager cm;
		/// <summary>
		/// Kind of item; stored as text in CKIND and compared with mOtherItem.Price to choose the
		/// total and the title.
		/// </summary>
		private int p_mode;

		public frmOther(CommCls ccom, int mode)
		{
			InitializeComponent();

			cCom = ccom;
			p_mode = mode;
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
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numPrice = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numSort = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.txtMemo = new System.Windows.Forms.TextBox();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.dgOther = new System.Windows.Forms.DataGrid();
			this.dvOther = new System.Data.DataView();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.lblTotal = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPrice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgOther)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvOther)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1, this.txtTitle, this.label2, this.numPrice, this.label3, this.numSort,
				this.label4, this.txtMemo, this.btnInsert, this.btnUpdate, this.btnDelete});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 106);
			this.panel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.Text = "項目：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtTitle
			// 
			this.txtTitle.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtTitle.Location = new System.Drawing.Point(52, 4);
			this.txtTitle.MaxLength = 100;
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(330, 19);
			this.txtTitle.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 30);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.Text = "金額：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numPrice
			// 
			this.numPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.numPrice.Increment = new System.Decimal(1000);
			this.numPrice.Location = new System.Drawing.Point(52, 28);
			this.numPrice.Maximum = new System.Decimal(99999999);
			this.numPrice.Name = "numPrice";
			this.numPrice.Size = new System.Drawing.Size(100, 19);
			this.numPrice.TabIndex = 1;
			this.numPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numPrice.ThousandsSeparator = true;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(166, 30);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.Text = "順序：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numSort
			// 
			this.numSort.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.numSort.Location = new System.Drawing.Point(214, 28);
			this.numSort.Maximum = new System.Decimal(9999);
			this.numSort.Name = "numSort";
			this.numSort.Size = new System.Drawing.Size(60, 19);
			this.numSort.TabIndex = 2;
			this.numSort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(4, 54);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 16);
			this.label4.Text = "メモ：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtMemo
			// 
			this.txtMemo.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtMemo.Location = new System.Drawing.Point(52, 52);
			this.txtMemo.Multiline = true;
			this.txtMemo.Name = "txtMemo";
			this.txtMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMemo.Size = new System.Drawing.Size(330, 46);
			this.txtMemo.TabIndex = 3;
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(396, 4);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.TabIndex = 4;
			this.btnInsert.Text = "追加";
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(396, 38);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.TabIndex = 5;
			this.btnUpdate.Text = "更新";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(396, 72);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "削除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// dgOther
			// 
			this.dgOther.CaptionVisible = false;
			this.dgOther.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgOther.Name = "dgOther";
			this.dgOther.ReadOnly = true;
			this.dgOther.TabIndex = 1;
			this.dgOther.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
				this.dataGridTableStyle1});
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.dgOther;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
				this.dataGridTextBoxColumn1, this.dataGridTextBoxColumn2, this.dataGridTextBoxColumn3, this.dataGridTextBoxColumn4});
			this.dataGridTableStyle1.MappingName = "TOTHERITEM";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn1.HeaderText = "順序";
			this.dataGridTextBoxColumn1.MappingName = "NSORT";
			this.dataGridTextBoxColumn1.NullText = "";
			this.dataGridTextBoxColumn1.Width = 40;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.HeaderText = "項目";
			this.dataGridTextBoxColumn2.MappingName = "CTITLE";
			this.dataGridTextBoxColumn2.Width = 180;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn3.Format = "#,##0円";
			this.dataGridTextBoxColumn3.HeaderText = "金額";
			this.dataGridTextBoxColumn3.MappingName = "NPRICE";
			this.dataGridTextBoxColumn3.NullText = "";
			this.dataGridTextBoxColumn3.Width = 90;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.HeaderText = "メモ";
			this.dataGridTextBoxColumn4.MappingName = "CMEMO";
			this.dataGridTextBoxColumn4.NullText = "";
			this.dataGridTextBoxColumn4.Width = 140;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label5, this.lblTotal, this.btnOK, this.btnCancel});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(480, 36);
			this.panel2.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(4, 10);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 16);
			this.label5.Text = "合計：";
			// 
			// lblTotal
			// 
			this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTotal.Location = new System.Drawing.Point(52, 8);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(100, 18);
			this.lblTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(264, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(120, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "保存して閉じる";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(392, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmOther
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(480, 300);
			this.Controls.Add(this.dgOther);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(488, 240);
			this.Name = "frmOther";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOther_Closing);
			this.Load += new System.EventHandler(this.frmOther_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numPrice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgOther)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvOther)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		// 残っている行の金額の合計
		public double totalPri
		{
			get
			{
				double pri = 0, cost = 0;
				cCom.calcOtherItem(cCom.projID, ref pri, ref cost);
				// calcOtherItem fills both sums, and only the one matching the mode is returned.
				return (p_mode == (int)mOtherItem.Price) ? pri : cost;
			}
		}

		private void frmOther_Load(object sender, System.EventArgs e)
		{
			this.Text = (p_mode == (int)mOtherItem.Price) ? "その他請求編集" : "その他出費編集";
			cCom.addFrmTitle(this, false);
			cCom.setGridView(dgOther);
			dvOther.Table = cCom.dsEst.Tables["TOTHERITEM"];
			// CKIND is text, so the mode number is compared in quotes.
			dvOther.RowFilter = "CPROJID = '" + cCom.projID + "' AND CKIND = '" + p_mode.ToString() + "'";
			// NADD breaks ties between rows that share the same NSORT.
			dvOther.Sort = "NSORT, NADD";
			dgOther.DataSource = dvOther;
			// Taken after DataSource is set so it tracks the same view the grid shows.
			cm = (CurrencyManager)this.BindingContext[dvOther];
			cm.CurrentChanged += new EventHandler(cm_CurrentChanged);
			// Called once by hand so the first row is already shown in the controls when the form
			// opens.
			cm_CurrentChanged(null, null);
			lblTotal.Text = totalPri.ToString("#,##0");
		}

		// 選択行をコントロールへ
		private void cm_CurrentChanged(object sender, System.EventArgs e)
		{
			// With an empty view the position is -1 and the controls keep whatever they held.
			if (cm.Position >= 0)
			{
				DataRowView r = (DataRowView)cm.Current;
				txtTitle.Text = r["CTITLE"].ToString();
				// NumericUpDown throws if the value is outside 0 to 99999999 for the price or 0 to
				// 9999 for the order.
				numPrice.Value = CommCls.ToDecimal(r["NPRICE"]);
				numSort.Value = CommCls.ToDecimal(r["NSORT"]);
				txtMemo.Text = r["CMEMO"].ToString();
			}
		}

		// コントロールの内容を行へ
		private void setDRV(DataRowView r)
		{
			r["CTITLE"] = txtTitle.Text;
			r["NPRICE"] = numPrice.Value;
			r["NSORT"] = numSort.Value;
			r["CMEMO"] = txtMemo.Text;
			// Commits the row so it is counted by the view and included in the total computed
			// next.
			r.EndEdit();
			lblTotal.Text = totalPri.ToString("#,##0");
		}

		private bool chkParam()
		{
			if (txtTitle.Text.Length == 0)
			{
				cCom.MsgBoxErr("項目が入力されていません。", null);
				return false;
			}
			return true;
		}

		private void btnInsert_Click(object sender, System.EventArgs e)
		{
			if (chkParam())
			{
				// Taken before unbinding so the new number follows the rows currently in the view.
				int nadd = cCom.getNextNo(dvOther, "NADD");
				// 行の追加・削除ではグリッドを付け直す(Monoでは空のビューや消えた行に留まり、選択に追従しない)
				dgOther.DataSource = null;
				DataRowView r = dvOther.AddNew();
				// CPROJID and CKIND are set before setDRV commits the row, so it passes the row
				// filter.
				r["CPROJID"] = cCom.projID;
				r["CKIND"] = p_mode.ToString();
				r["NADD"] = nadd;
				setDRV(r);
				// Found again by NADD because the sort by NSORT and NADD decides where the new row
				// lands.
				cm.Position = cCom.findDVIndex(dvOther, "NADD", nadd);
				cCom.rebindGrid(dgOther, dvOther, cm);
			}
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			if (cm.Position < 0)
			{
				cCom.MsgBoxInfo("項目が選択されていません。", null);
			}
			else if (chkParam())
			{
				// Edits the selected row in place; a changed NSORT can move it to a new place in
				// the sort order.
				setDRV((DataRowView)cm.Current);
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (cm.Position < 0)
			{
				cCom.MsgBoxInfo("項目が選択されていません。", null);
			}
			else
			{
				((DataRowView)cm.Current).Delete();
				cCom.rebindGrid(dgOther, dvOther, cm);
				lblTotal.Text = totalPri.ToString("#,##0");
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// On failure the form stays open and the edits are kept.
			if (cCom.DaUpdate(cCom.daOtherItem, "TOTHERITEM"))
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void frmOther_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A true result from CanceConfirm cancels the close, including after OK or Cancel.
			e.Cancel = cCom.CanceConfirm(this);
		}
	}
}
