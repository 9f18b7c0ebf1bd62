/*
 * Fills in the license dialog from the license fields held in CommCls. The error text comes from
 * cCom.strErr, and the expiry and start-count lines appear only for certain flag values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SeldeVel
{
	/// <summary>
	/// ライセンス切れの案内画面
	/// </summary>
	public class frmLicense : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblErr;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnClose;
		private CommCls cCom;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;

		public frmLicense(CommCls ccom)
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
		/// このメソッドの内容をコード エディタで修正しないでください。 </summary>
		private void InitializeComponent()
		{
			this.lblErr = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblErr
			// 
			this.lblErr.ForeColor = System.Drawing.Color.Red;
			this.lblErr.Location = new System.Drawing.Point(12, 12);
			this.lblErr.Name = "lblErr";
			this.lblErr.Size = new System.Drawing.Size(336, 36);
			this.lblErr.TabIndex = 0;
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(12, 56);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(336, 108);
			this.lblInfo.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(273, 172);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "閉じる";
			// 
			// frmLicense
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(360, 203);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblErr);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLicense";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ライセンス";
			this.Load += new System.EventHandler(this.frmLicense_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmLicense_Load(object sender, System.EventArgs e)
		{
			// Adds the fixed end-of-program notice after whatever error text the caller left in
			// cCom.strErr.
			lblErr.Text = cCom.strErr + "\r\nプログラムを終了します。引き続きご使用になるにはライセンスをご購入ください。";
			string s = "ライセンスＩＤ：" + cCom.lic_id.ToString() + "\r\n";
			s += "使用者：" + cCom.lic_username + "\r\n";
			s += "会社名：" + cCom.lic_company + "\r\n";
			// A lic_lvl of 0 shows the trial label, and any other value shows the product label.
			s += "種別：" + (cCom.lic_lvl == 0 ? "体験版" : "製品版") + "\r\n";
			// The expiry date line is added only when CommCls.IandB accepts lic_flg against the
			// combined d_ and k_2 flags.
			if(CommCls.IandB(cCom.lic_flg, (int)(dmLicFlg.d_ | dmLicFlg.k_2))) {
				s += "有効期限：" + cCom.lic_limit.ToShortDateString() + "\r\n";
			}
			if(CommCls.IandB(cCom.lic_flg, (int)dmLicFlg.k_t)) {
				// Shows the count as used over allowed, for example runTime 3 and lic_time 30 give
				// "3 / 30".
				s += "起動回数：" + cCom.runTime.ToString() + " / " + cCom.lic_time.ToString();
			}
			lblInfo.Text = s;
		}
	}
}
