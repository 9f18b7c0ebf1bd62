/*
 * Shows and edits application options held on cCom: a creation date and a maximum count, each
 * switched on by a checkbox, the grid style from the GridConf rows of dsXml, function-group
 * summing, a COCOMO II flag, a web page URL and the share-base flag. Load copies cCom values into
 * the controls, ck_CheckedChanged keeps each dependent control enabled only while its checkbox is
 * ticked, and OK writes the values back and calls svOptInfo. If saving fails, an error is shown
 * and the form stays open.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SeldeVel
{
	/// <summary>
	/// frmOption : オプション設定画面
	/// </summary>
	public class frmOption : estForm
	{
		private System.Windows.Forms.CheckBox ckDmake;
		private System.Windows.Forms.DateTimePicker dtpDmake;
		private System.Windows.Forms.CheckBox ckNumMax;
		private System.Windows.Forms.NumericUpDown numMax;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbGrid;
		private System.Windows.Forms.CheckBox ckFuncSum;
		private System.Windows.Forms.CheckBox ckCcmSumLoc;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtUrl;
		private System.Windows.Forms.CheckBox ckHsb;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		private CommCls cCom;

		public frmOption(CommCls ccom)
		{
			InitializeComponent();
			cCom = ccom;
		}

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
		private void InitializeComponent()
		{
			this.ckDmake = new System.Windows.Forms.CheckBox();
			this.dtpDmake = new System.Windows.Forms.DateTimePicker();
			this.ckNumMax = new System.Windows.Forms.CheckBox();
			this.numMax = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbGrid = new System.Windows.Forms.ComboBox();
			this.ckFuncSum = new System.Windows.Forms.CheckBox();
			this.ckCcmSumLoc = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtUrl = new System.Windows.Forms.TextBox();
			this.ckHsb = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numMax)).BeginInit();
			this.SuspendLayout();
			// 
			// ckDmake
			// 
			this.ckDmake.Location = new System.Drawing.Point(8, 8);
			this.ckDmake.Name = "ckDmake";
			this.ckDmake.Size = new System.Drawing.Size(130, 20);
			this.ckDmake.TabIndex = 0;
			this.ckDmake.Text = "作成日を指定：";
			this.ckDmake.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
			// 
			// dtpDmake
			// 
			this.dtpDmake.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDmake.Location = new System.Drawing.Point(140, 8);
			this.dtpDmake.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dtpDmake.Name = "dtpDmake";
			this.dtpDmake.Size = new System.Drawing.Size(120, 19);
			this.dtpDmake.TabIndex = 1;
			// 
			// ckNumMax
			// 
			this.ckNumMax.Location = new System.Drawing.Point(8, 34);
			this.ckNumMax.Name = "ckNumMax";
			this.ckNumMax.Size = new System.Drawing.Size(130, 20);
			this.ckNumMax.TabIndex = 2;
			this.ckNumMax.Text = "最大数を指定：";
			this.ckNumMax.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
			// 
			// numMax
			// 
			this.numMax.Location = new System.Drawing.Point(140, 34);
			this.numMax.Maximum = new System.Decimal(new int[] {9999, 0, 0, 0});
			this.numMax.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numMax.Name = "numMax";
			this.numMax.Size = new System.Drawing.Size(70, 19);
			this.numMax.TabIndex = 3;
			this.numMax.Value = new System.Decimal(new int[] {1, 0, 0, 0});
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 62);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "一覧の表示スタイル：";
			// 
			// cmbGrid
			// 
			this.cmbGrid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGrid.Location = new System.Drawing.Point(140, 60);
			this.cmbGrid.Name = "cmbGrid";
			this.cmbGrid.Size = new System.Drawing.Size(200, 20);
			this.cmbGrid.TabIndex = 5;
			// 
			// ckFuncSum
			// 
			this.ckFuncSum.Location = new System.Drawing.Point(8, 88);
			this.ckFuncSum.Name = "ckFuncSum";
			this.ckFuncSum.Size = new System.Drawing.Size(330, 20);
			this.ckFuncSum.TabIndex = 6;
			this.ckFuncSum.Text = "機能グループは配下の機能を集計する";
			this.ckFuncSum.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
			// 
			// ckCcmSumLoc
			// 
			this.ckCcmSumLoc.Location = new System.Drawing.Point(24, 110);
			this.ckCcmSumLoc.Name = "ckCcmSumLoc";
			this.ckCcmSumLoc.Size = new System.Drawing.Size(314, 20);
			this.ckCcmSumLoc.TabIndex = 7;
			this.ckCcmSumLoc.Text = "COCOMOⅡは合計規模から１つの値で算出する";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 140);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(130, 16);
			this.label2.TabIndex = 8;
			this.label2.Text = "WebページのURL：";
			// 
			// txtUrl
			// 
			this.txtUrl.Location = new System.Drawing.Point(8, 158);
			this.txtUrl.Name = "txtUrl";
			this.txtUrl.Size = new System.Drawing.Size(420, 19);
			this.txtUrl.TabIndex = 9;
			// 
			// ckHsb
			// 
			this.ckHsb.Location = new System.Drawing.Point(8, 184);
			this.ckHsb.Name = "ckHsb";
			this.ckHsb.Size = new System.Drawing.Size(330, 20);
			this.ckHsb.TabIndex = 10;
			this.ckHsb.Text = "シェアベースで表記する";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(262, 212);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(350, 212);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "キャンセル";
			// 
			// frmOption
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(436, 242);
			this.Controls.Add(this.ckDmake);
			this.Controls.Add(this.dtpDmake);
			this.Controls.Add(this.ckNumMax);
			this.Controls.Add(this.numMax);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbGrid);
			this.Controls.Add(this.ckFuncSum);
			this.Controls.Add(this.ckCcmSumLoc);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtUrl);
			this.Controls.Add(this.ckHsb);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOption";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "オプション";
			this.Load += new System.EventHandler(this.frmOption_Load);
			((System.ComponentModel.ISupportInitialize)(this.numMax)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmOption_Load(object sender, System.EventArgs e)
		{
			dtpDmake.Value = cCom.dmake;
			ckDmake.Checked = cCom.b_dmake;
			// numMax accepts only 1 to 9999, so a stored value outside that range makes this
			// assignment throw.
			numMax.Value = cCom.numMax;
			ckNumMax.Checked = cCom.b_numMax;
			cmbGrid.DataSource = new DataView(cCom.dsXml.Tables["GridConf"], "", "NCONFKEY", DataViewRowState.CurrentRows);
			cmbGrid.DisplayMember = "CTITLE";
			cmbGrid.ValueMember = "NCONFKEY";
			// Set after DisplayMember and ValueMember so the item is matched by NCONFKEY.
			cmbGrid.SelectedValue = cCom.gvID;
			ckFuncSum.Checked = cCom.funcSum;
			ckCcmSumLoc.Checked = cCom.ccmSumLoc;
			txtUrl.Text = cCom.url;
			ckHsb.Checked = CommCls.ItoB(cCom.HShareBase);
			// Called directly because assigning Checked its current value raises no
			// CheckedChanged, which would leave the enabled states out of step.
			ck_CheckedChanged(null, null);
		}

		private void ck_CheckedChanged(object sender, System.EventArgs e)
		{
			dtpDmake.Enabled = ckDmake.Checked;
			numMax.Enabled = ckNumMax.Checked;
			ckCcmSumLoc.Enabled = ckFuncSum.Checked;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Only the date part is stored; the time of day is dropped.
			cCom.dmake = dtpDmake.Value.Date;
			cCom.b_dmake = ckDmake.Checked;
			cCom.numMax = (int)numMax.Value;
			cCom.b_numMax = ckNumMax.Checked;
			// SelectedIndex is -1 when GridConf has no rows, and then the grid settings stay as
			// they were.
			if(cmbGrid.SelectedIndex >= 0) {
				cCom.gvRow = (DataRowView)cmbGrid.SelectedItem;
				cCom.gvID = (int)cCom.gvRow["NCONFKEY"];
			}
			cCom.funcSum = ckFuncSum.Checked;
			// Stored as true only when both boxes are ticked; with ckFuncSum off, a ticked but
			// disabled ckCcmSumLoc still saves false.
			cCom.ccmSumLoc = ckFuncSum.Checked && ckCcmSumLoc.Checked;
			cCom.url = txtUrl.Text;
			cCom.HShareBase = CommCls.BtoI(ckHsb.Checked);
			if(!cCom.svOptInfo()) {
				cCom.MsgBoxSysErr("オプションの保存に失敗しました。", null);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
