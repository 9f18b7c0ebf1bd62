/*
 * Holds the state the program's forms work from: the logged-in user, the current project and
 * function, option settings, license data and the totals from the last calculation. It also wraps
 * one SqlConnection, transaction and SqlCommand for ad hoc SQL, and the p_dsEst DataSet that
 * lookups and Compute sums read. Registry helpers under one root key save and load login, window
 * position, cursor and option values. Credentials and the run counter are stored as bytes encoded
 * by the cCrypt object. License checks combine a run counter with a row in the SEXCL table, and
 * the calculation routines write their results into fields that read-only properties expose.
 * connObj must be set before any SQL helper runs, and StartSQL must come before EndSQL.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using Microsoft.Win32;
using System.Reflection;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Security;
using System.Xml.XPath;
using System.Globalization;

namespace SeldeVel {
	/// <summary>
	/// プロシジャとしてまとめた処理群
	/// </summary>
	public partial class CommCls {
		#region プロシージャ

		#region チェック処理
		/// <summary>
		/// Input check flags for chkStrPara. Each is a single bit so they can be ORed, and each set
		/// bit adds one more test that runs only if the earlier tests passed.
		/// </summary>
		public const int CHK_ESS		= 1;	//入力必要チェック
		public const int CHK_HAN		= 2;	//半角チェック
		public const int CHK_NUM		= 4;	//数値チェック
		public const int CHK_IP			= 8;	//IPアドレスチェック

		/// <summary>
		/// Common combinations of the required check with one format check. For example CHK_ESS_NUM
		/// is 1|4 = 5, so chkStrPara rejects an empty string first and then any text IsInt cannot
		/// parse.
		/// </summary>
		public const int CHK_ESS_HAN	= (CHK_ESS|CHK_HAN);
		public const int CHK_ESS_NUM	= (CHK_ESS|CHK_NUM);
		public const int CHK_ESS_IP		= (CHK_ESS|CHK_IP);
		#endregion

		#region 計算の種類
		/// <summary>
		/// Selection flags for calcTotals, which tests them with IsA, so every bit of a flag must
		/// be present. CAL_FP is 2|1 = 3 and includes CAL_UFP, and CAL_FP_A is 8|4 = 12 and
		/// includes CAL_UFP_A. Asking for adjusted points therefore always computes the unadjusted
		/// sum they are multiplied from.
		/// </summary>
		public const int CAL_UFP		= 1;
		public const int CAL_FP			= (1 << 1) | CAL_UFP;
		public const int CAL_UFP_A		= (1 << 2);
		public const int CAL_FP_A		= (1 << 3) | CAL_UFP_A;

		public const int CAL_LOC		= (1 << 4);
		public const int CAL_CCM		= (1 << 8);
		/// <summary>
		/// CAL_LNG carries CAL_FP, and through it CAL_UFP, because calcTotals derives language
		/// hours from the adjusted point value dFp of the same row.
		/// </summary>
		public const int CAL_LNG		= (1 << 9) | CAL_FP;

		/// <summary>
		/// When this bit is set, calcTotals passes the current project's datafp value to calcUFP;
		/// otherwise it passes 0.
		/// </summary>
		public const int CAL_ON_DFP		= (1 << 12);

		/// <summary>
		/// CAL_FUNC requests every per-function total. CAL_PROJ is 3|12 = 15 and requests only the
		/// two adjusted point sums, which calcFuncTotals computes before summing prices.
		/// </summary>
		public const int CAL_FUNC		= CAL_FP | CAL_LOC | CAL_CCM | CAL_LNG | CAL_ON_DFP;
		public const int CAL_PROJ		= CAL_FP | CAL_FP_A;
		#endregion

		#region アプリケーションで使用するレジストリのキーと名前
		/// <summary>
		/// Every subkey below is appended to this root. Most helpers use CurrentUser, while
		/// chkAgrVer, svAgrVer and svEtc use LocalMachine.
		/// </summary>
		public const string REG_ROOT		= @"Software\TorsaRel\SeldeVel\1.0\";
		//ログイン情報
		public const string REG_LOGIN		= "LOGIN";
		/// <summary>
		/// Value names inside the LOGIN subkey. The password and connection string are stored as
		/// byte arrays encoded by cCrypt, and the two connection templates are optional strings
		/// that have built-in defaults in ldLoginInfo.
		/// </summary>
		public const string REG_LOGIN_USERID	= "userid";
		public const string REG_LOGIN_PASSWD	= "passwd";
		public const string REG_LOGIN_SVNAME	= "svname";
		public const string REG_LOGIN_AUTO		= "auto";
		public const string REG_LOGIN_CONNSTR	= "connstr";
		public const string REG_LOGIN_CONNBASE_SQL	= "connsql";
		public const string REG_LOGIN_CONNBASE_WIN	= "connwin";
		//オプション設定
		public const string REG_OPT				= "OPT";
		/// <summary>
		/// Option value names under the OPT subkey, each paired with a default. svOptInfo writes
		/// the creation date as three separate integers for year, month and day.
		/// </summary>
		public const string REG_OPT_DMAKE_Y		= "dmake_y";
		const int DEF_OPT_DMAKE_Y				= 1900;
		public const string REG_OPT_DMAKE_M		= "dmake_m";
		const int DEF_OPT_DMAKE_M				= 1;
		public const string REG_OPT_DMAKE_D		= "dmake_d";
		const int DEF_OPT_DMAKE_D				= 1;
		public const string REG_OPT_B_DMAKE		= "b_dmake";
		public const string REG_OPT_NUMMAX		= "numMax";
		const int DEF_OPT_NUMMAX				= 10;
		public const string REG_OPT_B_NUMMAX	= "b_numMax";
		public const string REG_OPT_GRIDVIEWID	= "gridView";
		public const string REG_OPT_B_FUNCSUM	= "b_funcSum";
		public const string REG_OPT_B_CCMSUMLOC	= "b_ccmSumLoc";
		public const string REG_OPT_URL			= "URL";
		/// <summary>
		/// Default URL template. url2 replaces its %SERVER% and %LOGINUSER% placeholders with the
		/// server name and user ID.
		/// </summary>
		const string DEF_OPT_URL					= "http://%SERVER%/IXDERIAWeb/estLogin.aspx?uid=%LOGINUSER%";
		public const string REG_OPT_HSHAREBASE	= "idShareBase";
		const int DEF_OPT_HSHAREBASE				= 0;
		//座標
		public const string REG_POINT		= "POINT";
		public const string REG_POINT_X		= "x";
		public const string REG_POINT_Y		= "y";
		//カレントプロジェクトと機能
		public const string REG_CUR			= "CUR";
		public const string REG_CUR_PROJID	= "projid";
		public const string REG_CUR_FUNCID	= "funcid";
		//起動回数カウント用
		public const string REG_ETC = "ETC";
		public const string REG_ETC_STARTDATE = "start";
		public const string REG_ETC_RUNTIME = "time";
		//バージョン情報(実際は何所のキーでもよい)
		public const string REG_AGR		= "AGR";
		public const string REG_AGR_VER		= "VER";

		#endregion
		#endregion

		#region メンバ変数
		/// <summary>
		/// Last error state. p_strErr is the user-facing message, p_strSysErr is the exception text
		/// and p_intErr is the SQL error number. The MsgBox helpers display them and initErrInfo
		/// clears them.
		/// </summary>
		private string p_strErr;
		private string p_strSysErr;
		private int p_intErr;
		/// <summary>
		/// Filled from MCONFIG by getDbConf. p_fuser prefixes the SQL function names used by
		/// getFullFuncName, getUnderGrps and calcUFP.
		/// </summary>
		private int p_vmajor;
		private int p_vminor;
		private int p_funcbit;
		private string p_fuser;
		/// <summary>
		/// Connection and login details that ldLoginInfo reads from the LOGIN subkey and
		/// svLoginInfo writes back.
		/// </summary>
		private string p_connstr;
		private string p_svname;
		private string p_userid;
		private string p_username;
		private string p_passwd;
		private int p_userlvl;
		private string p_grpid;
		private string p_lvlname;
		private string p_grpname;
		private bool p_autologin;
		/// <summary>
		/// Connection string templates with $wstation$, $server$, $dbname$, $userid$ and $passwd$
		/// placeholders, which MkConnStr fills in.
		/// </summary>
		private string p_connsql;
		private string p_connwin;
		/// <summary>
		/// Project ID list that loadOneTable appends directly after "IN", so it must already carry
		/// its own parentheses and quotes.
		/// </summary>
		private string p_projs;
		/// <summary>
		/// Single connection, transaction and command shared by StartSQL, EndSQL, RunScalar,
		/// RunSelect and RunSQL. The connObj and trnObj setters keep sqlCmd bound to them.
		/// </summary>
		private SqlConnection p_conn;
		private SqlTransaction p_trn;
		/// <summary>
		/// The current and previous SQL text sent through the command helpers. Every call shifts
		/// the current text into p_sql2.
		/// </summary>
		private string p_sql;
		private string p_sql2;
		/// <summary>
		/// Main in-memory DataSet that every DataView filter and Compute sum here reads.
		/// </summary>
		private DataSet p_dsEst;
		private DataSet p_dsXml;
		/// <summary>
		/// Row count returned by the last RunSQL.
		/// </summary>
		private int p_intUpNum;
		private SqlDataAdapter p_daFunc;
		private SqlDataAdapter p_daFuncCocomo;
		private SqlDataAdapter p_daFuncFpAdj;
		private SqlDataAdapter p_daOtherItem;
		private SqlDataAdapter p_daCocomo;
		/// <summary>
		/// License data. p_lic_flg is a bit set tested with IandB to decide which of the date,
		/// period and run count limits apply.
		/// </summary>
		private int p_lic_id;
		private string p_lic_username;
		private string p_lic_company;
		private int p_lic_lvl;
		private int p_lic_flg;
		private DateTime p_lic_limit;
		private TimeSpan p_lic_span;
		private int p_lic_time;
		private int p_lic_num01;
		/// <summary>
		/// Run counter state saved by svEtc. incTime raises p_runTime by one on each chkLicense.
		/// </summary>
		private DateTime p_startDate;
		private int p_runTime;
		/// <summary>
		/// p_lic_excl holds the result of chkLicExcl, and p_lic_buy is set whenever a license limit
		/// is exceeded.
		/// </summary>
		private bool p_lic_excl;
		private bool p_lic_buy;
		private string p_projID;
		private string p_funcID;
		private string p_parentfuncID;
		private string p_childfuncIDs;
		private string p_projGrp;
		private string p_projName;
		private string p_projFullName;
		private string p_funcName;
		private string p_funcFullName;
		private DataRowView p_projRow;
		private DataRowView p_funcRow;
		private DataRowView p_gvRow;
		private DateTime p_dmake;
		private bool p_b_dmake;
		private int p_numMax;
		private bool p_b_numMax;
		private int p_gvID;
		private bool p_b_funcSum;
		private bool p_b_ccmsumloc;
		private string p_url;
		private int p_hsb;
		/// <summary>
		/// Hours per month and profit rate type from MCONFIG. p_HofMonth scales COCOMO effort in
		/// calcCocomo.
		/// </summary>
		private int p_HofMonth;
		private int p_ProfitRate;
		private int p_xpos;
		private int p_ypos;
		private string p_startProjID;
		private string p_startFuncID;
		/// <summary>
		/// Results of the last cost and total calculations, exposed through read-only or
		/// pass-through properties.
		/// </summary>
		private long p_p_totalCost;
		private int p_p_totalOccu;
		private int p_p_totalIndirect;
		private int p_totalFpAdj;
		/// <summary>
		/// 0 when no warning is raised. 1 when some other function has 1 to 1999 lines. 2 when the
		/// current function, or the combined line total, has 1 to 1999 lines.
		/// </summary>
		private int p_ccmWarn;
		/// <summary>
		/// Point and hour totals. calcTotals writes each one only when its flag is in cflg, so
		/// totals that were not requested keep their values from an earlier call.
		/// </summary>
		private double p_ufp;
		private double p_ufp_a;
		private double p_fp;
		private double p_fp_a;
		private long p_loc;
		private double p_lng;
		private double p_ccm;
		/// <summary>
		/// True only while loadOneTable is filling the DataSet.
		/// </summary>
		private bool p_loading;
		private SqlCommand sqlCmd;
		/// <summary>
		/// Reused view whose Table and RowFilter are overwritten by rdOneClm and calcLngHour. A
		/// result read from it must be used before the next call to either method.
		/// </summary>
		private DataView dvWork;
		private clsCrypt cCrypt;
		#endregion

		#region 単純なテーブル全体的な操作

		#region 定義
		public void initErrInfo()
		{
			// Resets all three error fields together so a stale message from an earlier call is
			// not shown again.
			p_strErr = p_strSysErr = "";
			p_intErr = 0;
		}
		public void initCurInfo()
		{
			// Sets the group, project and function IDs to null, but sets the parent function ID to
			// an empty string rather than null.
			p_projGrp =p_projID = p_funcID = null;
			p_parentfuncID = "";
		}
		public static bool PrevInstance()
		{
			// Counts running processes that share this process's name. More than one means another
			// instance is running, and any failure in the lookup reports false.
			bool bret = false;
			try {
				Process[] myProcesses =
				  Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
				if(myProcesses.Length > 1) {
					bret = true;
				}
			}
			catch (Exception) {
			}
			return bret;
		}
		#endregion

		#region データベース処理

		//接続文字列を作成する
		//	WorkStation ID=「$wstation$」;Integrated Security=SSPI;
		//	Data Source=「$server$」;Persist Security Info=False;
		//	Initial Catalog=「$dbname$」
		public string MkConnStr(bool bsql, string server, string dbname, string userid, string passwd)
		{
			// With bsql the SQL-login template also receives user ID and password; otherwise the
			// integrated template gets only the machine, server and database names. For example,
			// server srv1 and database db replace $server$ with srv1 and $dbname$ with db.
			string bs;
			if(bsql) {
				bs = this.p_connsql;
				bs = bs.Replace("$wstation$", Environment.MachineName);
				bs = bs.Replace("$server$", server);
				bs = bs.Replace("$dbname$", dbname);
				bs = bs.Replace("$userid$", userid);
				bs = bs.Replace("$passwd$", passwd);
			}
			else {
				bs = this.p_connwin;
				bs = bs.Replace("$wstation$", Environment.MachineName);
				bs = bs.Replace("$server$", server);
				bs = bs.Replace("$dbname$", dbname);
			}
			return bs;
		}
		//データベースからDB情報を取得する

		public void getDbConf()
		{
			// Walks every MCONFIG row and copies NINT or CSTR into the field chosen by the
			// NCONFKEY code. Unknown keys are ignored, and if a key repeats, the last row's value
			// wins.
			DataView dv = new DataView();
			dv.Table = p_dsEst.Tables["MCONFIG"];
			for(int i = 0; i < dv.Count; i++) {
				DataRowView drow = dv[i];

				switch(ToInt(drow["NCONFKEY"])) {
					case((int)dmConf.v_major):
						p_vmajor = ToInt(drow["NINT"]);
						break;
					case((int)dmConf.v_minor):
						p_vminor = ToInt(drow["NINT"]);
						break;
					case((int)dmConf.funcbit):
						p_funcbit = ToInt(drow["NINT"]);
						break;
					case((int)dmConf.fuser):
						p_fuser = drow["CSTR"].ToString();
						break;
					case((int)dmConf.HofMonth):
						p_HofMonth = ToInt(drow["NINT"]);
						break;
					case((int)dmConf.ProfitRate):
						p_ProfitRate = ToInt(drow["NINT"]);
						break;
				}
			}
			dv.Dispose();
		}
		#endregion

		#region ライセンス処理

		#region 定義

		/// <summary>
		/// Constant appended as the last colon-separated part of the text that mkLicKey hashes.
		/// </summary>
		const string md5Key = "LICENSE_KEY_SALT";
		#endregion

		//文字列を取得しMD5でハッシュした文字列を返す
		string mkLicKey(int progID,int userID,string userName,string cmpName)
		{
			string str;
			string strHash;
			// For example, program 3, user 7, name a and company b give "3:7:a:b:" followed by the
			// constant, which cCrypt.Md5EncodeStr then hashes.
			str = progID.ToString() + ":" + userID.ToString() + ":" + userName + ":" + cmpName + ":" + md5Key;
			strHash = cCrypt.Md5EncodeStr(str);
			return strHash;
		}
		public bool chkLicense()
		{
			// The order matters. ldLicense must succeed first, then ldEtc loads the counter and
			// incTime raises it. svEtc saves the raised count even when the limit is exceeded, so
			// every start is counted.
			DateTime dNow = DateTime.Today;

			bool bret;
			bret = ldLicense();
			if(bret) {
				ldEtc();
				bret = incTime;		//起動回数カウント
				svEtc();
				if(bret) {
					// The date limit is checked only when the run count passed. lic_limit gives
					// the earlier of the fixed date and start date plus span, depending on the
					// flag bits.
					if(dNow > lic_limit) {
						p_strErr = "ライセンスの有効期限を過ぎてしまいました。";
						bret = false;
						p_lic_buy = true;
					}
				}
				else {
					p_strErr = "起動回数が規定値を越えました。";
					p_lic_buy = true;
				}
			}
			return bret;
		}
		//多重起動チェック
		//	戻り値 : true ＝ 正常
		//			 false = 多重起動状態
		public bool chkLicExcl(SqlConnection conn)
		{
			// Uses conn as the shared connection and runs every step in one transaction. A
			// leftover SEXCL row for this license means another session either ended abnormally or
			// is still running.
			string dbuff;
			bool bret = true;
			connObj = conn;
			bret = StartSQL();
			if(bret) {
				//最後の起動コードが残っていないかチェック
				dbuff = "select * from SEXCL where NLICID = " + p_lic_id.ToString();
				SqlDataReader sdr;
				sdr = RunSelect(dbuff);
				if(!IsNull(sdr)) {
					if(sdr.Read()) {
						//残っていたら起動の警告
						//残っていた起動情報を除外する。(SEXCLからLEXCL)
						DateTime dfrom = Convert.ToDateTime(sdr["DDATE"]);
						string strUserID = "";
						if(sdr["CUSERID"] != System.DBNull.Value) {
							strUserID =sdr["CUSERID"].ToString();
						}
						// The reader must be closed before RunSQL reuses the shared command on the
						// same connection.
						sdr.Close();
						dbuff = "insert into LEXCL " + dbuff;
						RunSQL(dbuff);
						string strMsg;
						strMsg = "ライセンスの重複を検出しました。\r\n";
						strMsg += "これは次の何れかの場合に発生します。\r\n\r\n";
						strMsg += "1.プログラムが異常終了したため、前回のアクセス情報が残ってしまっている。\r\n";
						strMsg += "2.同じライセンスを不正にコピーして使用している人がいる。\r\n\r\n";
						strMsg += "1である場合はこのまま続行してください。\r\n";
						strMsg += "2である場合には続行すると排他制御が正常に行えずデータの不整合や異常動作を引き起こす可能性があります。\r\n";
						strMsg += "この場合は中断してください。\r\n";
						// For license level 0 the message adds that all such users share one
						// license, so any concurrent use of that level triggers this warning.
						if(p_lic_lvl == 0) {
							strMsg += "体験版は全て同じライセンスとして扱われます。\r\n";
							strMsg += "このため、他に体験版を使用されている人がいる場合にもこの状態になります。\r\n";
						}
						strMsg += "検出された既存のライセンスは "+dfrom.ToShortDateString()+" "+dfrom.ToShortTimeString()+" ころに使用されました。\r\n";
						if(strUserID.Length > 0) {
							strMsg += "この時のログインユーザは「" + strUserID + "」さんです。\r\n";
						}
						strMsg += "続行しますか？";
						DialogResult dlgret;
						// The default button is No, so pressing Enter aborts. Yes deletes the
						// leftover row and continues.
						dlgret = MessageBox.Show(strMsg, "ＳＥエストpro", 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button2);
						if(dlgret == DialogResult.Yes) {
							dbuff = "delete from SEXCL where NLICID = " + p_lic_id.ToString();
							RunSQL2(dbuff);
						}
						else {
							bret = false;
						}
					}
					// Closes the reader when no row was found; when a row was read, the branch
					// above has already closed it.
					if(!sdr.IsClosed) {
						sdr.Close();
					}
				}
				//SEXCLにこのライセンスを書き込み
				if(bret) {
					// Registers this session. The text values go through ReplaceSQL, which adds
					// the quotes, and GETDATE() stamps the server time that a later warning shows.
					dbuff = "insert into SEXCL (NLICID,CNAME,CUSERID,DDATE) values (";
					dbuff += p_lic_id.ToString();
					dbuff += "," + ReplaceSQL(p_lic_username);
					dbuff += "," + ReplaceSQL(p_userid);
					dbuff += ",GETDATE())";
					bret = RunSQL2(dbuff);
					if(!bret) {
						MsgBoxSysErr("排他制御テーブルの書き込みに失敗しました。", null);
					}
				}
				// Commits on success and rolls back on refusal or failure, so the LEXCL copy and
				// the deletion are undone when the user aborts.
				EndSQL(bret);	//唯の終了

			}
			else {
				MsgBoxSysErr("", null);
			}
			// Also false when StartSQL could not open the connection.
			p_lic_excl = bret;
			return bret;
		}
		#endregion

		#region ファイル読書の簡便ルーチン

		public string getCurPath()
		{
			// Folder of the running assembly. mkCocomoHtml looks for its template there.
			string fpath = Assembly.GetExecutingAssembly().Location;
			fpath = Path.GetDirectoryName(fpath);
			return fpath;
		}
		//テキストファイルの読込(自ＰＧのあるフォルダにある)
		public bool readText(string fpath, ref string fbuff)
		{
			bool bret = false;
			try {
				// Reads the whole file as Shift-JIS. On failure the exception text goes to
				// p_strSysErr, fbuff becomes empty and false is returned.
				using(StreamReader objResult = new StreamReader(fpath, Encoding.GetEncoding("Shift-JIS"))) {
					fbuff = objResult.ReadToEnd();
					bret = true;
				}
			}
			catch(Exception ex) {
				p_strSysErr = ex.Message;
				fbuff = "";
			}
			return bret;
		}
		//テキストファイルの書き込み
		public bool writeText(string fpath, string fbuff)
		{
			bool bret = false;
			try {
				// The false argument overwrites any existing file instead of appending to it, and
				// the text is written in Shift-JIS.
				using(StreamWriter objResult = new StreamWriter(fpath, false, Encoding.GetEncoding("Shift-JIS"))) {
					objResult.Write(fbuff);
					bret = true;
				}
			}
			catch(Exception ex) {
				p_strSysErr = ex.Message;
				fbuff = "";
			}
			return bret;
		}
		//バイナリファイルの読込
		public byte[] readBin(string fpath)
		{
			byte[] bret = null;
			try {
				// Reads the whole file in one call. Returns null when the file cannot be opened or
				// read, with the message left in p_strSysErr.
				using(FileStream f = File.OpenRead(fpath)) {
					BinaryReader br = new BinaryReader(f);
					bret = br.ReadBytes((int)f.Length);
				}
			}
			catch(Exception ex) {
				p_strSysErr = ex.Message;
			}
			return bret;
		}
		#endregion

		#region 外部プロセス
		public bool startIE(string url)
		{
			bool bret = false;
			try {
				Process prc;
				ProcessStartInfo pif = new ProcessStartInfo();
				// Starts the program named iexplore with the URL as its argument. Returns true
				// only when a process object comes back.
				pif.FileName = "iexplore";
				pif.Arguments = url;
				prc = Process.Start(pif);
				if(prc != null) {
					bret = true;
				}
			}
			catch(Exception ex) {
				p_strSysErr = ex.Message;
			}
			return bret;
		}
		#endregion

		#region フォーム周りの処理

		//モニター一杯で指定のポジションに移動する
		public void MoveForm(Form frm,int align)
		{
			// align 0 leaves the form where it is. 1 restores the saved position, clamped so at
			// least 20 pixels stay on screen. 2 to 5 place the form in the bottom-right,
			// top-right, bottom-left and top-left corners.
			if(align != 0) {
				int x,y;
				int sx,sy;

				x = y = 0;
				// Uses 640x480 when WMI reports no display configuration. With several
				// configurations, the last one enumerated wins.
				sx = 640;
				sy = 480;
				ManagementObjectSearcher srch;
				srch = new ManagementObjectSearcher(new SelectQuery("Win32_DisplayConfiguration"));
				foreach (ManagementObject mo in srch.Get()) {
					foreach(PropertyData pd in mo.Properties){
						if(pd.Name=="PelsWidth"){
							sx = int.Parse(pd.Value.ToString());
						}
						else if(pd.Name == "PelsHeight"){
							sy = int.Parse(pd.Value.ToString());
						}
					}
				}
				ldPoint();
				switch(align) {
					case(1):
						x = p_xpos;
						y = p_ypos;
						// For example, on a 1024x768 screen a saved x of 1100 becomes 1004.
						if(x > sx - 20) {
							x = sx - 20;
						}
						if(y > sy - 20) {
							y = sy - 20;
						}
						break;
					case(2):
						x = sx - frm.Width;
						y = sy - frm.Height;
						break;
					case(3):
						x = sx - frm.Width;
						y = 0;
						break;
					case(4):
						x = 0;
						y = sy - frm.Height;
						break;
					case(5):
						x = 0;
						y = 0;
						break;
				}
				Point pnt = new Point(x, y);

				frm.DesktopLocation = pnt;
			}
		}
		//フォームの位置を登録する
		public void setPoint(Form frm)
		{
			// Keeps the last stored position when the form is minimised, so a minimised window
			// does not overwrite it.
			if(frm.WindowState != FormWindowState.Minimized) {
				p_xpos = frm.Left;
				p_ypos = frm.Top;
			}
		}
		#endregion

		#region 型変換等
		//文字チェック----
		public bool IsHAN(string strIn)
		{
			// Accepts only ASCII digits, letters, hyphen and underscore. An empty string passes.
			for(int i = 0; i < strIn.Length; i++) {
				char c = strIn[i];
				if((c < '0' || c > '9')
				   && (c < 'A' || c > 'Z')
				   && (c < 'a' || c > 'z')
				   ) {
					switch(c) {
						case '-':
						case '_':
							break;
						default:
							return false;
					}
				}
			}
			return true;
		}
		public bool IsIP(string strIn)
		{
			// Checks characters only, not the dotted structure or the range of each number. An
			// empty string passes.
			for(int i = 0; i < strIn.Length; i++) {
				char c = strIn[i];
				if(c < '0' || c >'9') {
					if(c != '.') {
						return false;
					}
				}
			}
			return true;

		}
		public static int ToInt(string strData)
		{
			// An empty string gives 0. Otherwise NumberStyles.Any allows signs, separators,
			// currency symbols and a decimal point, and Parse throws on text it still cannot
			// convert.
			if(strData.Length>0) {
				return int.Parse(strData, NumberStyles.Any);
			}
			else {
				return 0;
			}
		}
		public static int ToInt(object o)
		{
			// null and DBNull both become 0. Any other object is converted through its string
			// form.
			int ret = 0;
			if(o == null) {
				ret = 0;
			}
			else if (o == System.DBNull.Value) {
				ret = 0;
			}
			else {
				ret = ToInt(o.ToString());
			}
			return ret;
		}
		public static object ToIntDBNull(object o)
		{
			// Keeps DBNull for null input so the result can be stored back into a nullable column.
			object ret = System.DBNull.Value;
			if(o != null
				&& o != System.DBNull.Value) {
				ret = ToInt(o.ToString());
			}
			return ret;
		}
		public static long ToLong(string strData)
		{
			if(strData.Length > 0) {
				return long.Parse(strData, NumberStyles.Any);
			}
			else {
				return 0;
			}
		}
		public static long ToLong(object o)
		{
			long ret = 0;
			if(o == null) {
				ret = 0;
			}
			else if (o == System.DBNull.Value) {
				ret = 0;
			}
			else {
				double d = 0;
				// A boxed double is first rounded with the "0" format, because long.Parse rejects
				// a fractional value. For example, 2.6 becomes "3" and then 3.
				if(o.GetType() == d.GetType()) {
					d = (double)o;
					ret = ToLong( d.ToString("0"));
				}
				else {
					ret = ToLong(o.ToString());
				}
            }
			return ret;
		}
		public static double ToDouble(string strData)
		{
			if(strData.Length > 0) {
				return double.Parse(strData, NumberStyles.Any);
			}
			else {
				return 0;
			}
		}
		public static double ToDouble(object o)
		{
			double ret = 0;
			if(o == null) {
				ret = 0;
			}
			else if (o == System.DBNull.Value) {
				ret = 0;
			}
			else {
				ret = ToDouble(o.ToString());
			}
			return ret;
		}
		public static decimal ToDecimal(string strData)
		{
			if(strData.Length > 0) {
				return decimal.Parse(strData, NumberStyles.Any);
			}
			else {
				return 0;
			}
		}
		public static decimal ToDecimal(object o)
		{
			decimal ret = 0;
			if(o == null) {
				ret = 0;
			}
			else if (o == System.DBNull.Value) {
				ret = 0;
			}
			else {
				ret = ToDecimal(o.ToString());
			}
			return ret;
		}
		public static String ToStr(object o)
		{
			return ToStr(o,"");
		}
		public static String ToStr(object o, string strNull)
		{
			// Returns strNull for null or DBNull. ToStr(o) uses an empty string for that case.
			string ret = strNull;
			if(o != null && o != System.DBNull.Value) {
				ret = o.ToString();
			}
			return ret;
		}
		public static bool BandB(bool a,bool b)
		{
			// Logical AND of the two flags; calcTotals uses it to test the combined summing mode.
			bool bret = false;
			if(a){
				if(b) {
					bret = true;
				}
			}
			return bret;
		}
		public static bool IandB(int iData, int iFlg)
		{
			// True when any bit of iFlg is set in iData. This differs from IsA, which needs all
			// bits of the flag.
			bool bret = false;
			if((iData & iFlg) != 0) {
				bret = true;
			}
			return bret;
		}
		public bool IsInt(string strIn)
		{
			// Relies on ToInt throwing. An empty string therefore counts as an integer because
			// ToInt returns 0 for it, and so does text with separators such as "1,000".
			bool bret = false;
			try {
				ToInt(strIn);
				bret = true;
			}
			catch (Exception) {
				bret = false;
			}
			return bret;
		}
		//DBNullもチェックするIsNull
		public static bool IsNull(object o)
		{
			// Treats null, DBNull and any object whose string form is empty as null, so an empty
			// string counts as null too.
			bool bret = true;
			if(o != null
				&& o != System.DBNull.Value
				&& o.ToString().Length > 0) {
				bret = false;
			}
			return bret;
		}
		public static int BtoI(bool bIn)
		{
			if(bIn){
				return 1;
			}
			return 0;
		}
		public static int notBtoI(bool bIn)
		{
			return BtoI(!bIn);
		}
		public static bool ItoB(int iIn)
		{
			if(iIn == 0) {
				return false;
			}
			return true;
		}
		public static bool notItoB(int iIn)
		{
			return (!ItoB(iIn));
		}
		//文字 <-> ブール
		public static bool CtoB(object o)
		{
			// Only a first character of '1' means true. "10" is true, while "0", "" and "Y" are
			// false.
			bool bret = false;
			string strData = o.ToString();
			if(strData.Length > 0) {
				if(strData[0] == '1') {
					bret = true;
				}
			}
			return bret;
		}
		public static string BtoC(bool b)
		{
			string strRet = "0";
			if(b) {
				strRet = "1";
			}
			return strRet;
		}
		public static long OtoL(object obj)
		{
			if(obj == null) {
				return 0;
			}
			if(obj == System.DBNull.Value) {
				return 0;
			}
			return ToLong(obj.ToString());
		}

		public static string ToCSV(StringCollection strs, string q)
		{
			// Wraps each item in q and joins the results with commas. For example, items a and b
			// with q set to "'" give 'a','b'.
			string strRet = "";
			for(int i=0; i<strs.Count; i++) {
				if(i > 0) {
					strRet += ",";
				}
				strRet +=q + strs[i] + q;
			}
			return strRet;
		}

		#endregion

		#region 入力内容チェック

		//文字文字の入力必須＋半角英のチェック
		public bool chkStrPara(String strIn, int mode)
		{
			// The tests run in the order required, letters and digits, number, then IP, and the
			// first failure sets p_strErr and skips the rest. For example, mode CHK_ESS_NUM fails
			// "" on the required test and "12a" on the number test.
			bool bret = true;
			if((mode & CommCls.CHK_ESS) != 0) {
				if(strIn.Length == 0) {
					p_strErr ="必須項目が入力されていません。";
					bret = false;
				}
			}
			if(bret && (mode & CommCls.CHK_HAN) != 0) {
				if(IsHAN(strIn) == false) {
					p_strErr = "許可された半角英数文字以外が使用されています。";
					bret = false;
				}
            }
			if(bret && (mode & CommCls.CHK_NUM) != 0) {
				if(IsInt(strIn) == false) {
					p_strErr ="数値のみ入力可能です。";
					bret = false;
				}
            }
			if(bret && (mode & CommCls.CHK_IP) != 0) {
				if(IsIP(strIn) == false) {
					p_strErr = "数値とピリオド以外が使用されています。";
					bret = false;
				}
			}
			return bret;
		}
		//コンボボックスの項目が選択されているかチェック
		public static bool chkCmbPara(ComboBox cmb)
		{
			// A selected item always passes. With no selection, the box passes only when it has
			// non-empty typed text.
			bool bret = true;
			if(cmb.SelectedIndex == -1) {
				if(IsNull(cmb.AccessibilityObject)) {
					bret = false;
				}
				else if(IsNull(cmb.Text)) {
					bret = false;
				}
				else if(cmb.Text.Length == 0) {
					bret = false;
				}
			}
			return bret;
		}
		//指定文字列の中身を比較
		private bool cmpDRV(DataRowView r1, DataRowView r2,
											string[] Clms)
		{
			// Compares the columns as strings and stops at the first difference. When i reaches
			// Clms.Length every column matched, and an empty column list counts as equal.
			bool bret = true;
			int i;
			for(i = 0; i < Clms.Length; i++) {
				if(r1[Clms[i]].ToString() != r2[Clms[i]].ToString()) {
					break;
				}
			}
			if(i < Clms.Length) {
				bret = false;
			}
			return bret;
		}
		//値の重複チェック
		//intChkは１始まりの数値じゃないと変になるので注意
		public bool chkUnique(DataView dv, DataRowView r, string[] chkClms, string[] keyClms, string strMsg)
		{
			// A row is a duplicate when its check columns equal r's but its key columns differ, so
			// r itself, with the same key, is skipped. When a message is given, the user may
			// accept the duplicate, and the result becomes true again.
			bool bret = true;
			for(int i = 0; i < dv.Count; i++) {
				DataRowView row = dv[i];
				if(cmpDRV(r, row, chkClms) && (!cmpDRV(r, row, keyClms))) {
					bret = false;		//重複していた
					if(strMsg.Length > 0) {
						if(DialogResult.Yes == MsgBoxYN(strMsg + "\r\n「はい」ならそのまま続行します。", "重複確認")) {
							bret = true;
						}
					}
					break;
				}
			}
			return bret;
		}

		#endregion

		#region レジストリ入出力
		//データの読込
		public object Reg_ld(string subkey, string valname, object defval)
		{
			// Returns defval when the key or value is missing or reading fails. Failures other
			// than a missing value leave their message in p_strSysErr.
			object ret;
			ret = defval;
			try {
				RegistryKey reg = Registry.CurrentUser.OpenSubKey(REG_ROOT + subkey);
				if(reg != null) {
					try {
						ret = reg.GetValue(valname, defval);
					}
					catch (NullReferenceException) {	//キーがあっても値が存在しないと例外発生
					}
					finally {
						reg.Close();
					}
				}
			}
			catch (Exception ex) {
				p_strSysErr = ex.Message;
			}
			return ret;
		}
		//データの書き込み
		public void Reg_sv(string subkey, string valname, object value)
		{
			try {
				// CreateSubKey opens the key or creates it, so the first write builds the whole
				// path.
				RegistryKey reg = Registry.CurrentUser.CreateSubKey(REG_ROOT + subkey);
				if(reg != null) {
					try {
						reg.SetValue(valname, value);
					}
					finally {
						reg.Close();
					}
				}
			}
			catch(Exception ex) {
				p_strSysErr = ex.Message;
			}
		}
		//ログイン情報の読込
		public bool ldLoginInfo()
		{
			// Values are read in order. A missing value throws NullReferenceException, which is
			// caught, so the remaining fields keep their previous values and true is still
			// returned.
			bool bret = true;
			try {
				RegistryKey reg = Registry.CurrentUser.OpenSubKey(REG_ROOT + REG_LOGIN);
				if(reg != null) {
					try {
						p_userid = reg.GetValue(REG_LOGIN_USERID).ToString();
						p_svname = reg.GetValue(REG_LOGIN_SVNAME).ToString();
						// svLoginInfo stores the auto flag as an integer, so it unboxes to int
						// here.
						p_autologin = ItoB((int)reg.GetValue(REG_LOGIN_AUTO));
						byte[] bs;
						// The connection string and password are byte arrays decoded by
						// cCrypt.DesDecode, the counterpart of the DesEncode calls in svLoginInfo.
						bs = (byte[])reg.GetValue(REG_LOGIN_CONNSTR);
						p_connstr = cCrypt.DesDecode(bs);
						bs = (byte[])reg.GetValue(REG_LOGIN_PASSWD);
						p_passwd = cCrypt.DesDecode(bs);
						//以下はイレギュラーに読み込む
						//無かったときは下記のデフォルト
						p_connsql = reg.GetValue(REG_LOGIN_CONNBASE_SQL, "workstation id=$wstation$;packet size=4096;user id=$userid$;Password=$passwd$;data source=$server$;persist security info=False;initial catalog=$dbname$").ToString();
						p_connwin = reg.GetValue(REG_LOGIN_CONNBASE_WIN, "workstation id=$wstation$;packet size=4096;integrated security=SSPI;data source=$server$;persist security info=True;initial catalog=$dbname$").ToString();
					}
					catch (NullReferenceException) {	//キーがあっても値が存在しないと例外発生
					}
					finally {
						reg.Close();
					}
				}
			}
			catch (Exception ex) {
				bret = false;
				p_strSysErr = ex.Message;
			}
			return bret;
		}
		//ログイン情報の書き込み
		public bool svLoginInfo()
		{
			// Writes the user ID and server as text, the auto flag as 0 or 1, and the connection
			// string and password as encoded bytes. Any failure returns false with the message in
			// p_strSysErr.
			bool bret = true;
			try {
				RegistryKey reg = Registry.CurrentUser.CreateSubKey(REG_ROOT + REG_LOGIN);
				if(reg != null) {
					try {
						reg.SetValue(REG_LOGIN_USERID, p_userid);
						reg.SetValue(REG_LOGIN_SVNAME, p_svname);
						reg.SetValue(REG_LOGIN_AUTO, BtoI(p_autologin));
						byte[] bs;
						bs = cCrypt.DesEncode(p_connstr);
						reg.SetValue(REG_LOGIN_CONNSTR, bs);
						bs = cCrypt.DesEncode(p_passwd);
						reg.SetValue(REG_LOGIN_PASSWD, bs);
					}
					finally {
						reg.Close();
					}
				}
			}
			catch (Exception ex) {
				bret = false;
				p_strSysErr = ex.Message;
			}
			return bret;
		}
		//集計の規定
		public bool svFuncSum()
		{
			// Saves only the two summary mode flags, so a change from RotatFuncSum can be saved
			// without rewriting every option.
			bool bret = true;
			try {
				RegistryKey reg = Registry.CurrentUser.CreateSubKey(REG_ROOT + REG_OPT);
				if(reg != null) {
					try {
						reg.SetValue(REG_OPT_B_FUNCSUM, BtoI(p_b_funcSum));
						reg.SetValue(REG_OPT_B_CCMSUMLOC, BtoI(p_b_ccmsumloc));
					}
					finally {
						reg.Close();
					}
				}
			}
			catch (Exception ex) {
				bret = false;
				p_strSysErr = ex.Message;
			}
			return bret;
		}
		//オプション情報の書き込み
		public bool svOptInfo()
		{
			// Writes every option value, including both summary flags that svFuncSum also writes.
			bool bret = true;
			try {
				RegistryKey reg = Registry.CurrentUser.CreateSubKey(REG_ROOT+REG_OPT);
				if(reg != null) {
					try {
						reg.SetValue(REG_OPT_DMAKE_Y,p_dmake.Year);
						reg.SetValue(REG_OPT_DMAKE_M, p_dmake.Month);
						reg.SetValue(REG_OPT_DMAKE_D, p_dmake.Day);
						reg.SetValue(REG_OPT_B_DMAKE, BtoI(p_b_dmake));
						reg.SetValue(REG_OPT_NUMMAX, p_numMax);
						reg.SetValue(REG_OPT_B_NUMMAX, BtoI(p_b_numMax));
						reg.SetValue(REG_OPT_GRIDVIEWID, p_gvID);
						reg.SetValue(REG_OPT_B_FUNCSUM, BtoI(p_b_funcSum));
						reg.SetValue(REG_OPT_B_CCMSUMLOC, BtoI(p_b_ccmsumloc));
						reg.SetValue(REG_OPT_URL, p_url);
						reg.SetValue(REG_OPT_HSHAREBASE, p_hsb);
					}
					finally {
						reg.Close();
					}
				}
			}
			catch (Exception ex) {
				bret = false;
				p_strSysErr = ex.Message;
			}
			return bret;
		}
		//ウインドウ位置情報の読込
		public bool ldPoint()
		{
			// A missing x or y makes the int unboxing throw NullReferenceException, which is
			// caught and leaves the previous position. MoveForm calls this before applying align
			// 1.
			bool bret = true;
			try {
				RegistryKey reg = Registry.CurrentUser.OpenSubKey(REG_ROOT + REG_POINT);
				if(reg != null) {
					try {
						p_xpos = (int)reg.GetValue(REG_POINT_X);
						p_ypos = (int)reg.GetValue(REG_POINT_Y);
					}
					catch (NullReferenceException) {	//キーがあっても値が存在しないと例外発生
					}
					finally {
						reg.Close();
					}
				}
			}
			catch (Exception ex) {
				bret = false;
				p_strSysErr = ex.Message;
			}
			return bret;
		}
		//ウインドウ位置情報の書き込み
		public bool svPoint()
		{
			bool bret = true;
			try {
				RegistryKey reg = Registry.CurrentUser.CreateSubKey(REG_ROOT + REG_POINT);
				if(reg != null) {
					try {
						reg.SetValue(REG_POINT_X, p_xpos);
						reg.SetValue(REG_POINT_Y, p_ypos);
					}
					finally {
						reg.Close();
					}
				}
			}
			catch (Exception ex) {
				bret = false;
				p_strSysErr = ex.Message;
			}
			return bret;
		}
		//カーソル位置情報の読込
		public bool ldCur()
		{
			// Restores the project and function that were current when svCur last ran. A missing
			// value is skipped silently.
			bool bret = true;
			try {
				RegistryKey reg = Registry.CurrentUser.OpenSubKey(REG_ROOT + REG_CUR);
				if(reg != null) {
					try {
						p_startProjID = reg.GetValue(REG_CUR_PROJID).ToString();
						p_startFuncID = reg.GetValue(REG_CUR_FUNCID).ToString();
					}
					catch (NullReferenceException) {	//キーがあっても値が存在しないと例外発生
					}
					finally {
						reg.Close();
					}
				}
			}
			catch (Exception ex) {
				bret = false;
				p_strSysErr = ex.Message;
			}
			return bret;
		}
		//カーソル位置情報の書き込み
		public bool svCur()
		{
			bool bret = true;
			try {
				RegistryKey reg = Registry.CurrentUser.CreateSubKey(REG_ROOT + REG_CUR);
				if(reg != null) {
					try {
						reg.SetValue(REG_CUR_PROJID, p_projID);
						reg.SetValue(REG_CUR_FUNCID, p_funcID);
					}
					finally {
						reg.Close();
					}
				}
			}
			catch (Exception ex) {
				bret = false;
				p_strSysErr = ex.Message;
			}
			return bret;
		}
		//バージョン情報のチェック
		public bool chkAgrVer()
		{
			// Reads from LocalMachine. Only a stored value of exactly 1 counts, and a missing key
			// or a read error gives false.
			int bret = 0;
			bool bret2 = false;
			try {
				RegistryKey reg = Registry.LocalMachine.OpenSubKey(REG_ROOT + REG_AGR);
				if(reg != null) {
					try {
						bret = (int)reg.GetValue(REG_AGR_VER, 0);
					}
					catch (NullReferenceException) {	//キーがあっても値が存在しないと例外発生
					}
					finally {
						reg.Close();
					}
				}
			}
			catch (Exception ex) {
				p_strSysErr = ex.Message;
			}
			if(bret == 1) {
				bret2 = true;
			}
			return (bret2);
		}
		//バージョン情報の書き込み
		public void svAgrVer()
		{
			try {
				// Writes under LocalMachine. Any failure only sets p_strSysErr.
				RegistryKey reg = Registry.LocalMachine.CreateSubKey(REG_ROOT + REG_AGR);
				if(reg != null) {
					try {
						reg.SetValue(REG_AGR_VER, 1);
					}
					finally {
						reg.Close();
					}
				}
			}
			catch (Exception ex) {
				p_strSysErr = ex.Message;
			}
		}
		//レジストリの書き込み
		//起動回数カウント用
		public bool svEtc()
		{
			bool bret = true;
			try {
				RegistryKey reg = Registry.LocalMachine.CreateSubKey(REG_ROOT + REG_ETC);
				if(reg != null) {
					try {
						// The start date is saved as year, month and day joined by slashes without
						// zero padding, and both strings are encoded by cCrypt.DesEncode before
						// writing.
						string strData = p_startDate.Year.ToString() + "/" + p_startDate.Month.ToString() + "/" + p_startDate.Day.ToString();
						byte[] bs1 = cCrypt.DesEncode(strData);
						reg.SetValue(REG_ETC_STARTDATE, bs1);
						byte[] bs2 = cCrypt.DesEncode(p_runTime.ToString());
                        reg.SetValue(REG_ETC_RUNTIME, bs2);
					}
					finally {
						reg.Close();
					}
				}
			}
			catch (Exception ex) {
				bret = false;
				p_strSysErr = ex.Message;
			}
			return bret;
		}


		#endregion
		#endregion

		#region データセットを絡めた処理
		#region データ読込

		//1テーブル分のデータを読み込む
		public void loadOneTable(SqlDataAdapter da, string tblName, string strProjs)
		{
			//プロジェクトの条件指定を追加する
			string strSql;
			// Keeps the adapter's select text so the finally block can restore it. Without that,
			// repeated loads would stack WHERE clauses.
			strSql = da.SelectCommand.CommandText;
			if(!IsNull(strProjs)) {
				string v;
				// Maps the table name to the name used in the filter. For example, TFPADJ with
				// strProjs "('P1','P2')" appends " WHERE VFPADJ.CPROJID IN ('P1','P2')".
				switch(tblName.ToUpper()) {
				case "TFPADJ":
					v = "VFPADJ";
					break;
				case "TCOCOMO":
					v = "VCOCOMO";
					break;
				case "TFUNCTION":
					v = "VFUNCLST";
					break;
				case "TCHARGE":
					v = "VCHARGE";
					break;
				case "TFP":
					v = "VFP";
					break;
				default:
					v = tblName;
					break;
				}
				string strWhere;
				strWhere = " WHERE " + v + ".CPROJID IN " + strProjs;
				// The filter is appended with no AND, so the adapter's own select text must not
				// already contain a WHERE clause.
				da.SelectCommand.CommandText += strWhere;
			}
			// p_loading is true only during Fill, and the finally block resets it even if Fill
			// throws.
			p_loading = true;
			try {
				da.Fill(p_dsEst);
			}
			finally {
				da.SelectCommand.CommandText = strSql;
				p_loading = false;
			}
		}
		//keyが指定数以下のデータを全て読みダイナセットを整える
		//初回 または 大きく２回以上変わったら全て読み直すための処理
		public void ReLoadTable(SqlDataAdapter da, string tblName)
		{
			// Clears the table before refilling it, so rows the query no longer returns disappear
			// and pending edits are lost. The filter uses p_projs.
			p_dsEst.Tables[tblName].Clear();
			loadOneTable(da, tblName, p_projs);
		}

		public bool chkReLoad(string tblName, string projid, string funcid)
		{
			// Returns true when the table already holds rows for the project, and for the function
			// if one is given. With an empty projid any row counts, and funcid is inserted
			// unquoted, so it must be numeric text.
			bool bret = false;
			using(DataView dv = new DataView()) {
				dv.Table = p_dsEst.Tables[tblName];

				if(projid.Length > 0) {
					dv.RowFilter = "CPROJID = '" + projid + "'";
					if(funcid.Length > 0) {
						dv.RowFilter = dv.RowFilter + " AND NFUNCID = " + funcid;
					}
				}
				//見つからなかったら読込
				if(dv.Count > 0) {
					bret = true;
				}
			}
			return bret;
		}
		//読み込みの記録を元に戻す
        public void setNoCheng(string tbName)
		{
			// AcceptChanges marks every row as unchanged, so a later DaUpdate sends nothing for
			// the edits made so far.
			p_dsEst.Tables[tbName].AcceptChanges();
		}
		#endregion

		#region ＳＱＬ作成処理補助
		//文字列を「'」で囲む
		public static string ReplaceSQL(string strSql)
		{
			// Doubles single quotes, escapes double quotes and backslashes, then wraps the result
			// in single quotes. For example, O'Neil becomes 'O''Neil'.
			string strRet = strSql;
			strRet = strRet.Replace("'", @"''");
			strRet = strRet.Replace("\"", "\\\"");
			strRet = strRet.Replace(@"\", @"\\");
			strRet = "'" + strRet + "'";
			return strRet;
		}
		//指定されたデータの列をＳＱＬ文字列に整形する
		//テーブル名は音痴じゃ
		public static string FmtSQL(DataRowView row, string clmname)
		{
			// The first letter of the column name picks the literal form. D columns are quoted as
			// they are, N columns are written raw, and all others go through ReplaceSQL; DBNull
			// always gives NULL. For example, NCOUNT 5 gives 5 and CNAME ab gives 'ab'.
			string strRet;
			object o = row[clmname];
			if(o == System.DBNull.Value) {
				strRet = "NULL";
			}
			else {
				switch(clmname.ToUpper()[0]) {
				case 'D':
					strRet = o.ToString();
					strRet ="'" + strRet + "'";
					break;
				case 'N':
					strRet = o.ToString();
					break;
				default:
					strRet = o.ToString();
					strRet = ReplaceSQL(strRet);
					break;
				}
			}
			return strRet;
		}
		public static string FmtSet(DataRowView row, string clmname)
		{
			string strRet;
			// Builds "column = literal" for an UPDATE SET list.
			strRet = clmname + " = " + FmtSQL(row, clmname);
			return strRet;
		}
		public static string FmtWhere(string strWhere,
			string strLeft, object data)
		{
			// Adds AND between conditions. strLeft must include the operator, and its first letter
			// picks the literal form: FmtWhere("", "NID = ", 3) gives "NID = 3", and a second call
			// appends " AND ...".
			if(strWhere.Length > 0) {
				strWhere += " AND ";
			}
			string strRight;
			switch(strLeft.ToUpper()[0]) {
			case 'D':
				strRight = data.ToString();
				strRight = "'" + strRight + "'";
				break;
			case 'N':
				strRight = data.ToString();
				break;
			default:
				strRight = data.ToString();
				strRight = ReplaceSQL(strRight);
				break;
			}
			strWhere =strWhere + strLeft + strRight;
			return strWhere;
		}
		#endregion
		#region データベースへのコマンド投入処理

		//DBオープンとトランザクション開始
		public bool StartSQL()
		{
			// Opens p_conn and starts a transaction that sqlCmd then uses. Pair every successful
			// call with EndSQL, which commits or rolls back and closes the connection.
			bool bret = true;
			try {
				p_conn.Open();
				p_trn = p_conn.BeginTransaction();
				sqlCmd.Transaction = p_trn;
			}
			catch (SqlException ex) {
				bret = false;
				p_strSysErr = ex.Message;
				p_intErr = ex.Number;
				p_strErr = "ＤＢのオープンに失敗しました。\n"
					+ p_strSysErr + "(" + p_intErr.ToString() + ")";
				// On a failed open or a failed BeginTransaction, the connection is closed again if
				// it did open, so the next StartSQL starts clean.
				if((p_conn.State & System.Data.ConnectionState.Open) == System.Data.ConnectionState.Open) {
					p_conn.Close();
				}
			}
			return bret;
		}
		//コミットとDBクローズ
		public bool EndSQL(bool bcommit)
		{
			bool bret = true;
			// Does nothing and returns true when the connection is already closed.
			if((p_conn.State & System.Data.ConnectionState.Open) == System.Data.ConnectionState.Open) {
				try {
					if(bcommit) {
						p_trn.Commit();
					} else {
						p_trn.Rollback();
					}
				} catch (SqlException ex) {
					p_strSysErr = ex.Message;
					p_intErr = ex.Number;
					p_strErr = "トランザクションの終了処理に失敗しました。\n"
						+ p_strSysErr + "(" + p_intErr.ToString() + ")";
					bret = false;
				}
				finally {
					// Runs even when commit fails. It always closes the connection and detaches
					// and disposes the transaction, so the next StartSQL can begin a new one.
					p_conn.Close();
					sqlCmd.Transaction = null;
					p_trn.Dispose();
					p_trn = null;
				}
			}
			return bret;
		}
		//Daにトランザクションを登録
		public static void setTrnToDa(SqlDataAdapter da, SqlTransaction trn)
		{
			// SqlClient requires commands on a connection with a pending transaction to carry that
			// transaction. Each command that exists gets trn; the select command is left
			// unchanged.
			if(da.InsertCommand != null) {
				da.InsertCommand.Transaction = trn;
			}
			if(da.UpdateCommand != null) {
				da.UpdateCommand.Transaction = trn;
			}
			if(da.DeleteCommand != null) {
				da.DeleteCommand.Transaction = trn;
			}
		}
		//Daにトランザクションを解除
		public static void unsetTrnToDa(SqlDataAdapter da)
		{
			if(da.InsertCommand != null) {
				da.InsertCommand.Transaction = null;
			}
			if(da.UpdateCommand != null) {
				da.UpdateCommand.Transaction = null;
			}
			if(da.DeleteCommand != null) {
				da.DeleteCommand.Transaction = null;
			}
		}

		//DataSetをDBに反映させる
		public bool DaUpdate(SqlDataAdapter da, string tbname)
		{
			// Opens the update command's connection only when it is closed, and closes it only in
			// that case, so a caller's open connection stays open.
			bool bret = false;
			SqlTransaction trn;
			SqlConnection con;
			bool OwnOpen = false;
			//Dbを開く
			con = da.UpdateCommand.Connection;
			try { 
				if((con.State & System.Data.ConnectionState.Open) == 0) {
					con.Open();
					OwnOpen = true;
				}
				// Each call uses its own transaction, so all rows of the table commit together or
				// none do.
				trn = con.BeginTransaction();
				//トランザクションをDaにセット
				try {
					setTrnToDa(da, trn);
                    da.Update(p_dsEst, tbname);
					trn.Commit();
					bret = true;
				}
				catch (SqlException ex) {
					trn.Rollback();
					MsgBoxDbErr("ＤＢの更新に失敗しました。(" + tbname + ")",
						null, ex);
				}
				catch (Exception ex) {
					trn.Rollback();
					MsgBoxSysErr("ＤＢの更新中にエラーが発生しました。(" + tbname + ")",
						null, ex);
				}
				finally {
					// Detaches the adapter's commands from the transaction in every case. On
					// failure, asks the user whether to reject the table's pending changes.
					unsetTrnToDa(da);
					if(!bret) {
						MsgBoxReject(tbname);
					}
				}
			}
			catch (Exception ex) {
				MsgBoxSysErr("ＤＢとの接続に失敗しました。", null, ex);
			}
			finally {
				if(OwnOpen) {
					con.Close();
				}
			}
			return bret;
		}
		//DataSetをDBに反映させる
		//トランザクションを引数で受けるバージョン
		public Int32 DaUpdateTrn(SqlDataAdapter da, string tbname, SqlTransaction trn)
		{
			// The caller owns trn and decides whether to commit or roll back. Returns the number
			// of rows Update affected, and exceptions propagate to the caller.
			Int32 i;
			setTrnToDa(da, trn);
			i = da.Update(p_dsEst, tbname);
			unsetTrnToDa(da);
			return i;
		}
		#endregion
		#region SQLコマンド発行

		//スカラー値の取得
		public object RunScalar(String strSql)
		{
			// Opens the shared connection only when needed and closes it only in that case, so it
			// works both inside a StartSQL transaction and on its own. Returns null on
			// SqlException, with the error in p_strErr.
			object retval = null;
			sqlCmd.CommandText = strSql;
			bool bPrivateOpen = false;

			//SQL保存
			p_sql2 = p_sql;
			// Keeps the previous and current SQL text for strSQL2 and strSQL.
			p_sql = strSql;

			try {
				if((p_conn.State & System.Data.ConnectionState.Open) != System.Data.ConnectionState.Open) {
					p_conn.Open();
					bPrivateOpen = true;
				}
				retval = sqlCmd.ExecuteScalar();
			}
			catch (SqlException ex) {
				p_strSysErr = ex.Message;
				p_intErr = ex.Number;
				p_strErr = "ＤＢの読込に失敗しました。\n"
					+ p_strSysErr + "(" + p_intErr.ToString() + ")";
			}
			finally {
				if(bPrivateOpen) {
					p_conn.Close();
				}
			}
			return retval;
		}

		//Selectコマンド発行
		public SqlDataReader RunSelect(String strSql)
		{
			// Does not open the connection, unlike RunScalar, so it must run between StartSQL and
			// EndSQL or on a connection the caller opened. The caller closes the returned reader,
			// and null comes back on SqlException.
			SqlDataReader ret = null;
			sqlCmd.CommandText = strSql;
			//SQL保存
			p_sql2 = p_sql;
			p_sql = strSql;
			try {
				ret = sqlCmd.ExecuteReader();
			}
			catch (SqlException ex) {
				p_strSysErr = ex.Message;
				p_intErr = ex.Number;
				p_strErr = "ＤＢの読込に失敗しました。\n"
					+ p_strSysErr + "(" + p_intErr.ToString() + ")";
			}
			return ret;
		}
		//更新コマンド発行(件数は取得しない)
		public bool RunSQL(String strSql)
		{
			// Also needs an open connection. The number of affected rows goes to p_intUpNum.
			bool bret = false;
			sqlCmd.CommandText = strSql;
			//SQL保存
			p_sql2 = p_sql;
			p_sql = strSql;
			try {
				p_intUpNum = sqlCmd.ExecuteNonQuery();
				bret = true;
				
			}
			catch (SqlException ex) {
				p_strSysErr = ex.Message;
				p_intErr = ex.Number;
				p_strErr = "ＤＢの更新に失敗しました。\n"
					+ p_strSysErr + "(" + p_intErr.ToString() + ")";
			}
			return bret;
		}
		//SET ARITHABORT ON
		//SET QUOTED_IDENTIFIER ON;
		//上記のSQLオプションを設定する
		void setSETOption( bool bset)
		{
			// Issues the two SET statements through RunSQL on the shared command, so they apply to
			// the session of p_conn.
			string dbuff;
			string dmode = "OFF";
			if(bset) {
				dmode = "ON";
			}
			dbuff = "SET ARITHABORT " + dmode; 
			RunSQL(dbuff);
			dbuff = "SET QUOTED_IDENTIFIER " + dmode;
			RunSQL(dbuff);
		}

		//書き込み用更新コマンド発行
		public bool RunSQL2(string strSql)
		{
			// Turns both options on for this one statement and back off afterwards, even when it
			// fails. The return value is the statement's own result.
			setSETOption(true);
			bool bret = RunSQL(strSql);
			setSETOption(false);
			return bret;
		}

		#endregion

		#region その他の操作

		//DataViewにある内容を全て削除する
		public void dvDelete(DataView dv)
		{
			// Deletes index 0 Count times, because each deleted row leaves the view and shifts the
			// rest down. The count is taken before the loop starts.
			int f = dv.Count;
			for(int i = 0; i < f; i++) {
				dv[0].Delete();
			}
		}

		//指定条件に最初にヒットしたデータの指定列のデータを返す
		public object rdOneClm(string tbname, string clmname, string strWhere)
		{
			// Reuses dvWork with the given filter. Returns the first match's column, or DBNull
			// when nothing matches.
			object retval;
			dvWork.Table = p_dsEst.Tables[tbname];
			dvWork.RowFilter = strWhere;
			if(dvWork.Count >= 1) {
				retval = dvWork[0][clmname];
			}
			else {
				retval = System.DBNull.Value;
			}
			return retval;
		}
		public string rdOneClmStr(string tbname, string clmname, string strWhere)
		{
			string strRet;
			object o = rdOneClm(tbname, clmname, strWhere);
			if(IsNull(o)) {
				strRet ="";	//null strじゃまずいので必ず""で返す
			}
			else {
				strRet = o.ToString();
			}
			return strRet;
		}
		//区分値の名称を返す
		public string getDivName(int did, int val)
		{
			string strRet;
			// Looks up the MDIV name for a division and value. For example, did 3 and val 2 filter
			// "NDID = 3 AND NVAL = 2".
			string strWhere = "NDID = " + did.ToString() + " AND NVAL = " + val.ToString();
			strRet = rdOneClmStr("MDIV", "CNAME", strWhere);
			return strRet;
		}
		#endregion

		#region コンボボックスへの単純なデータの投入
		#region 区分コードを投入
		//コンボボックスにデフォルト設定
		public void setCmbDef(ComboBox obj)
		{
			// DataSource must be a DataView with a CDEF column. Selects the first row whose CDEF
			// is "1" and leaves the selection alone when no row is.
			DataView dv = (DataView)obj.DataSource;
			for(int i = 0; i < dv.Count; i++) {
				if(dv[i]["CDEF"].ToString() == "1") {
					obj.SelectedIndex = i;
					break;
				}
			}
		}
		//コンボボックスに区分値をＤＳからセット
		public void setDivCmb(ComboBox obj, int id, DataView dv)
		{
			// Binds the caller's view, so the combo box follows later changes to MDIV and the
			// caller keeps ownership of dv.
			dv.Table = p_dsEst.Tables["MDIV"];
			dv.RowFilter = "NDID = " +id.ToString();
			dv.Sort = "NSORT, NVAL";
			obj.DataSource = dv;
			obj.DisplayMember = "CNAME";
			obj.ValueMember = "NVAL";
			setCmbDef(obj);
		}
		//コンボボックスに区分値をＤＳからを自分でセット
		public void setDivCmb(ComboBox obj, int id)
		{
			// Adds ItemData items instead of binding. When no row has CDEF "1" the first item is
			// selected, and when several do, the last one wins.
			int i;
			int iSetPos = 0;
			int ipos;
			DataView dv = new DataView();
			dv.Table = p_dsEst.Tables["MDIV"];
			dv.RowFilter = "NDID = " + id.ToString();
			dv.Sort = "NSORT, NVAL";
			for(i = 0; i < dv.Count; i++) {
				DataRowView drow = dv[i];
				ItemData iobj = new ItemData(drow["CNAME"].ToString(), drow["NVAL"]);
				ipos = obj.Items.Add(iobj);
				if(drow["CDEF"].ToString() == "1") {
					iSetPos = ipos;
				}
			}
			obj.SelectedIndex = iSetPos;
			dv.Dispose();
		}
		#endregion
		#region 任意のテーブルを投入
		//コンボにセットする用のデータービューを投入する
		//	strTbName	:=採用するテーブル
		//	strDspClm	:=表示する列
		//	StrValClm	:=値にする列
		//	strWhere	:=抽出条件(nullの場合は全行)
		public void setDbCmb(ComboBox obj, string strTbName, string strDspClm, string strValClm, string strWhere)
		{
			// The table must have an NSORT column because the sort always begins with it. Items
			// are appended to whatever the combo box already holds, and nothing is preselected.
			int i;
			DataView dv = new DataView();
			dv.Table = p_dsEst.Tables[strTbName];
			dv.Sort = "NSORT," + strValClm;
			if(strWhere != null) {
				dv.RowFilter = strWhere;
			}
			for(i = 0; i < dv.Count; i++) {
				DataRowView drow = dv[i];
				ItemData iobj = new ItemData(drow[strDspClm].ToString(), drow[strValClm]);
				obj.Items.Add(iobj);
			}
			dv.Dispose();
		}
		#endregion
		#region アイテムオブジェクトのデータでコンボボックスのアイテムを選択する
		public void setCmbSelItem(ComboBox obj, object data)
		{
			// Matches with Equals on the stored value, so the types must match: a boxed int 3 does
			// not equal a long 3 or the string "3".
			for(int i = 0; i < obj.Items.Count; i++) {
				if(((ItemData)obj.Items[i]).data.Equals(data)) {
					obj.SelectedIndex = i;
					break;
				}
			}
		}
		#endregion
		#endregion

		#region しよもに利用する高度なルーチン
		#region SQL文で用いる指定した列の羅列を作成する
		//SQL文のIN句に使う
		//他
		public string mkDvToCnm(DataView dv, string clmName)
		{
			// Builds a comma-separated list of SQL literals for an IN clause. For example, rows
			// with CPROJID P1 and P2 give 'P1', 'P2', and an empty view gives an empty string.
			int i;
			string s = "";
			for(i = 0; i < dv.Count; i++) {
				DataRowView drow = dv[i];
				if(s.Length > 0) {
					s += ", ";
				}
				s += FmtSQL(drow,clmName);
			}
			return s;

		}
		#endregion

		#region メモ化しないといけないルーチン
		//プロジェクト、機能の完全名称を作る
		public string getFullFuncName(string projid, string funcid)
		{
			string strRet;
			string strSql;
			object o;
            // Calls the database function named with the p_fuser prefix on the matching TFUNCTION
            // row. When RunScalar fails or no row matches, a fixed message text is returned
            // instead.
            strSql = "select " + p_fuser + ".getFullFuncName(CPPROJID,NPFUNCID,CSFUNC) from TFUNCTION";
			strSql += " where CPROJID = '" + projid.Replace("'", "''")
				+"' AND NFUNCID = '" + funcid.Replace("'", "''") + "'";
			o = RunScalar(strSql);
			if(o == null) {
				strRet = "【機能名称の取得に失敗しました】";
			}
			else {
				strRet = o.ToString();
			}
			return strRet;
		}
		//グループIDを起点にグループを辿る
		public string getUnderGrps(string strGrpId)
		{
			string strRet2;
			string strSql;
			object o;
			string strGrpIdSql = strGrpId.Replace("'", "''");
            // Passes the group ID twice, the second time already wrapped in quotes as the start of
            // the list. If the call fails, the result is just that one quoted ID; for example, G1
            // gives 'G1'.
            strSql = "select " + p_fuser + ".getUnderGrps('" + strGrpIdSql
                + "','''" + strGrpIdSql + "''') AS CGRPIDS";
			o = RunScalar(strSql);
			if(o == null) {
				strRet2 = "'" + strGrpId + "'";
			}
			else {
				strRet2 = o.ToString();
			}
			return strRet2;
		}
        //DataSetをDBに反映させる
        public bool RowUpdate(SqlDataAdapter da, DataRow dr)
        {
            // Sends only this one row through the adapter, with no explicit transaction. Errors
            // are shown to the user and false is returned.
            bool bret = false;
            try {
                DataRow[] drs = new DataRow[1];
                drs[0] = dr;
                da.Update(drs);
                bret = true;
            }
            catch (SqlException ex) {
                MsgBoxDbErr("ＤＢの更新に失敗しました。", null, ex);
            }
            catch (Exception ex) {
                MsgBoxSysErr("ＤＢの更新中にエラーが発生しました。", null, ex);
            }
            return bret;
        }
        //DataSetをDBに反映させる
        //トランザクションを引数で受けるバージョン
        public void RowUpdateTrn(SqlDataAdapter da, DataRow dr, SqlTransaction trn)
        {
            // The caller owns trn. The adapter commands carry it only for this one Update call.
            DataRow[] drs = new DataRow[1];
            drs[0] = dr;
            setTrnToDa(da, trn);
            da.Update(drs);
            unsetTrnToDa(da);
        }


		//テーブルの項目をコピー
		public void copyDV(string tbName, string[] clmKeys, string[] clmNames,
			string fid_d, string fid_s)
		{
			// Both views share one table. For each source row of function fid_s, the matching
			// destination row of fid_d is found by the key columns and the listed columns are
			// copied onto it.
			using(DataView dv_s = new DataView()) {
				using(DataView dv_d = new DataView()) {
					dv_s.Table = dv_d.Table = p_dsEst.Tables[tbName];
					dv_s.RowFilter = "CPROJID = '" + p_projID + "' AND NFUNCID = " + fid_s;
					string flt_k;
					flt_k = "CPROJID = '" + p_projID + "' AND NFUNCID = " + fid_d;
					for(int r1 = 0; r1 < dv_s.Count; r1++) {
						DataRowView drow_s = dv_s[r1];
						//コピー先を探す
						string flt_f;
						flt_f = flt_k;
						// Key values and both function IDs are inserted unquoted, so they must be
						// numeric.
						for(int c1 = 0; c1 < clmKeys.GetLength(0); c1++) {
							flt_f += " AND " + clmKeys[c1] + " = "
								+ drow_s[clmKeys[c1]].ToString();
						}
						dv_d.RowFilter = flt_f;
						// A source row with no matching destination row is skipped, not created.
						if(dv_d.Count > 0) {
							//見つかった場合は上書き
							DataRowView drow_d = dv_d[0];
							//項目毎に値代入
							for(int c3 = 0; c3 < clmNames.GetLength(0); c3++) {
								drow_d[clmNames[c3]] = drow_s[clmNames[c3]];
							}
							// EndEdit commits the edit, so the change shows in the DataSet and
							// DaUpdate can send it.
							drow_d.EndEdit();
						}
					}
				}
			}
		}
		#endregion

		#region メッセージボックスによる表示
		//はい/いいえ付確認メッセージ
		//	戻り値 = DialogResult.Yes / DialogResult.No
		public DialogResult MsgBoxYN(string strMsg, string strCaption)
		{
			string s;
			if(strCaption == null) {
				s = "確認";
			}
			else {
				s = strCaption;
			}
			// Always appends a confirmation question, and the No button is the default.
			strMsg += "\nよろしいですか？";
			DialogResult ret = MessageBox.Show(strMsg, s, MessageBoxButtons.YesNo,
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			return ret;
		}
		//再試行／キャンセル付警告メッセージ
		public DialogResult MsgBoxRetry(string strMsg, string strCaption)
		{
			string s;
			if(strCaption == null) {
				s = "警告";
			}
			else {
				s = strCaption;
			}
			DialogResult ret = MessageBox.Show(strMsg, s, MessageBoxButtons.RetryCancel,
				MessageBoxIcon.Warning);
			return ret;
		}
		/// <summary>
		/// A null caption uses the program's fixed title.
		/// </summary>
		private void MsgBoxSub(String strMsg, String strCaption, MessageBoxIcon ico)
		{
			string s;
			if(strCaption == null) {
				s = "ＳＥエストpro";
			}
			else {
				s = strCaption;
			}
			MessageBox.Show(strMsg, s, MessageBoxButtons.OK, ico);
		}
		public void MsgBoxInfo(String strMsg, String strCaption)
		{
			MsgBoxSub(strMsg, strCaption, MessageBoxIcon.Information);
		}
		public void MsgBoxWarn(String strMsg, String strCaption)
		{
			MsgBoxSub(strMsg, strCaption, MessageBoxIcon.Warning);
		}
		public void MsgBoxErr(String strMsg, String strCaption)
		{
			MsgBoxSub(strMsg, strCaption, MessageBoxIcon.Error);
		}
		public void MsgBoxErr(String strCaption)
		{
			MsgBoxErr(p_strErr, strCaption);
		}
		public void MsgBoxSysErr(String strMsg, String strCaption)
		{
			// Shows the given text followed by the last exception text in p_strSysErr.
			String strErr = strMsg + "\n" + p_strSysErr;
			MsgBoxErr(strErr, strCaption);
		}
		public void MsgBoxSysErr(String strMsg, String strCaption, Exception ex)
		{
			// Stores the exception text first, so the two-argument overload shows it.
			p_strSysErr = ex.Message;
			MsgBoxSysErr(strMsg, strCaption);
		}
		public void MsgBoxDbErr(string strMsg, string strCaption,
			SqlException ex)
		{
			string s;
			s = strMsg + "\n" + ex.Message + "(" + ex.Number.ToString() + ")";
			MsgBoxErr(s, strCaption);
		}
		//ＤＢに反映できなかった時に編集中の内容を戻すかどうか確認する

		public void MsgBoxReject(string tbname)
		{
			// Yes discards every pending change in the table, not only the rows that failed.
			DialogResult ret =
				MsgBoxYN("変更を取り消します。\r\n"
				+"問題が明確で修正可能なら「いいえ」"
				+"を指定して編集画面に戻り手動で修正してください。",
				"破棄確認");
			if(ret == DialogResult.Yes) {
				dsEst.Tables[tbname].RejectChanges();
			}
		}

		#endregion

		#region データセットの削除を伴うもの
		public bool CanceConfirm(Form frm)
		{
			// Returns true to cancel closing. That happens only when the form did not close with
			// OK, changes are pending, and the user answers No. On Yes the changes are rejected,
			// and false lets the form close.
			bool bret;
			DialogResult dlgret = DialogResult.Yes;
			if(frm.DialogResult != DialogResult.OK) {
				if(p_dsEst.HasChanges()) {
					dlgret = MsgBoxYN("変更を破棄して閉じます。", "破棄確認");
					if(dlgret == DialogResult.Yes) {
						p_dsEst.RejectChanges();
					}
				}
			}
			if(dlgret == DialogResult.Yes) {
				bret = false;
			}
			else {
				bret = true;
			}
			return bret;
		}
		#endregion
		#endregion

		#region 計算処理

		#region 工数計算系

		#region 文脈依存処理

		//プロジェクトの工数を表示する
		//	dvMemb : 割り当てデータの入ったdv
		//	今参照してる projid について計算
		public long calcCost()
		{
			// Filters TMEMBER to the current project and passes the view to the overload below.
			DataView dvMemb = new DataView(this.dsEst.Tables["TMEMBER"]);
			dvMemb.RowFilter = "CPROJID = '" + p_projID + "'";
			long lret = calcCost(dvMemb);
			dvMemb.Dispose();
			return lret;
		}
		#endregion
		#region 汎用処理
		//プロジェクトの工数を表示する
		//	dvMemb : 割り当てデータの入ったdv
		public long calcCost(DataView dvMemb)
		{
			int i;
			long j, lrcost=0;
			// Each member's cost is hourly cost times hours plus fixed cost, where hours are NOCCU
			// minus NINDIRECT unless IndCost is set. For example, 100 hours with 20 indirect, 3000
			// per hour and 5000 fixed give 80*3000+5000 = 245000.
			for(i = 0; i < dvMemb.Count; i++) {
				int bhour;
				DataRowView dr = dvMemb[i];
				//以下の処理はストアドプロシージャと一致
				//（Hiringだと物理行数が倍になってしまうので）
				bhour = (int)dr["NOCCU"];
				// NOCCU, NINDIRECT, NHOURCOST and NFIXCOST are cast directly to int, so each must
				// be a non-null integer column.
				if(!IndCost) {
                    bhour -= (int)dr["NINDIRECT"];
				}
				j = (int)dr["NHOURCOST"];
				j *= bhour;
				j += (int)dr["NFIXCOST"];
				lrcost += j;
			}
			// Also kept for the p_totalCost property.
			p_p_totalCost = lrcost;
			return lrcost;
		}
		#endregion
		#endregion
		#region 外注費他の集計
		#region 文脈依存処理
		//	比較的単純な合計
		//	projid : 今選択してるプロジェクトでよい
		public void calcPurchase(string projects, ref double buyOwn, ref double buyCust, ref double selCust)
		{
			string strWhere;
			string dbuff;
			System.Data.DataTable dt = this.dsEst.Tables["TPURCHASE"];

			dbuff = "CPROJID IN ('" + projects + "')";
			// NBUY 0 rows give buyOwn. NBUY 1 rows give both buyCust and selCust.
			strWhere = dbuff + " AND NBUY = 0";
			buyOwn = ToDouble(dt.Compute("sum(NPURPRI)", strWhere));
			strWhere = dbuff + " AND NBUY = 1";
			buyCust = ToDouble(dt.Compute("sum(NPURPRI)", strWhere));
			selCust = ToDouble(dt.Compute("sum(NSELPRI)", strWhere));

		}
		//	比較的単純な合計
		//	projid : 今選択してるプロジェクトでよい
		public void calcOtherItem(string projects, ref double pri, ref double cost)
		{
			string strWhere;
			string dbuff;
			System.Data.DataTable dt = this.dsEst.Tables["TOTHERITEM"];
			dbuff = "CPROJID IN ('" + projects + "')";
			// CKIND is compared as text with the numeric value of each mOtherItem member.
			strWhere = dbuff + " AND CKIND= '" + ((int)mOtherItem.Price).ToString() + "'";
			pri = ToDouble(dt.Compute("sum(NPRICE)", strWhere));
			strWhere = dbuff + " AND CKIND= '" + ((int)mOtherItem.Cost).ToString() + "'";
			cost = ToDouble(dt.Compute("sum(NPRICE)", strWhere));
		}
		#endregion
		#endregion

		#region 新規番号取得
		//dvの中で最大の値になる値+1を返す
		public int getNextNo(DataView dv, string clmname)
		{
			int i;
			int MaxNo = 0;
			// Skips DBNull values. An empty view, or one whose values are all 0 or less, gives 1;
			// for example, 3, 7 and null give 8.
			for(i = 0; i < dv.Count; i++) {
				int w;
				DataRowView drow = dv[i];
				if(drow[clmname] != System.DBNull.Value) {
					w = (int)drow[clmname];
					if(w > MaxNo) {
						MaxNo = w;
					}
				}
			}
			return (MaxNo + 1);
		}
		#endregion
		#region DV内検索の共通ルーチン
		//Dvを指定テキストでサーチ　メッセージボックスはサボるぜ
		public int findDVIndex(DataView dv, string clmName, object key)
		{
			int i;
			// Compares string forms. Returns dv.Count when nothing matches, so callers must check
			// the index against Count.
			for(i = 0; i < dv.Count; i++) {
				DataRowView drow = dv[i];
				if(drow[clmName].ToString() == key.ToString()) {
					break;
				}
			}
			return i;
		}
		#endregion
		#region 日付関係
		/// <summary>
		/// 開始日と終了日から実稼働日数（ 土、日 を除く）を求める。（土・日の除外は週単位。月単位での土日差は完全に無視する)
		/// </summary>
		/// <param name="dateS"></param>
		/// <param name="dateE"></param>
		/// <returns></returns>
		public int termDays(DateTime dateS, DateTime dateE)
		{
			// A weekend start moves forward to Monday and a weekend end moves back to Friday. Then
			// two days are subtracted for each weekend inside the span.
			DateTime dt1 = dateS;
			DateTime dt2 = dateE;
			//始点終点の一部を出力日に修正する
			//	始点が日曜 … 月曜に修正
			switch(dateS.DayOfWeek) {
			case DayOfWeek.Sunday:
				dt1 = dt1.AddDays(1);
				break;
			case DayOfWeek.Saturday:
				dt1 = dt1.AddDays(2);
				break;
			}

			//	終始点が土曜 … 金曜に修正
			switch(dt2.DayOfWeek) {
			case DayOfWeek.Sunday:
				dt2 = dt2.AddDays(-2);
				break;
			case DayOfWeek.Saturday:
				dt2 = dt2.AddDays(-1);
				break;
			}

			TimeSpan ts = dt2.Date - dt1.Date; //開始日と終了日から相違を求める。
			int iBusiDays = ts.Days; //相違日数を取り出す。

			// When the adjusted end falls before the adjusted start, the result is 0. For example,
			// a Saturday start and the next day's Sunday end become a Monday and a Friday.
			if(iBusiDays >= 0) //使い勝手によっては、マイナス日数で帰ってくる。まさかのときのガードに。。
			{
				int iWeek = iBusiDays / 7; //週の日数を求める。

				// Adds one week when the span wraps past a weekend. For example, Friday to the
				// next Tuesday gives a difference of 4 and 4/7 = 0, Friday(5) > Tuesday(2) adds a
				// week, and 4-2+1 = 3 days.
				if((int)dt1.DayOfWeek > (int)dt2.DayOfWeek) {
					iWeek++; //端数週を完全週に含める。（完全週はインクリメントしない）
				}
				iBusiDays -= (iWeek * 2);
				iBusiDays++;
			}
			else {
				iBusiDays = 0;
			}
			return iBusiDays;
		}
		#endregion

		#region トランザクション内かどうかを返す

		/// <summary>
		/// Requires every bit of b. IsA(CAL_UFP_A, CAL_FP_A) is false, while IsA(CAL_FP_A,
		/// CAL_UFP_A) is true.
		/// </summary>
		private bool IsA(int a, int b)
		{
			bool bret = false;
			if((a & b) == b) {
				bret = true;
			}
			return bret;
		}

		/// <summary>
		/// True only when the connection is open and sqlCmd carries a transaction.
		/// </summary>
		public bool IsTrn()
		{
			bool bret = false;
			if((p_conn.State & ConnectionState.Open) == ConnectionState.Open) {
				if(sqlCmd.Transaction != null) {
					bret = true;
				}
			}
			return bret;
		}
		#endregion

		#region CCM関連
		//CCm工数の計算
		public double calcCcmHour(string fid, long loc)
		{
			// Combines the scale and cost drivers of the function with its line count, using the
			// current project.
			double ccmScale,ccmCost;
			ccmScale = calcCocomoScale(p_dsEst.Tables["TCOCOMO"], fid);
			ccmCost = calcCocomoCost(p_dsEst.Tables["TCOCOMO"], fid);
			return calcCocomo(ccmScale,ccmCost,loc);
		}
		//選択プロジェクト又は機能郡の種々の単価合計を計算
		//dvを元にして合計する
		//TOTALコラム的な値
		public void calcTotals(DataView dv, int cflg)
		{
			// For each function row in dv and each kind requested in cflg, computes that row's
			// value and adds it to a running sum. Every lookup uses p_projID, so dv must hold rows
			// of the current project.
			int i;
			DataRowView rf;
			double dUFP, dFp, clFpAdj, dHour;
			double dUFP_A, dFp_A;
			double dLoc, dLocHour;
			double dUFP_SUM, dUFP_A_SUM, dFp_SUM, dFp_A_SUM;
			double dCCMHour;
			long lLocSum = 0;
			string strFid;
			//
			dUFP = dUFP_A = 0;
			dFp = 0;
			double dTotalLocHour = 0;
			dCCMHour = dTotalLocHour;
			dHour = dTotalLocHour;
			dFp_A_SUM = dFp_SUM = dTotalLocHour;
			dUFP_SUM = dUFP_A_SUM = 0;
			double dFpGain;
				p_ccmWarn = 0;
			//
			int dfpType = 0;
			// The data point type comes from projRow, so a current project row is required when
			// CAL_ON_DFP is set.
			if(IsA(cflg, CAL_ON_DFP)){ dfpType=datafp;}
			//集計
			//厳密にはLongだが同規模データでは区別不要
			for(i = 0; i < dv.Count; i++) {
				rf = dv[i];
				strFid = rf["NFUNCID"].ToString();
				if(IsA(cflg, CAL_UFP)) {
					// calcUFP runs one scalar query per row, so each function costs a database
					// round trip.
					dUFP = calcUFP(p_projID,strFid, dfpType, true);
					dUFP_SUM += dUFP;
				}
				if(IsA(cflg, CAL_UFP_A)) {
					dUFP_A = calcUFP(p_projID, strFid, dfpType, false);
					dUFP_A_SUM += dUFP_A;
				}
				// The adjustment factor is shared by both adjusted totals. dFp multiplies this
				// row's dUFP, which CAL_FP guarantees has been computed.
				if(IsA(cflg, CAL_FP) || IsA(cflg, CAL_FP_A)) {
					clFpAdj = calcFpAdj(p_dsEst.Tables["TFPADJ"], strFid);
					if(IsA(cflg, CAL_FP)) {
						dFp =clFpAdj * dUFP;
						dFp_SUM += dFp;
					}
					if(IsA(cflg, CAL_FP_A)) {
						dFp_A = clFpAdj * dUFP_A;
						dFp_A_SUM += dFp_A;
					}
				}
				// A negative result from calcLngHour means the language is missing from VLNGHOUR.
				// Once any row gives -1, the language total stays -1 for the rest of the loop.
				if(IsA(cflg, CAL_LNG)) {
					dFpGain = calcLngHour(dFp, ToInt(rf["NLNG"]));
					if(dFpGain < 0 || dHour < 0) {
						dHour = -1;
					}
					else {
						dHour += dFpGain;
					}
				}
				// Uses this row's dUFP, which stays 0 unless CAL_UFP is also set.
				if(IsA(cflg, CAL_LOC)) {
					dLoc = ToDouble(rf["NLOUFP"]);
					dLocHour = dUFP * dLoc;
					dTotalLocHour += dLocHour;
				}
				if(IsA(cflg, CAL_CCM)) {
					long lloc = ToLong(rf["NLOC"]);
					// Without combined summing, each function gets its own COCOMO effort. Rows
					// with 1 to 1999 lines set p_ccmWarn to 2 for the current function and to 1
					// otherwise, and 1 never replaces 2.
					if(!BandB(p_b_funcSum, p_b_ccmsumloc)){
						dCCMHour += calcCcmHour(strFid, lloc);
						if(lloc < 2000 && lloc != 0) {
							//警告フラグを立てる
							if(rf["NFUNCID"].ToString() == p_funcID) {
								p_ccmWarn = 2;
							}
							//郡集計でも見たいので下の確認はじき
							//ここは2000未満を見つければ良い
							else if(p_ccmWarn == 0) {
								p_ccmWarn = 1;
							}
						}
					}
					else {
						// In combined mode, lines are only summed here; effort is computed once
						// after the loop.
						lLocSum += lloc;
					}
				}
			}
			if(IsA(cflg, CAL_CCM)) {
				// COCOMO runs once on the summed lines with the current function's drivers;
				// funcID_0 gives "0" when there is none. A total of 1 to 1999 lines sets the
				// warning to 2.
				if(BandB(p_b_funcSum,p_b_ccmsumloc)) {
					dCCMHour = calcCcmHour(funcID_0, lLocSum);
					if(lLocSum < 2000 && lLocSum != 0) {
						//警告フラグを立てる
						p_ccmWarn = 2;
					}
				}
			}
			if(IsA(cflg, CAL_UFP)) {
				p_ufp = dUFP_SUM;
			}
			if(IsA(cflg, CAL_UFP_A)) {
				p_ufp_a = dUFP_A_SUM;
			}
			if(IsA(cflg, CAL_FP)) {
				p_fp = dFp_SUM;
			}
			if(IsA(cflg, CAL_FP_A)) {
				p_fp_a = dFp_A_SUM;
			}
			if(IsA(cflg, CAL_LOC)) {
				// Rounded to a whole number through the "#0" format.
				p_loc = ToLong(dTotalLocHour.ToString("#0"));
			}
			if(IsA(cflg, CAL_LNG)) {
				p_lng = dHour;
			}
			if(IsA(cflg, CAL_CCM)) {
				p_ccm = dCCMHour;
			}
		}
		#endregion
		#region 各テーブルのフィールド毎の再計算
		//機能毎のよく使用される計算を全て行うルーチン
		//単体の合計だけでしか使用しない
		public int calcFuncTotals(string projid, ref double price, ref double discount, ref int hour, ref long loc)
		{
			//金額基準
			DataView dvp;
			string strWhere;

			// For the current project the price settings come from projRow; for another project
			// they come from TPROJECT. An unknown project returns 0 with every output already
			// reset to 0.
			int nFuncNum = 0;

			//p_projIDをもとに価格設定を行う
			price = discount = 0;
			hour = 0;
			loc = 0;
			int pribasis, priKind;
			pribasis = priKind = 0;
			if(projid == p_projID) {
				pribasis = this.pribasis;
				priKind = this.priKind;
			}
			else {
				dvp = new DataView(p_dsEst.Tables["TPROJECT"]);
				dvp.RowFilter = "CPROJID = '" + projid + "'";
				if(dvp.Count > 0) {
					pribasis = ToInt(dvp[0]["NPRIBASIS"]);
					priKind = ToInt(dvp[0]["NPRIKIND"]);
				}
				else {
					return 0;
				}
				dvp.Dispose();
			}
			//指定されたプロジェクトの有効機能の全ての価格を取得する。
			DataTable dt = p_dsEst.Tables["TFUNCTION"];
			// Only rows with CVALID '0' count. calcTotals with CAL_PROJ runs first, then NPRICE,
			// NDISCOUNT, NHTOTAL and NLOC are summed and the rows counted.
			strWhere = "CPROJID = '" + projid + "' AND CVALID = '0'";
			//価格を更新するために合計をとる前にまず一度計算する
			dvp = new DataView(dt);
			dvp.RowFilter = strWhere;
			calcTotals(dvp, CAL_PROJ);
			price = calcWorkPri(dt, strWhere);
			discount = ToDouble(dt.Compute(
				"sum(NDISCOUNT)", strWhere));
			hour = ToInt(dt.Compute(
				"sum(NHTOTAL)", strWhere));
			loc = ToLong(dt.Compute(
				"sum(NLOC)", strWhere));
			nFuncNum = ToInt(dt.Compute(
				"count(NFUNCID)", strWhere));
			return nFuncNum;
		}
		//作業費の計算(index idx_TFUNCTION_2 でサーチ掛けれないかの)
		private double calcWorkPri(DataTable dt, string strWhere)
		{
			return ToDouble(dt.Compute("sum(NPRICE)",strWhere));
		}
		//機能作業費の計算
		public double calcWorkPri(string projid)
		{
			string strWhere;
			DataTable dt = p_dsEst.Tables["TFUNCTION"];
			strWhere = "CPROJID = '" + projid + "' AND CVALID = '0'";
			return calcWorkPri(dt,strWhere);
		}
		//FPを金額に
		//	dFp			: Fp値
		//	nprikind	: prikind
		public double calcFpPri(double dFp, int nprikind)
		{
			// Looks up the price per point for the price kind in MPRIBASE. An unknown kind gives
			// 0, and 120 points at 50000 per point give 6000000.
			double fppri = 0;
			string strWhere;
			DataView dv;
			strWhere = "NPRIKIND = " + nprikind.ToString();
			dv = new DataView(p_dsEst.Tables["MPRIBASE"]);
			dv.RowFilter = strWhere;
			if(dv.Count > 0) {
				fppri=ToDouble(dv[0]["NFPPRI"]);
			}
			return dFp * fppri;
		}
		//FP調整値の計算
		//ファンクションIDをキーに合計点を計算
		public double calcFpAdj(DataTable dt, string funcid)
		{
			double dret;
			string strWhere;
			// Sums NFPADJ for the function, keeps the sum in p_totalFpAdj, and turns it into the
			// factor (sum + 65) / 100. For example, a sum of 35 gives 1.00 and 0 gives 0.65.
			strWhere = "CPROJID = '" + p_projID + "' AND NFUNCID = " + funcid;
			p_totalFpAdj = ToInt(dt.Compute(
				"sum(NFPADJ)", strWhere));
			dret = p_totalFpAdj;
			//総合特性評価値＋６５＋１００で割ることで修正機能ポイントに掛けるべき係数を求める。
			//一方、総合特性評価値＋０．６５でもよい。
			dret = (dret + 65) / 100;
			return dret;
		}
		//UFPの計算
		public double calcUFP(string projid, string funcid, int dfpType, bool bValid)
		{
			string dbuff;
			dbuff = "select " + p_fuser + ".calcSharedUFP(";
			dbuff = dbuff + "'" + projid.Replace("'", "''") + "',";
			dbuff = dbuff + "'" + funcid.Replace("'", "''") + "',";
			dbuff = dbuff + dfpType.ToString() + ",";
			dbuff = dbuff + CommCls.BtoC(bValid) + ")";
			return ToDouble(RunScalar(dbuff));
		}
		//LNG時間の計算
		//VLNGHOURテーブル参照
		public double calcLngHour(double fp, int lngid)
		{
			double ret;
			// Scales the points by the recorded hours per point for the language: hours = NHUSESUM
			// * fp / NFPSUM. For example, 500 hours over 100 points with fp 40 give 200.
			dvWork.Table = this.dsEst.Tables["VLNGHOUR"];
			dvWork.RowFilter = "NLNG = " + lngid.ToString();
			if(dvWork.Count > 0) {
				DataRowView dr = dvWork[0];
				// A point sum of 0 or less gives 0 hours, and an unknown language gives -1.
				if(ToDouble(dr["NFPSUM"]) > 0) {
					ret = (ToDouble(dr["NHUSESUM"]) * fp)
						/ToDouble(dr["NFPSUM"]);
				}
				else {
					ret = 0;
				}
			}
			else {
				ret = -1;
			}
			return ret;
		}
		//cocomoスケール値の計算
		//dtを元にして合計する
		public double calcCocomoScale(DataTable dt, string funcid)
		{
			double dret;
			string strWhere;
			// Sums the NDKIND 1 driver values and maps them to the exponent 0.91 + sum/100. For
			// example, a sum of 19 gives 1.10.
			strWhere = "CPROJID = '" + p_projID + "' AND NFUNCID = " + funcid +" AND NDKIND = 1";
			dret = ToDouble(dt.Compute("sum(NVALUE2)", strWhere));
			//toの合計を０．０１で割った値にＢの値を足し合わせて指数を取った値が工数計算用のスケール値になる。

			dret *= 0.01;
			dret += 0.91;
			return dret;
		}
		//cocomoコスト値の計算
		//dtを元にして掛け算する
		public double calcCocomoCost(DataTable dt, string funcid)
		{
			double dret;
			string strWhere ;
			strWhere = "CPROJID = '" + p_projID + "' AND NFUNCID = " + funcid +" AND NDKIND = 2";
			DataView dv;
			// Multiplies the NDKIND 2 driver values together. With no rows the product stays 1.0.
			dret = 1.0;
			dv = new DataView(dt);
			dv.RowFilter = strWhere;
			for(int i = 0; i < dv.Count; i++) {
				dret *= ToDouble(dv[i]["NVALUE2"]);
			}
			dv.Dispose();
			return dret;
		}
		//COCOMO法で工数を算出
		public double calcCocomo(double scale, double cost, long loc)
		{
			double dret;

			// Effort = 2.94 * KLOC^scale * cost, times hours per month to give hours. For example,
			// 10000 lines with scale 1.0, cost 1.0 and 160 hours give 2.94*10*160 = 4704.
			double dKLoc = loc / 1000.0;
			double scaleval = Math.Pow(dKLoc, scale);
			dret = 2.94 * scaleval * cost * p_HofMonth;

			return dret;
		}

		

		//各プロジェクト単価の総和を取る
		public double calcOutputTotalPri(string projid)
		{
			DataTable dt = p_dsEst.Tables["TOUTPUT"];
			double ret;
			// Only outputs with '1' in all of CMAKE, CHAVE and CDEMA count.
			string strWhere = "CPROJID = '" + projid + "'";
			strWhere += " and CMAKE = '1' and CHAVE = '1' and CDEMA = '1'";
			ret = ToDouble(dt.Compute("sum(NPRI)", strWhere));
			return ret;
		}
		// プロジェクトもしくは機能の総規模を求める
		public double calcTotalLoc(string projid, string funcid)
		{
			DataTable dt = p_dsEst.Tables["TFUNCTION"];
			double ret;
			string strWhere;
			strWhere = "CPROJID = '" + projid + "'";
			// Counts valid functions plus the given function even if it is invalid. The
			// one-argument overload passes "0", which adds nothing unless a function has ID 0.
			strWhere += " AND (CVALID = '0' OR NFUNCID = " + funcid + ")";
			ret = ToDouble(dt.Compute("sum(NLOC)", strWhere));
			return ret;
		}
		public double calcTotalLoc(string projid)
		{
			return calcTotalLoc(projid, "0");
		}
		#endregion
		#endregion

		

		#region 更に依存度の高い処理群

		#region ＧＲＩＤ周り
		//ＧＲＩＤの色に関する文字列を色コードに変更
		//多分６４以下の識別名しか入ってないはず...色名の場合
		public Color StrToColor(string strColor)
		{
			// A few system color names map to SystemColors. Any other text goes to Color.FromName,
			// and black is returned only if that call throws.
			switch(strColor) {
			case "Control":
				return SystemColors.Control;
			case "ControlText":
				return SystemColors.ControlText;
			case "WindowText":
				return SystemColors.WindowText;
			case "ActiveCaption":
				return SystemColors.ActiveCaption;
			case "ActiveCaptionText":
				return SystemColors.ActiveCaptionText;
			case "Window":
				return SystemColors.Window;
			case "AppWorkspace":
				return SystemColors.AppWorkspace;
			}
			try {
				return Color.FromName(strColor);
			}
			catch(Exception) {
				return Color.Black;
			}
		}
		//datagridViewの内容を設定
		public void setGridView(System.Windows.Forms.DataGrid dg)
		{
			// Does nothing without a style row. Otherwise copies each color to the grid and
			// mirrors the values onto its first table style, which must exist.
			if(!IsNull(p_gvRow)) {
				dg.AlternatingBackColor = StrToColor(p_gvRow["AlternatingBackColor"].ToString());
				dg.BackColor = StrToColor(p_gvRow["BackColor"].ToString());
				dg.BackgroundColor = StrToColor(p_gvRow["BackgroundColor"].ToString());
				dg.CaptionBackColor = StrToColor(p_gvRow["CaptionBackColor"].ToString());
				dg.CaptionForeColor = StrToColor(p_gvRow["CaptionForeColor"].ToString());
				dg.GridLineColor = StrToColor(p_gvRow["GridLineColor"].ToString());
				// GridLineStyle 0 means no lines and any other value means solid. A null
				// RowHeaderWidth keeps the current width.
				int i = (int)p_gvRow["GridLineStyle"];
				if(i == 0) {
					dg.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
				}
				else {
					dg.GridLineStyle = System.Windows.Forms.DataGridLineStyle.Solid;
				}
				dg.HeaderBackColor = StrToColor(p_gvRow["HeaderBackColor"].ToString());
				dg.HeaderForeColor = StrToColor(p_gvRow["HeaderForeColor"].ToString());
				if(p_gvRow["RowHeaderWidth"] != System.DBNull.Value) {
					dg.RowHeaderWidth = ToInt(p_gvRow["RowHeaderWidth"]);
				}
				dg.SelectionBackColor = StrToColor(p_gvRow["SelectionBackColor"].ToString());
				dg.SelectionForeColor = StrToColor(p_gvRow["SelectionForeColor"].ToString());
				dg.TableStyles[0].AlternatingBackColor = dg.AlternatingBackColor;
				dg.TableStyles[0].BackColor = dg.BackColor;
				dg.TableStyles[0].GridLineColor = dg.GridLineColor;
				dg.TableStyles[0].GridLineStyle = dg.GridLineStyle;
				dg.TableStyles[0].HeaderBackColor = dg.HeaderBackColor;
				dg.TableStyles[0].HeaderForeColor = dg.HeaderForeColor;
				dg.TableStyles[0].RowHeaderWidth = dg.RowHeaderWidth;
				dg.TableStyles[0].SelectionBackColor = dg.SelectionBackColor;
				dg.TableStyles[0].SelectionForeColor = dg.SelectionForeColor;

			}
		}
		//行の追加・削除の後、グリッドをビューに付け直して現在行に合わせる
		//(Monoのグリッドは空のビューや消えた行に留まり、付け直すまで現在行に追従しない)
		public void rebindGrid(System.Windows.Forms.DataGrid dg, DataView dv, CurrencyManager cm)
		{
			// Setting DataSource to null first forces the grid to rebind even though the view
			// object is the same. The row is restored only when the currency manager has a
			// position.
			dg.DataSource = null;
			dg.DataSource = dv;
			if(cm.Position >= 0) {
				dg.CurrentRowIndex = cm.Position;
			}
		}
		#endregion

		#region フォーム処理
		//タイトルに機能IDかプロジェクトIDをくっつける
		//bfunc := trueの場合にfuncID、falseの場合にprojIDをくっつける
		public void addFrmTitle(System.Windows.Forms.Form frm, bool bfunc)
		{
			// Appends " : " and the current function or project name, so calling it twice adds the
			// suffix twice.
			frm.Text += " : ";
			if(bfunc) {
				frm.Text += p_funcName;
			}
			else {
				frm.Text += p_projName;
			}
		}
		#endregion

		#region cocomo用のＨＴＭＬを作成
		public bool mkCocomoHtml(string fpath, long loc, string projName, string funcName)
		{
			bool bret;
			string dbuff="";
			string dfile;
			// Loads cocomoBase.htm from the program folder, replaces the $...$ placeholders and
			// writes the result to fpath. Nothing is written when the template cannot be read.
			dfile = getCurPath() + @"\cocomoBase.htm";
			bret = readText(dfile, ref dbuff);
			if(bret) {
				//プロジェクト名
				dbuff = dbuff.Replace("$ProjectName$", projName);
				//機能名
				dbuff = dbuff.Replace("$FunctionName$", funcName);
				//規模(Step)
				double dStepNum = ToDouble(loc) / 1000.0;
				// Lines are converted to thousands. For example, 10000 lines give 10.00.
				dbuff = dbuff.Replace("$StepNum$", dStepNum.ToString("#,##0.00"));
				//工数(人月)
				double dPmNum = 2.40 * Math.Exp(1.05 * Math.Log(dStepNum));
				// Effort is 2.40 * KLOC^1.05 computed through Exp and Log. For 10 thousand lines,
				// 10^1.05 is about 11.22, giving about 26.9 person-months.
				dbuff = dbuff.Replace("$PersonMonth$", dPmNum.ToString("#,##0.00"));
				//工期(月)
				double dMNum = 2.5 * Math.Exp(0.38 * Math.Log(dPmNum));
				// Schedule is 2.5 * effort^0.38. For 26.9 person-months that is about 8.7 months,
				// so staff is about 3.1 and productivity about 0.37 thousand lines per
				// person-month.
				dbuff = dbuff.Replace("$MonthNum$", dMNum.ToString("#,##0.00"));
				//要員数(人)
				double dHNum = dPmNum / dMNum;
				dbuff = dbuff.Replace("$PersonNum$", dHNum.ToString("#,##0.00"));
				//生産性
				double dPpmNum = dStepNum / dPmNum;
				dbuff = dbuff.Replace("$ProdRate$", dPpmNum.ToString("#,##0.00"));
				//各部
				bret = writeText(fpath, dbuff);
			}
			return bret;
		}
		#endregion

		#region 機能郡集計単一体集計の切り替え
		//ロジック
		//p_b_funcSum	|p_b_ccmsumloc	|機能　|合計
		//true			|true			|集計	|１合計値
		//true			|false			|集計	|機能値
		//false			|false			|事例　|機能値
		//モードの切り替え
		//LocSum/TableSum の順で切り替え
		//		事例工数→事例工数・レベル集計→機能集計→（事例工数へ)
		public void RotatFuncSum()
		{
			// Computes mode 0, 1 or 2 from the flags, advances it while skipping 1, and maps it
			// back. So false/false becomes true/true, true/true becomes false/false, and
			// true/false also becomes true/true.
			int mode = 0;
			if(p_b_funcSum) {
				if(p_b_ccmsumloc) {
					mode = 2;
				}
				else {
					mode = 1;
				}
			}
			mode++;
			if(mode > 2) {
				mode = 0;
			}
			if(mode == 1) {
				mode++;
			}
			p_b_funcSum = p_b_ccmsumloc = false;
			if(mode > 0) {
				mode--;
				p_b_funcSum = true;
				if(mode > 0) {
					p_b_ccmsumloc = true;
				}
			}
		}
		#endregion

		#region CCM規模からの工数計算
		//cocomo表の初期化全選択時は機能が指定されない
		public void mkCocomo(string fid_d, string fid_s)
		{
			// With no source function, every driver row of fid_d that still lacks NVALUE gets its
			// rank and value from the defaults, then the table is saved and reloaded. Otherwise
			// the ranks and values of fid_s are copied onto the matching rows of fid_d and saved.
			int n;
			DataRowView drow;
			DataView dv;
			if(fid_s.Length == 0) {
				dv = new DataView();
				dv.Table = p_dsEst.Tables["TCOCOMO"];
				dv.RowFilter = "CPROJID = '"
					+ p_projID + "' AND NFUNCID = " + fid_d + " AND NVALUE is NULL";
				n = dv.Count;
				// Walks backward because setting NVALUE removes the row from the "NVALUE is NULL"
				// filter, which would shift the later indexes.
				while((--n) >= 0) {
					drow = dv[n];
					drow.BeginEdit();
					drow = dv[n];
					drow["NDRANK"] = drow["NDRANK2"] = drow["NDRANKDEF"];
					drow["NVALUE"] = drow["NVALUE2"] = drow["NVALUEDEF"];
					drow.EndEdit();
				}
				// Saves first, then clears and refills TCOCOMO for the projects in p_projs.
				DaUpdate(p_daCocomo, "TCOCOMO");
				ReLoadTable(p_daCocomo, "TCOCOMO");
				return;
			}
			//以下は単一機能へのコピー

			string[] clmKeys = {
					"NDKIND",
					"NDRIVER"};
			string[] clmNames = {
					"NDRANK",
					"NDRANK2",
					"NVALUE",
					"NVALUE2",
					"CDRANK"};
			copyDV("TCOCOMO", clmKeys, clmNames, fid_d, fid_s);
			DaUpdate(p_daCocomo, "TCOCOMO");
		}
		#endregion
		#endregion

		#endregion

		#region プロパティー

		#region データベースに関するプロパティ

		public DataSet dsEst {
			get {
				return p_dsEst;
			}
			set {
				p_dsEst = value;
			}
		}
		public DataSet dsXml {
			get {
				return p_dsXml;
			}
			set {
				p_dsXml = value;
			}
		}
		//メインデータアダプタ
		public SqlDataAdapter daFunc {
			get {
				return p_daFunc;
			}
			set {
				p_daFunc = value;
			}
		}
		//cocomoデータアダプタ
		public SqlDataAdapter daCocomo {
			get {
				return p_daCocomo;
			}
			set {
				p_daCocomo = value;
			}
		}
		//機能cocomoデータアダプタ
		public SqlDataAdapter daFuncCocomo {
			get {
				return p_daFuncCocomo;
			}
			set {
				p_daFuncCocomo = value;
			}
		}
		//機能調整データアダプタ
		public SqlDataAdapter daFuncFpAdj {
			get {
				return p_daFuncFpAdj;
			}
			set {
				p_daFuncFpAdj = value;
			}
		}
		//その他費用入力用DataApda
		//daFuncとくっつけるべきか？
		public SqlDataAdapter daOtherItem {
			get {
				return p_daOtherItem;
			}
			set {
				p_daOtherItem = value;
			}
		}
		/// <summary>
		/// Prefix placed before the database function names in the SQL built here; getDbConf also
		/// sets it from MCONFIG.
		/// </summary>
		public string fuser {
			get {
				return p_fuser;
			}
			set {
				p_fuser = value;
			}
		}
		//データベース処理中の直前エラー
		public int intErr {
			get {
				return p_intErr;
			}
		}
		//データベース処理中の直前エラーメッセージ
		public string strErr {
			get {
				return p_strErr;
			}
			set {
				p_strErr = value;
			}
		}
		//最後に発行したＳＱＬ
		public string strSQL {
			// Last SQL text sent through RunScalar, RunSelect or RunSQL; strSQL2 holds the one
			// before it.
			get {
				return p_sql;
			}
		}
		public string strSQL2 {
			get {
				return p_sql2;
			}
		}
		//データベース接続文字列
		public string connstr {
			get {
				return p_connstr;
			}
			set {
				p_connstr = value;
			}
		}
		//サーバ名
		public string svname {
			get { return p_svname; }
			set { p_svname = value; }
		}
		//データベースとの接続オブジェクト
		public SqlConnection connObj {
			get {
				return p_conn;
			}
			// Also rebinds sqlCmd, so every command helper follows the new connection. It must be
			// set before StartSQL or RunScalar.
			set {
				p_conn = value;
				sqlCmd.Connection = p_conn;
			}
		}
		//データベースコネクションオブジェクトコネクションの
		//トランザクション情報(intErr/strErrに取得可能)
		public SqlTransaction trnObj {
			get {
				return p_trn;
			}
			set {
				// Also binds sqlCmd to the transaction, or detaches it when value is null.
				p_trn = value;
				sqlCmd.Transaction = p_trn;
			}
		}
		//新しいトランザクションを作って返すだけ
		public SqlTransaction newTrnObj {
			get {
				// Each read starts a new transaction on p_conn and makes sqlCmd use it, so the
				// connection must already be open.
				SqlTransaction ret = p_conn.BeginTransaction();
                trnObj = ret;
				return ret;
			}
		}
		#endregion
		#region ライセンス関連

		public bool lic_excl {
			get {
				return p_lic_excl;
			}
		}
		public int lic_id {
			get {
				return p_lic_id;
			}
		}
		public string lic_username {
			get {
				return p_lic_username;
			}
		}
		public string lic_company {
			get {
				return p_lic_company;
			}
		}
		public int lic_lvl {
			get {
				return p_lic_lvl;
			}
		}
		public int lic_flg {
			get {
				return p_lic_flg;
			}
		}
		public DateTime lic_limit {
			get {
				// Starts far in the future and takes the fixed limit when the d_ bit is set. It is
				// lowered to start date plus span when the k_2 bit is set, so with both bits the
				// earlier date wins.
				DateTime dret;
				//日付
				dret = DateTime.Today.AddYears(1000);
				if(IandB(p_lic_flg, (int)dmLicFlg.d_) ) {
					dret = p_lic_limit;
				}
				DateTime d2;
				if(IandB(p_lic_flg, (int)dmLicFlg.k_2)) {
					d2 = p_startDate.AddDays(p_lic_span.Days);
					if(dret > d2) {
						dret = d2;
					}
				}
				return dret;
			}
		}
		public int lic_time {
			get {
				return p_lic_time;
			}
		}

		public int runTime {
			get {
				return p_runTime;
			}
			set {
				p_runTime = value;
			}
		}
		//設定可能な回数をオーバーしていたら警告する
		//true　= 通常通りOK 又は起動回数無制限
		private bool incTime {
			get {
				bool bret = true;
				// Each read increments the run counter. With the k_t bit, a count above lic_time
				// returns false and sets p_lic_buy.
				p_runTime++;
				if(IandB(p_lic_flg, (int)dmLicFlg.k_t) ) {
					if(p_runTime > p_lic_time) {
						bret = false;
						p_lic_buy = true;
					}
				}
				return bret;
			}
		}
		//有効な機能数(指定時刻以前，指定機能数 以下の入力)
		//指定が0はリミットなし
		public int lic_funcNum {
			get {
				int nret = 0;
				// The limit applies only when bit CAL_CCM (256) is set in p_lic_flg; otherwise 0
				// means no limit.
				if(IandB(p_lic_flg, CommCls.CAL_CCM)) {
					nret = p_lic_num01;
				}
				return nret;
			}
		}
		//ライセンスの期限が切れたとき製品情報を表示させるフラグ
		//trueがくるときは画面は表示しない
		public bool lic_buy {
			get {
				return p_lic_buy;
			}
		}

		#endregion
		#region ユーザー情報

		//ユーザーのＩＤ
		public string userid {
			get {
				return p_userid;
			}
			set {
				p_userid = value;
			}
		}
		public string username {
			get {
				return p_username;
			}
			set {
				p_username = value;
			}
		}
		public string passwd {
			get {
				return p_passwd;
			}
			set {
				p_passwd = value;
			}
		}
		//ユーザーのレベル
		public int userlvl {
			get {
				return p_userlvl;
			}
			set {
				p_userlvl = value;
			}
		}
		//ユーザーの役職
		public string lvlname {
			get {
				return p_lvlname;
			}
			set {
				p_lvlname = value;
			}
		}
		//ユーザーの所属グループのＩＤ
		public string grpid {
			get {
				return p_grpid;
			}
			set {
				p_grpid = value;
			}
		}
		//ユーザーの所属グループの名称
		public string grpname {
			get {
				return p_grpname;
			}
			set {
				p_grpname = value;
			}
		}
		//自動ログインするかそうでないか
		public bool autologin {
			get {
				return p_autologin;
			}
			set {
				p_autologin = value;
			}
		}
		//ユーザーが閲覧権限を得たプロジェクトのリスト
		public string projs {
			get {
				return p_projs;
			}
			set {
				p_projs = value;
			}
		}
		#endregion

		#region カレント情報
		//カレントプロジェクトの行
		public System.Data.DataRowView projRow {
			get {
				return p_projRow;
			}
			set {
				p_projRow = value;
			}
		}
		//カレントプロジェクトのＩＤ
		public string projID {
			get {
				return p_projID;
			}
			set {
				p_projID = value;
			}
		}
		//カレントファンクションの行
		public System.Data.DataRowView funcRow {
			get {
				return p_funcRow;
			}
			set {
				p_funcRow = value;
			}
		}
		//カレントファンクションのＩＤ
		public string funcID {
			get {
				return p_funcID;
			}
			set {
				p_funcID = value;
			}
		}
		//カレントファンクションのＩＤ (nullの時0)
		public string funcID_0 {
			get {
				// Gives "0" when no function is current, so SQL filters such as the COCOMO lookups
				// still get a number.
				if(funcID == null) {
					return "0";
				}
				return funcID;
			}
		}
		//カレントファンクションの親
		public string parentfuncID {
			get {
				return p_parentfuncID;
			}
			set {
				p_parentfuncID = value;
			}
		}
		//カレントファンクションの孫を除く子供のリスト
		public string childfuncIDs {
			get {
				return p_childfuncIDs;
			}
			set {
				p_childfuncIDs = value;
			}
		}
		//カレントプロジェクトの所属グループ
		public string projGrp {
			get {
				return p_projGrp;
			}
			set {
				p_projGrp = value;
			}
		}
		//カレントプロジェクトのプロジェクト名称
		public string projName {
			get {
				return p_projName;
			}
			set {
				p_projName = value;
			}
		}
		//カレントプロジェクトの完全ネーム
		public string projFullName {
			get {
				return p_projFullName;
			}
			set {
				p_projFullName = value;
			}
		}
		//カレントファンクションの名称
		public string funcName {
			get {
				return p_funcName;
			}
			set {
				p_funcName = value;
			}
		}
		//カレントファンクションの完全ネーム
		public string funcFullName {
			get {
				return p_funcFullName;
			}
			set {
				p_funcFullName = value;
			}
		}
		//初期プロジェクトＩＤ
		public string startProjID {
			get {
				return p_startProjID;
			}
			set {
				p_startProjID = value;
			}
		}
		//初期機能ＩＤ
		public string startFuncID {
			get {
				return p_startFuncID;
			}
			set {
				p_startFuncID = value;
			}
		}
		#endregion
		#region 現在アクテブなプロジェクトに関する情報
		public int datafp {
			get {
				// Read from projRow each time, so a current project row must be set before these
				// are used.
				return ToInt(p_projRow["NDATAFP"]);
			}
		}
		public int pribasis {
			get {
				return ToInt(p_projRow["NPRIBASIS"]);
			}
		}
		public int priKind {
			get {
				return ToInt(p_projRow["NPRIKIND"]);
			}
		}
		#endregion
		#region オプション情報
		//グリッドビューの識別レコード
		//変えたときは画面に飛ばすデータも忘れずに
		//springForm : setFormatGrid前提
		public DataRowView gvRow {
			get {
				return p_gvRow;
			}
			set {
				p_gvRow = value;
			}
		}
		//さらにそのID
		public int gvID {
			get {
				return p_gvID;
			}
			set {
				p_gvID = value;
			}
		}
		public DateTime dmake {
			get {
				return p_dmake;
			}
			set {
				p_dmake = value;
			}
		}
		public bool b_dmake {
			get {
				return p_b_dmake;
			}
			set {
				p_b_dmake = value;
			}
		}
		public int numMax {
			get {
				return p_numMax;
			}
			set {
				p_numMax = value;
			}
		}
		public bool b_numMax {
			get {
				return p_b_numMax;
			}
			set {
				p_b_numMax = value;
			}
		}
		//間接費を含めて算出するか含めないか
		public bool IndCost {
			get {
				// True only when the CINDCOST text starts with '1'.
				return CtoB(p_projRow["CINDCOST"]);
			}
		}
		//工数積上時に間接費を人月計算明細に表示するか
		//実際の設計、検証工数をrunするのに使用される
		//工数積上の方では読込時を簡便にするためIndCostを参照する
		public bool IndEst {
			get {
				return CtoB(p_projRow["CINDEST"]);
			}
		}
		//機能グループ下の合計を表示するかどうか
		public bool funcSum {
			get {
				return p_b_funcSum;
			}
			set {
				p_b_funcSum = value;
			}
		}
		public bool ccmSumLoc {
			get {
				return p_b_ccmsumloc;
			}
			set {
				p_b_ccmsumloc = value;
			}
		}
		//シェアベースで表記する(1)か否(0)か
		public int HShareBase {
			get {
				return p_hsb;
			}
			set {
				p_hsb = value;
			}
		}
		//シェアベース時のURL
		public string url {
			get {
				return p_url;
			}
			set {
				p_url = value;
			}
		}
		//シェアベース時のURLを置換して返す
		public string url2 {
			get {
				// Substitutes the server name and user ID each time it is read; the stored url
				// keeps its placeholders.
				string strRet = p_url;
				strRet = strRet.Replace("%SERVER%", p_svname);
				strRet = strRet.Replace("%LOGINUSER%", p_userid);
				return strRet;
			}
		}
		#endregion
		#region ウインドウの位置情報
		public int xpos {
			get {
				return p_xpos;
			}
			set {
				p_xpos = value;
			}
		}
		public int ypos {
			get {
				return p_ypos;
			}
			set {
				p_ypos = value;
			}
		}
		#endregion
		#region 直前に計算した原価情報
		/// <summary>
		/// Holds the total set by the last calcCost call.
		/// </summary>
		public long p_totalCost {
			get {
				return p_p_totalCost;
			}
			set {
				p_p_totalCost = value;
			}
		}
		public int p_totalOccu {
			get {
				return p_p_totalOccu;
			}
			set {
				p_p_totalOccu = value;
			}
		}
		public int p_totalIndirect {
			get {
				return p_p_totalIndirect;
			}
			set {
				p_p_totalIndirect = value;
			}
		}
		public int totalFpAdj {
			get {
				return p_totalFpAdj;
			}
		}
		/// <summary>
		/// Warning level left by the last calcTotals call that included CAL_CCM.
		/// </summary>
		public int ccmWarn {
			get {
				return p_ccmWarn;
			}
		}
		#endregion

		#region 直前に計算した単価情報
		//データベースバージョン
		public int dbVerMajor {
			get {
				return p_vmajor;
			}
		}
		//データベースバージョン
		public int dbVerMinor {
			get {
				return p_vminor;
			}
		}
		//管理ビット
		public int dbFuncBit{
			get {
				return p_funcbit;
			}
		}
		//１ヶ月の平均時間
		public int HofMonth{
			get {
				return p_HofMonth;
			}
		}
		//利益率の取扱(1 > as T; 3 > as UFP;)
		public int ProfitRateType {
			get
			{
				return p_ProfitRate;
			}
		}

		/// <summary>
		/// Each returns the value stored by the last calcTotals call that requested that kind.
		/// </summary>
		public double UFP {
			get {
				return p_ufp;
			}
		}
		public double UFP_A {
			get {
				return p_ufp_a;
			}
		}
		public double FP {
			get {
				return p_fp;
			}
		}
		public double FP_A {
			get {
				return p_fp_a;
			}
		}
		public long LOC {
			get {
				return p_loc;
			}
		}
		public double LNG {
			get {
				return p_lng;
			}
		}
		public double CCM {
			get {
				return p_ccm;
			}
		}
		#endregion

		#region 動作情報
		/// <summary>
		/// True only while loadOneTable is inside Fill.
		/// </summary>
		public bool loading {
			get {
				return p_loading;
			}
		}
		#endregion
		#endregion
	}//クラス閉じ
}//名前空間閉じ
