/*
 * Lets the user pick which outputs of the current project are produced in one phase, using a
 * checked list built from the TOUTPUT table in the shared data set. Only rows whose CMAKE is "1"
 * appear. An item is checked when its NPHASE is this phase, indeterminate when another phase has
 * it, and unchecked when it has no phase. Indeterminate items cannot be toggled. On OK,
 * updateOutput rewrites NPHASE in the shared table for this phase; Cancel closes without touching
 * it.
 */
#pragma warning disable 1591

namespace SeldeVel
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
using System.Data;

	/// <summary>
	/// frmPhaseOP の概要の説明です。
	/// </summary>
	public class frmPhaseOP : estForm
	{
        private System.Windows.Forms.CheckedListBox cblOutput;
        // o 出力物一覧
        private System.Windows.Forms.Panel panel1;
        // o 下部パネル
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.HelpProvider hlpPhaseOP;
        private System.Windows.Forms.ToolTip ttPhaseOP;

        private CommCls cCom;               // 共通クラスへのポインター
        /// <summary>
        /// View over TOUTPUT for the current project, sorted by CMFLG descending and then NOUTPUT;
        /// both the list and updateOutput walk it in that order.
        /// </summary>
        private DataView dvOutput;
        /// <summary>
        /// Phase number passed to the constructor; it decides the check states and is the value
        /// written on OK.
        /// </summary>
        private int g_nphase;
        public frmPhaseOP(CommCls ccom, int nphase)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
            cCom = ccom;
            g_nphase = nphase;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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
            this.cblOutput = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dvOutput = new System.Data.DataView();
            this.hlpPhaseOP = new System.Windows.Forms.HelpProvider();
            this.ttPhaseOP = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvOutput)).BeginInit();
            this.SuspendLayout();
            // 
            // cblOutput
            // 
            this.cblOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cblOutput.CheckOnClick = true;
            this.cblOutput.Location = new System.Drawing.Point(0, 0);
            this.cblOutput.Name = "cblOutput";
            this.cblOutput.Size = new System.Drawing.Size(248, 242);
            this.cblOutput.TabIndex = 0;
            this.ttPhaseOP.SetToolTip(this.cblOutput, "この工程の成果物として作成を完了させる作成物を指定します。");
            this.cblOutput.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cblOutput_ItemCheck);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 245);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(244, 36);
            this.panel1.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(52, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "保存して閉じる";
            this.ttPhaseOP.SetToolTip(this.btnOK, "変更内容を保存して閉じます。");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(164, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.ttPhaseOP.SetToolTip(this.btnCancel, "変更内容を破棄して閉じます。");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dvOutput
            // 
            this.dvOutput.AllowDelete = false;
            this.dvOutput.AllowNew = false;
            // 
            // hlpPhaseOP
            // 
            this.hlpPhaseOP.HelpNamespace = "SeldeVel.chm";
            // 
            // frmPhaseOP
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(244, 281);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cblOutput);
            this.hlpPhaseOP.SetHelpKeyword(this, "_RESOURCE/hlp_phaseop.htm");
            this.hlpPhaseOP.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(204, 100);
            this.Name = "frmPhaseOP";
            this.hlpPhaseOP.SetShowHelp(this, true);
            this.Text = "工程作成物指定";
            this.Load += new System.EventHandler(this.frmPhaseOP_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvOutput)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        private void frmPhaseOP_Load(object sender, System.EventArgs e)
        {
            dvOutput.Table = cCom.dsEst.Tables["TOUTPUT"];
            dvOutput.RowFilter = "CPROJID = '" + cCom.projID + "'";
            dvOutput.Sort = "CMFLG DESC,NOUTPUT";
            mkOutputLst(g_nphase);
        }

        /// <summary>
        /// 出力物一覧を作成。
        /// </summary>
        private void mkOutputLst(int nphase)
        {
            // リストをクリアー。
            cblOutput.Items.Clear();
            ItemData item;
            CheckState ckstate;
            for (int i = 0; i < dvOutput.Count; i++)
            {
                DataRowView dv = dvOutput[i];
                // The row's NPHASE travels with the item so that updateOutput can spot items held
                // by another phase. CMFLG and NOUTPUT are kept as the key for finding the row
                // again.
                item = new ItemData(dv["COUTPUT"].ToString(), dv["NPHASE"]);
                item.data2 = dv["CMFLG"];
                item.data3 = dv["NOUTPUT"];
                if (dv["CMAKE"].ToString() == "1")
                {
                    if (dv["NPHASE"] == System.DBNull.Value)
                        ckstate = System.Windows.Forms.CheckState.Unchecked;
                    else
                    {
                        // The cast needs NPHASE to hold an Int32. For example, with nphase 2, a
                        // row with 2 is checked and a row with 3 is indeterminate.
                        if ((int)dv["NPHASE"] == nphase)
                            ckstate = System.Windows.Forms.CheckState.Checked;
                        else
                            ckstate = System.Windows.Forms.CheckState.Indeterminate;
                    }
                    cblOutput.Items.Add(item, ckstate);
                }
            }
        }

        private void cblOutput_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // Setting NewValue back to the current value locks items held by another phase, so
            // this form cannot take them over.
            if (e.CurrentValue == System.Windows.Forms.CheckState.Indeterminate)
                e.NewValue = e.CurrentValue;
        }

        private void updateOutput(int nphase)
        {
            int i = 0;
            int j;
            DataRowView dv;
            // First clear every row assigned to this phase. Neither the filter nor the sort uses
            // NPHASE, so these edits do not move rows within the view.
            for (; i < dvOutput.Count; i++)
            {
                dv = dvOutput[i];
                if (dv["NPHASE"] != System.DBNull.Value && nphase == (int)dv["NPHASE"])
                    dv["NPHASE"] = System.DBNull.Value;
            }
            for (i = 0; i < cblOutput.CheckedItems.Count; i++)
            {
                ItemData item = (ItemData)cblOutput.CheckedItems[i];
                // CheckedItems also holds indeterminate items (owned by another phase); this guard
                // skips them.
                if (item.data == System.DBNull.Value  ||
                    (int)item.data == nphase)
                    for (j = 0; j < dvOutput.Count; j++)
                    {
                        dv = dvOutput[j];
                        // Rows are matched on CMFLG plus NOUTPUT; the first match takes the phase
                        // and the search stops.
                        if (dv["CMFLG"].ToString() == item.data2.ToString()  &&
                            ((int)dv["NOUTPUT"]) == ((int)item.data3))
                    {
                            dv["NPHASE"] = nphase;
                            break;
                        }
                    }
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Changes go only to the shared table in memory; nothing in this form writes them to
            // the database.
            updateOutput(g_nphase);
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The shared table stays as it was, since only btnOK_Click calls updateOutput.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
	}
}
#pragma warning restore 1591
