/*
 * Collects export settings and writes up to three delimited text files. The settings are the task
 * layout, which outputs to write, tab or comma separator, and a header flag. OK asks for a save
 * path for each checked output in the order task, resource, assignment. It then passes the
 * settings to a clsCsv, calls mkCsv once, and writes each output through OpenW, WriteCSV and
 * CloseW. Cancelling any save prompt skips the later prompts and all writing. A failed write stops
 * the writes after it and shows the error text from estr. The dialog result is OK only when every
 * prompt was accepted and every write succeeded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SeldeVel
{
	/// <summary>
	/// frmCsv の概要の説明です。
	/// </summary>
	public class frmCsv : estForm
	{
		private System.Windows.Forms.GroupBox grpSep;
		private System.Windows.Forms.RadioButton rbTab;
		private System.Windows.Forms.RadioButton rbCSV;
		private System.Windows.Forms.CheckBox ckHead;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.SaveFileDialog dlgSvFile;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpType;
		private System.Windows.Forms.CheckBox ckFunc;
		private System.Windows.Forms.ToolTip ttCsv;
		private System.Windows.Forms.CheckBox ckMemb;
		private System.Windows.Forms.CheckBox ckCharge;
		private CommCls cCom;
		private clsCsv cCsv;
		private int p_sep;
		private bool p_head;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbKind;

		public frmCsv(CommCls ccom)
		{

			InitializeComponent();

			cCom=ccom;
			cCsv=new clsCsv(cCom);

			// These defaults match the designer, where Tab and the header box start checked.
			p_sep=1;
			p_head=true;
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

		#region Windows フォーム デザイナ で生成されたコード
		/// <summary> デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grpSep = new System.Windows.Forms.GroupBox();
			this.rbCSV = new System.Windows.Forms.RadioButton();
			this.rbTab = new System.Windows.Forms.RadioButton();
			this.ckHead = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.dlgSvFile = new System.Windows.Forms.SaveFileDialog();
			this.grpType = new System.Windows.Forms.GroupBox();
			this.ckCharge = new System.Windows.Forms.CheckBox();
			this.ckMemb = new System.Windows.Forms.CheckBox();
			this.ckFunc = new System.Windows.Forms.CheckBox();
			this.ttCsv = new System.Windows.Forms.ToolTip(this.components);
			this.cmbKind = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grpSep.SuspendLayout();
			this.grpType.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpSep
			// 
			this.grpSep.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.grpSep.Controls.Add(this.rbCSV);
			this.grpSep.Controls.Add(this.rbTab);
			this.grpSep.Location = new System.Drawing.Point(198, 28);
			this.grpSep.Name = "grpSep";
			this.grpSep.Size = new System.Drawing.Size(98, 62);
			this.grpSep.TabIndex = 2;
			this.grpSep.TabStop = false;
			this.grpSep.Text = "区切り文字";
			// 
			// rbCSV
			// 
			this.rbCSV.Location = new System.Drawing.Point(9, 42);
			this.rbCSV.Name = "rbCSV";
			this.rbCSV.Size = new System.Drawing.Size(72, 16);
			this.rbCSV.TabIndex = 1;
			this.rbCSV.Text = "カンマ";
			this.ttCsv.SetToolTip(this.rbCSV, "カラム間をカンマで区切ります。");
			// 
			// rbTab
			// 
			this.rbTab.Checked = true;
			this.rbTab.Location = new System.Drawing.Point(9, 19);
			this.rbTab.Name = "rbTab";
			this.rbTab.Size = new System.Drawing.Size(72, 18);
			this.rbTab.TabIndex = 0;
			this.rbTab.TabStop = true;
			this.rbTab.Text = "タブ";
			this.ttCsv.SetToolTip(this.rbTab, "カラム間をTAB(0x09)で区切ります。");
			// 
			// ckHead
			// 
			this.ckHead.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.ckHead.Checked = true;
			this.ckHead.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckHead.Location = new System.Drawing.Point(200, 96);
			this.ckHead.Name = "ckHead";
			this.ckHead.Size = new System.Drawing.Size(92, 20);
			this.ckHead.TabIndex = 3;
			this.ckHead.Text = "ヘッダ出力";
			this.ttCsv.SetToolTip(this.ckHead, "１行目にカラム名の行を出力します。");
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.Location = new System.Drawing.Point(54, 126);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(144, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "出力先指定へ...";
			this.ttCsv.SetToolTip(this.btnOK, "ファイルの出力先指定画面を開きます。出力対象毎に指定します。（３つ指定すれば３回指定す" +
				"ることになります。）");
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(208, 126);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "キャンセル";
			this.ttCsv.SetToolTip(this.btnCancel, "何もせず閉じます。");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// dlgSvFile
			// 
			this.dlgSvFile.Filter = "テキスト(*.txt)|*.txt|ｶﾝﾏ区切り(*.csv)|*.csv|すべて(*.*)|*.*";
			this.dlgSvFile.Title = "ファイル出力先指定";
			// 
			// grpType
			// 
			this.grpType.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.grpType.Controls.Add(this.ckCharge);
			this.grpType.Controls.Add(this.ckMemb);
			this.grpType.Controls.Add(this.ckFunc);
			this.grpType.Location = new System.Drawing.Point(6, 28);
			this.grpType.Name = "grpType";
			this.grpType.Size = new System.Drawing.Size(186, 90);
			this.grpType.TabIndex = 1;
			this.grpType.TabStop = false;
			this.grpType.Text = "出力対象";
			// 
			// ckCharge
			// 
			this.ckCharge.Checked = true;
			this.ckCharge.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckCharge.Location = new System.Drawing.Point(6, 66);
			this.ckCharge.Name = "ckCharge";
			this.ckCharge.Size = new System.Drawing.Size(170, 18);
			this.ckCharge.TabIndex = 2;
			this.ckCharge.Text = "担当（割り当て）";
			this.ttCsv.SetToolTip(this.ckCharge, "機能内の各工程に設定された担当者情報を出力します。");
			// 
			// ckMemb
			// 
			this.ckMemb.Checked = true;
			this.ckMemb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckMemb.Location = new System.Drawing.Point(6, 42);
			this.ckMemb.Name = "ckMemb";
			this.ckMemb.Size = new System.Drawing.Size(170, 18);
			this.ckMemb.TabIndex = 1;
			this.ckMemb.Text = "作業メンバ（リソース）";
			this.ttCsv.SetToolTip(this.ckMemb, "プロジェクトで作業するメンバーの情報を出力します。");
			// 
			// ckFunc
			// 
			this.ckFunc.Checked = true;
			this.ckFunc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckFunc.Location = new System.Drawing.Point(6, 18);
			this.ckFunc.Name = "ckFunc";
			this.ckFunc.Size = new System.Drawing.Size(170, 18);
			this.ckFunc.TabIndex = 0;
			this.ckFunc.Text = "機能・工程（タスク）";
			this.ttCsv.SetToolTip(this.ckFunc, "機能及び工程の情報をタスクとして出力します。");
			// 
			// cmbKind
			// 
			this.cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKind.Items.AddRange(new object[] {
														 "機能の中に工程のタスク",
														 "工程の中に機能のタスク"});
			this.cmbKind.Location = new System.Drawing.Point(90, 2);
			this.cmbKind.Name = "cmbKind";
			this.cmbKind.Size = new System.Drawing.Size(206, 20);
			this.cmbKind.TabIndex = 0;
			this.ttCsv.SetToolTip(this.cmbKind, "タスクの階層の取り方を選択します");
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(82, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "タスク構成：";
			// 
			// frmCsv
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(302, 151);
			this.Controls.Add(this.cmbKind);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.grpType);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.ckHead);
			this.Controls.Add(this.grpSep);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCsv";
			this.Text = "ファイル出力";
			this.Load += new System.EventHandler(this.frmCsv_Load);
			this.grpSep.ResumeLayout(false);
			this.grpType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmCsv_Load(object sender, System.EventArgs e)
		{
			cCom.addFrmTitle(this,false);
			// Index 0 keeps the list from starting empty and maps to kind 0 below.
			cmbKind.SelectedIndex=0;
		}


		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// chkParam reports an error when no output is checked, and the dialog then stays open.
			if(chkParam()) 
			{
				DialogResult res;
				string strExt="txt";

				string strFnc="";
				string strMemb="";
				string strChg="";

				// p_sep is 1 for tab with a .txt default and 2 for comma with a .csv default.
				if(rbTab.Checked) 
				{
					p_sep=1;
					strExt="txt";
				} 
				else 
				{
					p_sep=2;
					strExt="csv";
				}
				p_head=ckHead.Checked;

				// res starts as OK so that an unchecked earlier output does not block the prompts
				// after it.
				res=DialogResult.OK;
				dlgSvFile.DefaultExt=strExt;

				if(ckFunc.Checked) 
				{
					// With projID "P01" and comma chosen, the suggested name is "P01_TASK.csv".
					dlgSvFile.FileName=cCom.projID + "_TASK." + strExt;
					dlgSvFile.Title="機能・工程（タスク）の出力ファイル指定";
					res = dlgSvFile.ShowDialog();
					if(res == DialogResult.OK) 
					{
						strFnc = dlgSvFile.FileName;
					}
				}
				// Once any prompt is cancelled, res is no longer OK and every later prompt is
				// skipped.
				if(res == DialogResult.OK && ckMemb.Checked) 
				{
					dlgSvFile.FileName=cCom.projID + "_RESOURCE." + strExt;
					dlgSvFile.Title="作業メンバ（リソース）の出力ファイル指定";
					res = dlgSvFile.ShowDialog();
					if(res == DialogResult.OK) 
					{
						strMemb = dlgSvFile.FileName;
					}
				}
				if(res == DialogResult.OK && ckCharge.Checked) 
				{
					dlgSvFile.FileName=cCom.projID + "_ASSIGNMENT." + strExt;
					dlgSvFile.Title="担当（割り当て）の出力ファイル指定";
					res = dlgSvFile.ShowDialog();
					if(res == DialogResult.OK) 
					{
						strChg = dlgSvFile.FileName;
					}
				}
				
				if(res == DialogResult.OK) 
				{
					bool ret=true;
					string msg;
					int ich=cmbKind.SelectedIndex;
					cCsv.projid=cCom.projID;
					// Index 0 gives kind 0, and any other index gives kind 1.
					if(ich==0) 
					{
						cCsv.kind=0;
					}
					else 
					{
						cCsv.kind=1;
					}
					cCsv.sep = p_sep;
					cCsv.head = p_head;
					// mkCsv runs once before any file is opened; the writes below send its
					// strFunc, strMemb and strCharge.
					cCsv.mkCsv();
					if(ckFunc.Checked) 
					{
						ret=cCsv.OpenW(strFnc);
						if(ret) 
						{
							ret = cCsv.WriteCSV(cCsv.strFunc);
							// CloseW is called only after a successful OpenW, and it still runs
							// when WriteCSV fails.
							cCsv.CloseW();
						}
					}
					// ret stops the remaining writes after the first failure, while files already
					// written stay on disk.
					if(ret && ckMemb.Checked) 
					{
						ret=cCsv.OpenW(strMemb);
						if(ret) 
						{
							ret = cCsv.WriteCSV(cCsv.strMemb);
							cCsv.CloseW();
						}
					}
					if(ret && ckCharge.Checked) 
					{
						ret=cCsv.OpenW(strChg);
						if(ret) 
						{
							ret = cCsv.WriteCSV(cCsv.strCharge);
							cCsv.CloseW();
						}
					}
					if(ret) 
					{
						cCom.MsgBoxInfo("ファイルを出力しました。");
					} 
					else 
					{
						msg="ファイルの保存に失敗しました。";
						msg+="\r\n" + cCsv.estr;
						cCom.MsgBoxErr(msg, null);
						// Setting Cancel lets the caller tell a failed write from a successful
						// export.
						res=DialogResult.Cancel;
					}
				}
				// Every path that passes chkParam closes the form, including a cancelled prompt.
				DialogResult=res;
				Close();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private bool chkParam() 
		{
			bool ret=true;
			if(!ckFunc.Checked && !ckMemb.Checked && !ckCharge.Checked) 
			{
				ret=false;
                cCom.MsgBoxErr("出力対象が１つも指定されていません。", null);
			}
			return ret;
		}
		public int sep 
		{
			get{return (p_sep);}
		}

		public bool head 
		{
			get{return (p_head);}
		}
}
}
