/*
 * Turns the TCHARGE rows of the current project and function into a phase-by-member grid of hours,
 * lets the user edit it, and writes the changes back into cCom.dsEst on OK. Load builds a
 * temporary HOUR table with one row per TPHASE row and one column H0..Hn per TMEMBER row. Index i
 * ties column Hi to dvMemb[i], so dvMemb must keep the same rows and order between Load and OK.
 * Only the in-memory DataSet changes here; nothing is written to the database.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace SeldeVel
{
	/// <summary>
	/// frmCharge : 機能の工数見積り(工程×メンバの工数)を編集する画面です。保存は呼出し側が行います。
	/// </summary>
	public class frmCharge : estForm
	{
		private System.Windows.Forms.DataGrid dgHour;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Data.DataView dvHour;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary> 必要なデザイナ変数です。 </summary>
		private System.ComponentModel.Container components = null;
		private CommCls cCom;
		/// <summary>
		/// Project members in NSORT,CUSERID order; position i is grid column Hi.
		/// </summary>
		private DataView dvMemb;
		/// <summary>
		/// Charges of the current function sorted by NPHASE,CUSERID, the key that Find searches on.
		/// </summary>
		private DataView dvCharge;

		public frmCharge(CommCls ccom)
		{
			InitializeComponent();
			cCom = ccom;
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
			this.dgHour = new System.Windows.Forms.DataGrid();
			this.dvHour = new System.Data.DataView();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvHour)).BeginInit();
			this.SuspendLayout();
			// 
			// dgHour
			// 
			this.dgHour.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.dgHour.CaptionText = "工程別メンバ工数(H)";
			this.dgHour.DataMember = "";
			this.dgHour.Location = new System.Drawing.Point(4, 4);
			this.dgHour.Name = "dgHour";
			this.dgHour.Size = new System.Drawing.Size(464, 228);
			this.dgHour.TabIndex = 0;
			this.dgHour.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {this.dataGridTableStyle1});
			// 
			// dvHour
			// 
			this.dvHour.AllowDelete = false;
			this.dvHour.AllowNew = false;
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.dgHour;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumn1});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "HOUR";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "工程名称";
			this.dataGridTextBoxColumn1.MappingName = "CPHASE";
			this.dataGridTextBoxColumn1.ReadOnly = true;
			this.dataGridTextBoxColumn1.Width = 120;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.Location = new System.Drawing.Point(312, 238);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(392, 238);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "キャンセル";
			// 
			// frmCharge
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(472, 268);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.dgHour);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "frmCharge";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "工数見積り編集";
			this.Load += new System.EventHandler(this.frmCharge_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvHour)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 工程を行、メンバを列とした工数表を作る
		/// </summary>
		private void frmCharge_Load(object sender, System.EventArgs e)
		{
			int i;
			// projID goes into a quoted filter literal, while funcID below is appended unquoted,
			// so it must be numeric text.
			string fs = "CPROJID = '"+cCom.projID+"'";
			DataTable dt = new DataTable("HOUR");
			dvMemb = new DataView(cCom.dsEst.Tables["TMEMBER"], fs, "NSORT,CUSERID", DataViewRowState.CurrentRows);
			// Find uses the Sort columns, so every key array passed to it must list the phase
			// first and the user id second.
			dvCharge = new DataView(cCom.dsEst.Tables["TCHARGE"], fs+" and NFUNCID = "+cCom.funcID,
				"NPHASE,CUSERID", DataViewRowState.CurrentRows);
			dt.Columns.Add("NPHASE", typeof(int));
			dt.Columns.Add("CPHASE", typeof(string));
			for(i=0; i<dvMemb.Count; i++)
			{
				dt.Columns.Add("H"+i.ToString(), typeof(int));
				dgNumColumn c = new dgNumColumn(0, 99999);
				c.HeaderText = dvMemb[i]["CUSERNAME"].ToString();
				c.MappingName = "H"+i.ToString();
				c.Width = 72;
				dataGridTableStyle1.GridColumnStyles.Add(c);
			}
			// Grid rows follow start date, end date and then phase number.
			foreach(DataRowView p in new DataView(cCom.dsEst.Tables["TPHASE"], fs, "DDATES,DDATEE,NPHASE", DataViewRowState.CurrentRows))
			{
				DataRow r = dt.NewRow();
				r["NPHASE"] = p["NPHASE"];
				r["CPHASE"] = p["CPHASE"];
				for(i=0; i<dvMemb.Count; i++)
				{
					int k = dvCharge.Find(new object[] {p["NPHASE"], dvMemb[i]["CUSERID"]});
					// A member with no TCHARGE row for a phase shows 0 in that cell.
					r["H"+i.ToString()] = k<0 ? 0 : CommCls.ToInt(dvCharge[k]["NHOUR"]);
				}
				dt.Rows.Add(r);
			}
			dvHour.Table = dt;
			dgHour.DataSource = dvHour;
			cCom.setGridView(dgHour);
			cCom.addFrmTitle(this, true);
		}
		/// <summary>
		/// 工数表をTCHARGEに反映する(0時間の行は削除)
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Commits the cell still being edited so a value typed without leaving the cell is
			// included. This relies on the grid having a current cell.
			dgHour.EndEdit(dgHour.TableStyles[0].GridColumnStyles[dgHour.CurrentCell.ColumnNumber], dgHour.CurrentRowIndex, false);
			BindingContext[dvHour].EndCurrentEdit();
			foreach(DataRow r in dvHour.Table.Rows)
			{
				for(int i=0; i<dvMemb.Count; i++)
				{
					int h = CommCls.ToInt(r["H"+i.ToString()]);
					int k = dvCharge.Find(new object[] {r["NPHASE"], dvMemb[i]["CUSERID"]});
					// Each cell is judged against its existing charge. For example, 8 changed to 0
					// deletes the row, 8 changed to 6 updates it, and an empty cell changed to 4
					// adds a row. A missing charge with 0 hours is left alone.
					if(k>=0 && h==0)
					{
						dvCharge[k].Delete();
					}
					else if(k>=0 && h!=CommCls.ToInt(dvCharge[k]["NHOUR"]))
					{
						dvCharge[k].Row["NHOUR"] = h;
					}
					else if(k<0 && h>0)
					{
						// The new charge also copies CUSERNAME and NSORT from the member row.
						DataRow c = dvCharge.Table.NewRow();
						c["CPROJID"] = cCom.projID;
						c["NFUNCID"] = CommCls.ToInt(cCom.funcID);
						c["NPHASE"] = r["NPHASE"];
						c["CUSERID"] = dvMemb[i]["CUSERID"];
						c["CUSERNAME"] = dvMemb[i]["CUSERNAME"];
						c["NSORT"] = dvMemb[i]["NSORT"];
						c["NHOUR"] = h;
						dvCharge.Table.Rows.Add(c);
					}
				}
			}
			// Cancel leaves TCHARGE untouched, because all edits go into the temporary HOUR table
			// until this handler runs.
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
