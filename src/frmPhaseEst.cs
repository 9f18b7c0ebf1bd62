/*
 * Shows one project's estimated hours per phase in a read-only grid, and can copy the list to the
 * clipboard as tab-separated text. On load, the form takes its connection string and project id
 * from the shared CommCls object. It fills a table from the VPHASEEST view, filtered to that
 * project, and writes each phase's share of the total hours into the NRATIO2 column. The copy
 * button reads that same table, so it has rows only after Load has filled it.
 */
#pragma warning disable 1591

namespace SeldeVel
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

	/// <summary>
	///		frmPhaseEst の概要の説明です。
	/// </summary>
	public class frmPhaseEst : estForm  
	{		// 工程別見積工数一覧
		private System.Windows.Forms.DataGrid dgPhaseEst;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCpy;
        private System.Windows.Forms.ToolTip ttPhaseEst;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components;
        private SqlDataAdapter daVPhaseEst;
        private SqlCommand sqlSelectCommand1;
        private SqlConnection sqlConn;
        private CommCls cCom;
        /// <summary>
        /// Filled once in frmPhaseEst_Load and bound to the grid; btnCpy_Click reads its rows,
        /// including the computed NRATIO2.
        /// </summary>
        private DataTable p_dtPhaseEst;

		public frmPhaseEst(CommCls ccom)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
            cCom = ccom;
		}

  
		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}		

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.dgPhaseEst = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.daVPhaseEst = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConn = new System.Data.SqlClient.SqlConnection();
            this.btnCpy = new System.Windows.Forms.Button();
            this.ttPhaseEst = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgPhaseEst)).BeginInit();
            this.SuspendLayout();
            // 
            // dgPhaseEst
            // 
            this.dgPhaseEst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPhaseEst.CaptionText = "工程別見積り工数一覧";
            this.dgPhaseEst.DataMember = "";
            this.dgPhaseEst.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.dgPhaseEst.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgPhaseEst.Location = new System.Drawing.Point(2, 0);
            this.dgPhaseEst.Name = "dgPhaseEst";
            this.dgPhaseEst.ReadOnly = true;
            this.dgPhaseEst.Size = new System.Drawing.Size(332, 260);
            this.dgPhaseEst.TabIndex = 0;
            this.dgPhaseEst.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.DataGrid = this.dgPhaseEst;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn1,
            this.dataGridTextBoxColumn2,
            this.dataGridTextBoxColumn3,
            this.dataGridTextBoxColumn4});
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "";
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
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn2.Format = "#,##0";
            this.dataGridTextBoxColumn2.FormatInfo = null;
            this.dataGridTextBoxColumn2.HeaderText = "見積り工数";
            this.dataGridTextBoxColumn2.MappingName = "NHOUR";
            this.dataGridTextBoxColumn2.ReadOnly = true;
            this.dataGridTextBoxColumn2.Width = 75;
            // 
            // dataGridTextBoxColumn3
            // 
            this.dataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn3.Format = "##0.0";
            this.dataGridTextBoxColumn3.FormatInfo = null;
            this.dataGridTextBoxColumn3.HeaderText = "比率";
            this.dataGridTextBoxColumn3.MappingName = "NRATIO2";
            this.dataGridTextBoxColumn3.ReadOnly = true;
            this.dataGridTextBoxColumn3.Width = 40;
            // 
            // dataGridTextBoxColumn4
            // 
            this.dataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTextBoxColumn4.Format = "##0.0";
            this.dataGridTextBoxColumn4.FormatInfo = null;
            this.dataGridTextBoxColumn4.HeaderText = "予定";
            this.dataGridTextBoxColumn4.MappingName = "NRATIO";
            this.dataGridTextBoxColumn4.NullText = "---.-";
            this.dataGridTextBoxColumn4.ReadOnly = true;
            this.dataGridTextBoxColumn4.Width = 40;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(257, 263);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            // 
            // daVPhaseEst
            // 
            this.daVPhaseEst.SelectCommand = this.sqlSelectCommand1;
            this.daVPhaseEst.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "VPHASEEST", new System.Data.Common.DataColumnMapping[] {
                                                                                                                           new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
                                                                                                                           new System.Data.Common.DataColumnMapping("NPHASE", "NPHASE"),
                                                                                                                           new System.Data.Common.DataColumnMapping("CPHASE", "CPHASE"),
                                                                                                                           new System.Data.Common.DataColumnMapping("NRATIO", "NRATIO"),
                                                                                                                           new System.Data.Common.DataColumnMapping("NHOUR", "NHOUR")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT CPROJID, NPHASE, CPHASE, NRATIO, NHOUR, 0.0 AS NRATIO2 FROM dbo.VPHASEEST";
            this.sqlSelectCommand1.Connection = this.sqlConn;
            // 
            // sqlConn
            // 
            this.sqlConn.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;user id=est;data source=\"dbserver.example\\SQLEXPRE" +
                "SS\";persist security info=False;initial catalog=estdb";
            // 
            // btnCpy
            // 
            this.btnCpy.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnCpy.Location = new System.Drawing.Point(2, 263);
            this.btnCpy.Name = "btnCpy";
            this.btnCpy.TabIndex = 1;
            this.btnCpy.Text = "コピー";
            this.ttPhaseEst.SetToolTip(this.btnCpy, "一覧の内容をクリップボードにコピー");
            this.btnCpy.Click += new System.EventHandler(this.btnCpy_Click);
            // 
            // frmPhaseEst
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(334, 287);
            this.Controls.Add(this.btnCpy);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgPhaseEst);
            this.MinimizeBox = false;
            this.Name = "frmPhaseEst";
            this.Text = "工程別見積り集計";
            this.Load += new System.EventHandler(this.frmPhaseEst_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgPhaseEst)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void frmPhaseEst_Load(object sender, System.EventArgs e)
        {
            cCom.setGridView(dgPhaseEst);
            // The designer-set connection string is replaced here, before Fill opens the
            // connection.
            sqlConn.ConnectionString = cCom.connstr;
            p_dtPhaseEst = new DataTable();
            // The filter is appended to the designer's command text, so this step runs once per
            // form instance. The SELECT already returns NRATIO2 as 0.0, which gives the table a
            // column to hold the computed share.
            this.daVPhaseEst.SelectCommand.CommandText += 
                " where CPROJID = @CPROJID";
            // A null project id is sent as an empty string, which matches only rows whose CPROJID
            // is empty.
            this.daVPhaseEst.SelectCommand.Parameters.AddWithValue("@CPROJID", cCom.projID ?? string.Empty);
            this.daVPhaseEst.Fill(p_dtPhaseEst);
            int i;
            long totalHour = 0;
            totalHour = CommCls.ToLong(p_dtPhaseEst.Compute(
                "sum(NHOUR)", ""));

            // 全体に対する比率を計算。
            for (i = 0; i < p_dtPhaseEst.Rows.Count; i++)
            {
                DataRow dr = p_dtPhaseEst.Rows[i];
                // Share as a percentage, e.g. 120 hours of 800 gives 15.0; 0 while no hours exist.
                dr["NRATIO2"] = totalHour == 0 ? 0 : CommCls.ToDouble(dr["NHOUR"]) * 100.0 / totalHour;
            }
            dgPhaseEst.DataSource = p_dtPhaseEst;
        }

        private void btnCpy_Click(object sender, EventArgs e)
        {
            int i;
            string cpymsg;
            // The header row reuses the grid captions, with a tab between columns and CRLF at each
            // line end; data rows follow the same layout.
            cpymsg = this.dataGridTextBoxColumn1.HeaderText + "\t";
            cpymsg += this.dataGridTextBoxColumn2.HeaderText + "\t";
            cpymsg += this.dataGridTextBoxColumn3.HeaderText + "\t";
            cpymsg += this.dataGridTextBoxColumn4.HeaderText + "\r\n";
            for (i = 0; i < p_dtPhaseEst.Rows.Count; i++)
            {
                DataRow dr = p_dtPhaseEst.Rows[i];
                cpymsg += CommCls.ToStr(dr["CPHASE"]) + "\t";
                cpymsg += CommCls.ToStr(dr["NHOUR"]) + "\t";
                cpymsg += CommCls.ToDouble(dr["NRATIO2"]).ToString("##0.0") + "\t";
                // A null planned ratio leaves the last cell empty, whereas the grid shows ---.-
                // for it.
                if (!CommCls.IsNull(dr["NRATIO"]))
                    cpymsg += CommCls.ToDouble(dr["NRATIO"]).ToString("##0.0");
                cpymsg += "\r\n";
            }
            Clipboard.SetDataObject(cpymsg);
        }
	}
}
#pragma warning restore 1591
