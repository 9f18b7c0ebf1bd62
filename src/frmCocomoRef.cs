/*
 * Shows a dialog for choosing a source function from the current project. Load clears the
 * VFUNCCOCOMO table, appends a project filter with an @CPROJID parameter to the shared
 * cCom.daFuncCocomo select command, fills cCom.dsEst, and binds a sorted view to the combo box
 * that leaves out the current function. Closing restores the saved command text and removes the
 * parameter, so the shared adapter is changed only while the dialog is open. After OK, funcid
 * returns the chosen NFUNCID as a string.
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
	/// frmCocomoRef の概要の説明です。
	/// </summary>
	public class frmCocomoRef : estForm
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Data.DataView dvFunc;
		private CommCls cCom;
		private string p_funcid;
		/// <summary>
		/// Parent function id, read from cCom.funcRow when the form is built; it may be
		/// DBNull.Value.
		/// </summary>
		private object g_pfuncid;
		/// <summary>
		/// Holds the adapter's unfiltered command text from Load until Closing puts it back.
		/// </summary>
		private string selectCommandSave;
		private System.Windows.Forms.ComboBox cmbFunc;
		private System.Windows.Forms.Label lblNoData;
		/// <summary> 必要なデザイナ変数です。 </summary>
		private System.ComponentModel.Container components = null;

		public frmCocomoRef(CommCls ccom)
		{
			InitializeComponent();

			cCom = ccom;

			// funcid returns this empty string when the dialog is cancelled or closed without OK.
			p_funcid="";
			g_pfuncid=cCom.funcRow["NPFUNCID"];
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
			this.label1 = new System.Windows.Forms.Label();
			this.cmbFunc = new System.Windows.Forms.ComboBox();
			this.dvFunc = new System.Data.DataView();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblNoData = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dvFunc)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(2, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(82, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "参照元機能：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbFunc
			// 
			this.cmbFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbFunc.DataSource = this.dvFunc;
			this.cmbFunc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFunc.Location = new System.Drawing.Point(84, 6);
			this.cmbFunc.Name = "cmbFunc";
			this.cmbFunc.Size = new System.Drawing.Size(296, 20);
			this.cmbFunc.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(308, 52);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.Location = new System.Drawing.Point(224, 52);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "反映";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblNoData
			// 
			this.lblNoData.ForeColor = System.Drawing.Color.Red;
			this.lblNoData.Location = new System.Drawing.Point(86, 32);
			this.lblNoData.Name = "lblNoData";
			this.lblNoData.Size = new System.Drawing.Size(166, 14);
			this.lblNoData.TabIndex = 6;
			this.lblNoData.Text = "参照元の機能がありません。";
			this.lblNoData.Visible = false;
			// 
			// frmCocomoRef
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(386, 79);
			this.Controls.Add(this.lblNoData);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cmbFunc);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(328, 106);
			this.Name = "frmCocomoRef";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "COCOMOⅡ参照";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmCocomoRef_Closing);
			this.Load += new System.EventHandler(this.frmCocomoRef_Load);
			((System.ComponentModel.ISupportInitialize)(this.dvFunc)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmCocomoRef_Load(object sender, System.EventArgs e)
		{
            // Clearing first means the fill leaves only this project's rows, not rows left over
            // from earlier fills.
            cCom.dsEst.Tables["VFUNCCOCOMO"].Clear();
            selectCommandSave=cCom.daFuncCocomo.SelectCommand.CommandText;
            // The clause is added straight onto the saved text, so that text must not already
            // contain its own WHERE.
            cCom.daFuncCocomo.SelectCommand.CommandText+=" WHERE CPROJID = @CPROJID";
            // Removes any leftover @CPROJID so the parameter name is never added twice.
            if(cCom.daFuncCocomo.SelectCommand.Parameters.Contains("@CPROJID"))
			{
                cCom.daFuncCocomo.SelectCommand.Parameters.RemoveAt("@CPROJID");
			}
            cCom.daFuncCocomo.SelectCommand.Parameters.AddWithValue("@CPROJID", (object)cCom.projID ?? DBNull.Value);
            cCom.daFuncCocomo.Fill(cCom.dsEst);

            dvFunc.Table=cCom.dsEst.Tables["VFUNCCOCOMO"];
            // With projID "P01" and funcID_0 5 the filter is "CPROJID = 'P01' AND NFUNCID <> 5",
            // so the current function cannot be its own source.
            dvFunc.RowFilter="CPROJID = '" + cCom.projID + "' AND NFUNCID <> " + cCom.funcID_0;
            dvFunc.Sort="CFULLNAME";
            cmbFunc.DisplayMember="CFULLNAME";
            cmbFunc.ValueMember="NFUNCID";

            // With no candidates, OK is disabled and the red label appears, so Cancel is the only
            // way out.
            if(dvFunc.Count==0) 
			{
                btnOK.Enabled=false;
                lblNoData.Visible = true;
			} 
			else 
			{
                // Preselects the parent function when there is one (NPFUNCID not null); otherwise
                // the first sorted entry stays selected.
                if(g_pfuncid!=DBNull.Value)
				{
                    cmbFunc.SelectedValue=g_pfuncid;
				}
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
            // SelectedIndex is -1 when nothing is selected, and then the error message is shown
            // instead.
            if (cmbFunc.SelectedIndex>=0)
			{
                p_funcid=cmbFunc.SelectedValue.ToString();
                DialogResult=DialogResult.OK;
                Close();
			} 
			else 
			{
                cCom.MsgBoxErr("参照元機能が選択されていません。", null);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            DialogResult=DialogResult.Cancel;
            Close();
		}

		private void frmCocomoRef_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Closing runs for both OK and Cancel, so the adapter is always returned to its
            // unfiltered command.
            cCom.daFuncCocomo.SelectCommand.CommandText=selectCommandSave;
            if(cCom.daFuncCocomo.SelectCommand.Parameters.Contains("@CPROJID"))
			{
                cCom.daFuncCocomo.SelectCommand.Parameters.RemoveAt("@CPROJID");
			}
		}

        public string funcid 
		{
            get{return (p_funcid);}
        }


	}
}
