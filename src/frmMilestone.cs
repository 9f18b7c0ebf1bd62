/*
 * Edits the milestone rows of table TMILESTONE for the current project and one phase, shown in a
 * grid through a DataView filtered by project id and phase and sorted by NADD. Add and Delete
 * change the shared dataset in cCom directly; nothing is written to a database here. OK pushes any
 * pending cell edit into its row and closes with DialogResult.OK. Any other close rejects the
 * added, modified and deleted rows of the view in Closed, so changes survive only through OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace SeldeVel
{
	/// <summary>
	/// frmMilestone : 工程のマイルストーン(完了基準)を編集する画面です。保存は呼出し側が行います。
	/// </summary>
	public class frmMilestone : estForm
	{
		private System.Windows.Forms.DataGrid dgMS;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private SeldeVel.dgNumColumn dgNumColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private SeldeVel.dgNumColumn dgNumColumn2;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Data.DataView dvMS;
		/// <summary> 必要なデザイナ変数です。 </summary>
		private System.ComponentModel.Container components = null;
		private CommCls cCom;
		/// <summary>
		/// Phase number given by the caller; used in the row filter and stamped on every new row.
		/// </summary>
		private int g_nphase;

		public frmMilestone(int nphase, CommCls ccom)
		{
			InitializeComponent();
			cCom = ccom;
			g_nphase = nphase;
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
			this.dgMS = new System.Windows.Forms.DataGrid();
			this.dvMS = new System.Data.DataView();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dgNumColumn1 = new SeldeVel.dgNumColumn(0, 999);
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgNumColumn2 = new SeldeVel.dgNumColumn(0, 100);
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgMS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvMS)).BeginInit();
			this.SuspendLayout();
			// 
			// dgMS
			// 
			this.dgMS.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.dgMS.CaptionText = "マイルストーン一覧";
			this.dgMS.DataMember = "";
			this.dgMS.Location = new System.Drawing.Point(4, 4);
			this.dgMS.Name = "dgMS";
			this.dgMS.Size = new System.Drawing.Size(424, 208);
			this.dgMS.TabIndex = 0;
			this.dgMS.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {this.dataGridTableStyle1});
			// 
			// dvMS
			// 
			this.dvMS.AllowNew = false;
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.dgMS;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dgNumColumn1,
																												  this.dataGridTextBoxColumn1,
																												  this.dgNumColumn2});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "TMILESTONE";
			// 
			// dgNumColumn1
			// 
			this.dgNumColumn1.HeaderText = "順序";
			this.dgNumColumn1.MappingName = "NADD";
			this.dgNumColumn1.Width = 48;
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "マイルストーン";
			this.dataGridTextBoxColumn1.MappingName = "CMS";
			this.dataGridTextBoxColumn1.Width = 260;
			// 
			// dgNumColumn2
			// 
			this.dgNumColumn2.HeaderText = "進捗率(%)";
			this.dgNumColumn2.MappingName = "NPROGRESS";
			this.dgNumColumn2.Width = 64;
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnAdd.Location = new System.Drawing.Point(4, 218);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "追加";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnDelete.Location = new System.Drawing.Point(84, 218);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "削除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.Location = new System.Drawing.Point(272, 218);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(352, 218);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "キャンセル";
			// 
			// frmMilestone
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(432, 248);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.dgMS);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(360, 200);
			this.Name = "frmMilestone";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "マイルストーン設定";
			this.Closed += new System.EventHandler(this.frmMilestone_Closed);
			this.Load += new System.EventHandler(this.frmMilestone_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgMS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvMS)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmMilestone_Load(object sender, System.EventArgs e)
		{
			cCom.setGridView(dgMS);
			dvMS.Table = cCom.dsEst.Tables["TMILESTONE"];
			// Project id is compared as quoted text and the phase as a number; with g_nphase 2 the
			// filter ends in "NPHASE = 2".
			dvMS.RowFilter = "CPROJID = '"+cCom.projID+"' and NPHASE = "+g_nphase.ToString();
			dvMS.Sort = "NADD";
			dgMS.DataSource = dvMS;
			cCom.addFrmTitle(this, false);
		}
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// dvMS.AllowNew is false, so this button is the only way rows are added.
			int nadd = cCom.getNextNo(dvMS, "NADD");
			DataRow r = dvMS.Table.NewRow();
			// CPROJID and NPHASE must match the row filter, or the new row would not appear in the
			// view.
			r["CPROJID"] = cCom.projID;
			r["NPHASE"] = g_nphase;
			r["NADD"] = nadd;
			r["CMS"] = "";
			r["NPROGRESS"] = 0;
			dvMS.Table.Rows.Add(r);
			// The index is looked up by NADD after the add because the NADD sort decides where the
			// row lands.
			BindingContext[dvMS].Position = cCom.findDVIndex(dvMS, "NADD", nadd);
		}
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			CurrencyManager cm = (CurrencyManager)BindingContext[dvMS];
			// Position is -1 when the view is empty, and then nothing is deleted.
			if(cm.Position >= 0)
			{
				// Unbound meanwhile: under Mono the grid would keep a current row past the end.
				dgMS.DataSource = null;
				dvMS[cm.Position].Delete();
				cCom.rebindGrid(dgMS, dvMS, cm);
			}
		}
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Commits an edit still open in the current grid cell before the binding edit is
			// ended, so the last typed value is kept.
			dgMS.EndEdit(dgMS.TableStyles[0].GridColumnStyles[dgMS.CurrentCell.ColumnNumber], dgMS.CurrentRowIndex, false);
			BindingContext[dvMS].EndCurrentEdit();
			DialogResult = DialogResult.OK;
			Close();
		}
		/// <summary>
		/// OK以外で閉じた場合、この画面での変更を取り消す
		/// </summary>
		private void frmMilestone_Closed(object sender, System.EventArgs e)
		{
			if(DialogResult != DialogResult.OK)
			{
				// Includes deleted rows so they can be restored along with added and modified
				// ones.
				dvMS.RowStateFilter = DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted;
				// Runs backwards because rejecting an added row removes it from the view and
				// shifts the later indices.
				for(int i = dvMS.Count - 1; i >= 0; i--)
				{
					dvMS[i].Row.RejectChanges();
				}
			}
		}
	}
}
