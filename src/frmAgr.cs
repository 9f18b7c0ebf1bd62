/*
 * Modal license-agreement dialog. It shows read-only terms and two buttons whose DialogResult
 * closes it: OK means agree and Cancel means disagree. The caller acts on the ShowDialog result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SeldeVel
{
	/// <summary>
	/// 使用許諾の同意画面
	/// </summary>
	public class frmAgr : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtAgr;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;

		public frmAgr()
		{
			// The form has no logic beyond its layout; Esc also chooses disagree because btnCancel
			// is the CancelButton.
			InitializeComponent();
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
			this.txtAgr = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtAgr
			// 
			this.txtAgr.Location = new System.Drawing.Point(8, 8);
			this.txtAgr.Multiline = true;
			this.txtAgr.Name = "txtAgr";
			this.txtAgr.ReadOnly = true;
			this.txtAgr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAgr.Size = new System.Drawing.Size(436, 232);
			this.txtAgr.TabIndex = 0;
			this.txtAgr.TabStop = false;
			this.txtAgr.Text = "ソフトウェア使用許諾契約書\r\n\r\n"
				+ "本ソフトウェアをご使用になる前に、以下の条件をよくお読みください。\r\n\r\n"
				+ "1.本ソフトウェアの著作権は開発元に帰属します。\r\n"
				+ "2.お客様は、ライセンスの範囲内で本ソフトウェアを使用することができます。\r\n"
				+ "3.本ソフトウェアの複製、改変、逆アセンブル、第三者への譲渡・貸与はできません。\r\n"
				+ "4.本ソフトウェアの使用により生じたいかなる損害についても、開発元は責任を負いません。\r\n"
				+ "5.見積り結果はお客様の判断でご利用ください。\r\n\r\n"
				+ "上記の条件に同意される場合は「同意する」を、同意されない場合は「同意しない」を押してください。"
				+ "同意されない場合は本ソフトウェアを使用できません。";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(288, 248);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "同意する";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(369, 248);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "同意しない";
			// 
			// frmAgr
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(452, 279);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtAgr);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAgr";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "使用許諾";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
