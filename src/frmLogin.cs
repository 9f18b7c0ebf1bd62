/*
 * Logs a user in against SQL Server and stores the user, group and visible projects in the shared
 * CommCls. btnOK_Click passes the typed server, user and password to Login, which returns false
 * and fills strLoginErr on any failure. Login can also be called directly with a ready connection
 * string. The session fields in cCom are written only after every query has run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SeldeVel
{
	/// <summary>
	/// ログイン画面
	/// </summary>
	public class frmLogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblSvName;
		private System.Windows.Forms.TextBox txtSvName;
		private System.Windows.Forms.Label lblUserID;
		private System.Windows.Forms.TextBox txtUserID;
		private System.Windows.Forms.Label lblPasswd;
		private System.Windows.Forms.TextBox txtPasswd;
		private System.Windows.Forms.CheckBox chkAuto;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private CommCls cCom;
		public string strLoginErr;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Prefills the server, user and auto-login choice from the last stored session. The
		/// password box is always left empty.
		/// </summary>
		public frmLogin(CommCls ccom)
		{
			InitializeComponent();

			cCom = ccom;
			txtSvName.Text = cCom.svname;
			txtUserID.Text = cCom.userid;
			chkAuto.Checked = cCom.autologin;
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
			this.lblSvName = new System.Windows.Forms.Label();
			this.txtSvName = new System.Windows.Forms.TextBox();
			this.lblUserID = new System.Windows.Forms.Label();
			this.txtUserID = new System.Windows.Forms.TextBox();
			this.lblPasswd = new System.Windows.Forms.Label();
			this.txtPasswd = new System.Windows.Forms.TextBox();
			this.chkAuto = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSvName
			// 
			this.lblSvName.Location = new System.Drawing.Point(12, 15);
			this.lblSvName.Name = "lblSvName";
			this.lblSvName.Size = new System.Drawing.Size(80, 16);
			this.lblSvName.TabIndex = 0;
			this.lblSvName.Text = "サーバ名";
			// 
			// txtSvName
			// 
			this.txtSvName.Location = new System.Drawing.Point(96, 12);
			this.txtSvName.Name = "txtSvName";
			this.txtSvName.Size = new System.Drawing.Size(176, 19);
			this.txtSvName.TabIndex = 1;
			this.txtSvName.Text = "";
			// 
			// lblUserID
			// 
			this.lblUserID.Location = new System.Drawing.Point(12, 43);
			this.lblUserID.Name = "lblUserID";
			this.lblUserID.Size = new System.Drawing.Size(80, 16);
			this.lblUserID.TabIndex = 2;
			this.lblUserID.Text = "ユーザーＩＤ";
			// 
			// txtUserID
			// 
			this.txtUserID.Location = new System.Drawing.Point(96, 40);
			this.txtUserID.Name = "txtUserID";
			this.txtUserID.Size = new System.Drawing.Size(176, 19);
			this.txtUserID.TabIndex = 3;
			this.txtUserID.Text = "";
			// 
			// lblPasswd
			// 
			this.lblPasswd.Location = new System.Drawing.Point(12, 71);
			this.lblPasswd.Name = "lblPasswd";
			this.lblPasswd.Size = new System.Drawing.Size(80, 16);
			this.lblPasswd.TabIndex = 4;
			this.lblPasswd.Text = "パスワード";
			// 
			// txtPasswd
			// 
			this.txtPasswd.Location = new System.Drawing.Point(96, 68);
			this.txtPasswd.Name = "txtPasswd";
			this.txtPasswd.PasswordChar = '*';
			this.txtPasswd.Size = new System.Drawing.Size(176, 19);
			this.txtPasswd.TabIndex = 5;
			this.txtPasswd.Text = "";
			// 
			// chkAuto
			// 
			this.chkAuto.Location = new System.Drawing.Point(96, 96);
			this.chkAuto.Name = "chkAuto";
			this.chkAuto.Size = new System.Drawing.Size(176, 20);
			this.chkAuto.TabIndex = 6;
			this.chkAuto.Text = "次回から自動ログイン";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(116, 128);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "ログイン";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(197, 128);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "キャンセル";
			// 
			// frmLogin
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(284, 163);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.chkAuto);
			this.Controls.Add(this.txtPasswd);
			this.Controls.Add(this.lblPasswd);
			this.Controls.Add(this.txtUserID);
			this.Controls.Add(this.lblUserID);
			this.Controls.Add(this.txtSvName);
			this.Controls.Add(this.lblSvName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ログイン";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Passes an empty connection string, so Login builds one from the server name and
			// credentials.
			if(Login(txtUserID.Text, txtPasswd.Text, txtSvName.Text, "", chkAuto.Checked)) {
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else {
				// Leaves the dialog open and puts the cursor back in the password box for another
				// try.
				cCom.MsgBoxErr(strLoginErr, null);
				txtPasswd.Focus();
			}
		}
		//ＤＢに接続してユーザー情報と閲覧可能なプロジェクトを取得する
		public bool Login(string userid, string passwd, string svname, string connstr, bool autologin)
		{
			bool bret = false;
			strLoginErr = "";
			// When no connection string is given, builds one for the estdb database from the
			// server, user and password.
			if(CommCls.IsNull(connstr)) {
				connstr = cCom.MkConnStr(true, svname, "estdb", userid, passwd);
			}
			SqlConnection conn = new SqlConnection(connstr);
			try {
				conn.Open();
				SqlCommand cmd = new SqlCommand("SELECT U.CUSERNAME, U.NUSERLVL, U.CUSERLVL, U.CGRPID, G.CGRPNAME"
					+ " FROM VUSER U LEFT JOIN VGRP G ON G.CGRPID = U.CGRPID WHERE U.CUSERID = @CUSERID", conn);
				cmd.Parameters.AddWithValue("@CUSERID", userid);
				SqlDataReader sdr = cmd.ExecuteReader();
				// No matching VUSER row means an unknown user. The finally block still closes the
				// connection on this early return.
				if(!sdr.Read()) {
					sdr.Close();
					strLoginErr = "ユーザー「" + userid + "」は登録されていません。";
					return false;
				}
				string username = sdr["CUSERNAME"].ToString();
				int userlvl = CommCls.ToInt(sdr["NUSERLVL"]);
				string lvlname = sdr["CUSERLVL"].ToString();
				string grpid = sdr["CGRPID"].ToString();
				string grpname = sdr["CGRPNAME"].ToString();
				sdr.Close();
				cmd.CommandText = "SELECT CSTR FROM MCONFIG WHERE NCONFKEY = @NCONFKEY";
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@NCONFKEY", (int)dmConf.fuser);
				// Reads the CSTR value stored under the dmConf.fuser key in MCONFIG.
				cCom.fuser = cmd.ExecuteScalar().ToString();
				cCom.connObj = conn;
				cmd.CommandText = "SELECT CPROJID FROM TPROJECT WHERE CGRPID IN (" + cCom.getUnderGrps(grpid) + ") ORDER BY CPROJID";
				string projs = "";
				sdr = cmd.ExecuteReader();
				while(sdr.Read()) {
					// Builds a quoted, comma-separated list with quotes doubled, for example IDs A
					// and B's become 'A','B''s'.
					projs += (projs.Length > 0 ? "," : "") + "'" + sdr["CPROJID"].ToString().Replace("'", "''") + "'";
				}
				sdr.Close();
				// With no projects the result is "('')", which keeps any later IN clause valid
				// SQL.
				cCom.projs = "(" + (projs.Length > 0 ? projs : "''") + ")";
				cCom.userid = userid;
				cCom.passwd = passwd;
				cCom.svname = svname;
				cCom.connstr = connstr;
				cCom.autologin = autologin;
				cCom.username = username;
				cCom.userlvl = userlvl;
				cCom.lvlname = lvlname;
				cCom.grpid = grpid;
				cCom.grpname = grpname;
				// Called after all session fields are set, so it sees the new login.
				cCom.svLoginInfo();
				bret = true;
			}
			catch(Exception ex) {
				// Any database or query exception is turned into a false result with the exception
				// message attached.
				strLoginErr = "ログインできませんでした。\r\n" + ex.Message;
			}
			finally {
				conn.Close();
			}
			return bret;
		}
	}
}
