/*
 * Shows the last two SQL strings stored on the shared CommCls in a multiline text box, with
 * strSQL2 first and then strSQL. The text is built when the form loads. The single button serves
 * as both the accept and cancel button and closes the form with a Cancel result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SeldeVel
{
	/// <summary>
	/// frmDebugInfo の概要の説明です。
	/// </summary>
	public class frmDebugInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtSQL;
		private System.Windows.Forms.Button btnOK;
		private CommCls cCom;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;

		public frmDebugInfo(CommCls ccom)
		{
			InitializeComponent();

			cCom=ccom;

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
		/// このメソッドの内容をコード エディタで修正しないでください。 </summary>
		private void InitializeComponent()
		{
            this.txtSQL = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtSQL
            // 
            this.txtSQL.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSQL.Location = new System.Drawing.Point(0, 0);
            this.txtSQL.Multiline = true;
            this.txtSQL.Name = "txtSQL";
            this.txtSQL.Size = new System.Drawing.Size(452, 232);
            this.txtSQL.TabIndex = 0;
            this.txtSQL.Text = "";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(368, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "閉じる";
            // 
            // frmDebugInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(452, 269);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtSQL);
            this.Name = "frmDebugInfo";
            this.Text = "frmDebugInfo";
            this.Load += new System.EventHandler(this.frmDebugInfo_Load);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The text is rebuilt on each load, so it shows the values held when the window opens.
		/// </summary>
		private void frmDebugInfo_Load(object sender, System.EventArgs e)
		{
			string s="直前一つ前実行ＳＱＬ：\r\n";
			s+=cCom.strSQL2 + "\r\n\r\n";
			s+="直前実行ＳＱＬ：\r\n";
			s+=cCom.strSQL + "\r\n";
			txtSQL.Text=s;
		}

    }
}
