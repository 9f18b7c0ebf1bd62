/*
 * Shows how an estimated line count is derived: the unadjusted FP value from cCom.calcUFP times
 * the per-FP coefficient passed to the constructor. The result is kept in p_loc and read through
 * loc after the dialog returns. It stays 0 until Load has run. The OK and Cancel buttons only set
 * DialogResult.
 */
using System;
using System.Windows.Forms;

namespace SeldeVel
{
	/// <summary>
	/// UFP値と開発言語の係数から試算LOCを求めて予想ステップ数に代入するための確認画面です。
	/// </summary>
	public class frmStep : estForm
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblUFP;
		private System.Windows.Forms.Label lblLocpfp;
		private System.Windows.Forms.Label lblLoc;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary> 必要なデザイナ変数です。 </summary>
		private System.ComponentModel.Container components = null;
		private CommCls cCom;
		private double g_locpfp;
		private long p_loc;

		public frmStep(CommCls ccom, double locpfp)
		{
			InitializeComponent();

			cCom = ccom;
			g_locpfp = locpfp;
			p_loc = 0;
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
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblUFP = new System.Windows.Forms.Label();
			this.lblLocpfp = new System.Windows.Forms.Label();
			this.lblLoc = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "未調整FP：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUFP
			// 
			this.lblUFP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblUFP.Location = new System.Drawing.Point(100, 8);
			this.lblUFP.Name = "lblUFP";
			this.lblUFP.Size = new System.Drawing.Size(90, 18);
			this.lblUFP.TabIndex = 1;
			this.lblUFP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "× Step/FP：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLocpfp
			// 
			this.lblLocpfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLocpfp.Location = new System.Drawing.Point(100, 32);
			this.lblLocpfp.Name = "lblLocpfp";
			this.lblLocpfp.Size = new System.Drawing.Size(90, 18);
			this.lblLocpfp.TabIndex = 3;
			this.lblLocpfp.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(4, 58);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "＝ 試算LOC：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLoc
			// 
			this.lblLoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLoc.Location = new System.Drawing.Point(100, 56);
			this.lblLoc.Name = "lblLoc";
			this.lblLoc.Size = new System.Drawing.Size(90, 18);
			this.lblLoc.TabIndex = 5;
			this.lblLoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(36, 84);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "代入";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(116, 84);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "キャンセル";
			// 
			// frmStep
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(198, 112);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblUFP);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblLocpfp);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblLoc);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmStep";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "UFP値から算出";
			this.Load += new System.EventHandler(this.frmStep_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmStep_Load(object sender, System.EventArgs e)
		{
			double ufp = cCom.calcUFP(cCom.projID, cCom.funcID, cCom.datafp, true);
			// Formatting with "#0" rounds to a whole number before parsing, so 123.4 FP × 53.5 =
			// 6601.9 becomes 6602.
			p_loc = CommCls.ToLong((ufp * g_locpfp).ToString("#0"));
			lblUFP.Text = ufp.ToString("#,##0.00");
			lblLocpfp.Text = g_locpfp.ToString("#,##0.00");
			lblLoc.Text = p_loc.ToString("#,##0");
			cCom.addFrmTitle(this, true);
		}

		/// <summary>試算LOCです。</summary>
		public long loc { get { return p_loc; } }
	}
}
