/*
 * Sets up the shared CommCls state and loads the settings the rest of the program reads from it.
 * The constructor fills defaults and connection-string templates. ldLicense reads and checks the
 * license XML beside the program, ldOptInfo replaces option defaults with registry values, and
 * ldEtc reads the first start date and run count. None of these loaders lets an exception escape:
 * a failure is recorded in p_strErr or p_strSysErr, and the license loader also returns false.
 * delLicExcl removes this license's SEXCL row and leaves the connection open or closed as it found
 * it.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Xml.XPath;
using Microsoft.Win32;

namespace SeldeVel {
	/// <summary>
	/// プロシジャとしてまとめた処理群(初期化とライセンス読込)
	/// </summary>
	public partial class CommCls {
		/// <summary>
		/// The option values set here stay in force until ldOptInfo is called, and p_lic_username
		/// starts empty so it is not null before a license is read.
		/// </summary>
		public CommCls()
		{
			sqlCmd = new SqlCommand();
			dvWork = new DataView();
			cCrypt = new clsCrypt("SeldeVelEstPro");
			initErrInfo();
			initCurInfo();
			// The $name$ tokens are placeholders to be replaced before connecting; p_connsql
			// carries a SQL login and password, while p_connwin uses integrated Windows
			// authentication.
			p_connsql = "workstation id=$wstation$;packet size=4096;user id=$userid$;Password=$passwd$;data source=$server$;persist security info=False;initial catalog=$dbname$";
			p_connwin = "workstation id=$wstation$;packet size=4096;integrated security=SSPI;data source=$server$;persist security info=True;initial catalog=$dbname$";
			p_dmake = new DateTime(DEF_OPT_DMAKE_Y, DEF_OPT_DMAKE_M, DEF_OPT_DMAKE_D);
			p_numMax = DEF_OPT_NUMMAX;
			p_url = DEF_OPT_URL;
			p_hsb = DEF_OPT_HSHAREBASE;
			p_lic_username = "";
		}
		public void MsgBoxInfo(String strMsg)
		{
			MsgBoxInfo(strMsg, null);
		}
		const int LIC_PROGID = 1;
		const string LIC_FILE = "SeldeVel.lic";
		//ライセンスの読込(プログラムと同じフォルダの暗号化XML)
		bool ldLicense()
		{
			string fpath = Path.Combine(getCurPath(), LIC_FILE);
			if(!File.Exists(fpath)) {
				p_strErr = "ライセンスファイル(" + LIC_FILE + ")が見つかりません。";
				return false;
			}
			try {
				// The file is read as bytes, decoded to text and parsed as XML. A missing element
				// makes SelectSingleNode return null so .Value throws, and the catch turns that
				// into a false result.
				XPathNavigator nav = new XPathDocument(new StringReader(cCrypt.DesDecode(readBin(fpath)))).CreateNavigator();
				p_lic_id = ToInt(nav.SelectSingleNode("/license/id").Value);
				p_lic_username = nav.SelectSingleNode("/license/username").Value;
				p_lic_company = nav.SelectSingleNode("/license/company").Value;
				p_lic_lvl = ToInt(nav.SelectSingleNode("/license/level").Value);
				p_lic_flg = ToInt(nav.SelectSingleNode("/license/flag").Value);
				// The limit must have the form year/month/day with slashes, where month and day
				// may have one or two digits; any other shape throws FormatException and fails the
				// load.
				p_lic_limit = DateTime.ParseExact(nav.SelectSingleNode("/license/limit").Value, "yyyy/M/d", CultureInfo.InvariantCulture);
				p_lic_span = TimeSpan.FromDays(ToInt(nav.SelectSingleNode("/license/span").Value));
				p_lic_time = ToInt(nav.SelectSingleNode("/license/time").Value);
				p_lic_num01 = ToInt(nav.SelectSingleNode("/license/func").Value);
				// The stored key must equal mkLicKey of program id, license id, user name and
				// company, compared ignoring case. The fields read above stay set even when this
				// check fails.
				if(String.Compare(nav.SelectSingleNode("/license/key").Value,
					mkLicKey(LIC_PROGID, p_lic_id, p_lic_username, p_lic_company), true) != 0) {
					p_strErr = "ライセンスキーが正しくありません。";
					return false;
				}
			}
			catch(Exception ex) {
				p_strSysErr = ex.Message;
				p_strErr = "ライセンスファイルを読み込めません。\r\n" + ex.Message;
				return false;
			}
			return true;
		}
		//多重起動チェックの解除
		public void delLicExcl()
		{
			// Nothing to do unless this instance holds an exclusive row. The flag is cleared only
			// after a successful delete, so a repeat call is a no-op and a failed delete can be
			// retried.
			if(!p_lic_excl) {
				return;
			}
			SqlCommand cmd = new SqlCommand("delete from SEXCL where NLICID = @NLICID", p_conn);
			cmd.Parameters.AddWithValue("@NLICID", p_lic_id);
			// Remembers whether the caller had the connection open, so that finally closes it only
			// when this method opened it.
			bool bOpen = p_conn.State == ConnectionState.Open;
			try {
				if(!bOpen) {
					p_conn.Open();
				}
				cmd.ExecuteNonQuery();
				p_lic_excl = false;
			}
			catch(SqlException ex) {
				p_strSysErr = ex.Message;
			}
			finally {
				if(!bOpen) {
					p_conn.Close();
				}
			}
		}
		//オプション情報の読込
		public bool ldOptInfo()
		{
			// Flags are stored as integers and turned into bools with ItoB; the method always
			// returns true.
			p_dmake = new DateTime((int)Reg_ld(REG_OPT, REG_OPT_DMAKE_Y, DEF_OPT_DMAKE_Y),
				(int)Reg_ld(REG_OPT, REG_OPT_DMAKE_M, DEF_OPT_DMAKE_M), (int)Reg_ld(REG_OPT, REG_OPT_DMAKE_D, DEF_OPT_DMAKE_D));
			p_b_dmake = ItoB((int)Reg_ld(REG_OPT, REG_OPT_B_DMAKE, 0));
			p_numMax = (int)Reg_ld(REG_OPT, REG_OPT_NUMMAX, DEF_OPT_NUMMAX);
			p_b_numMax = ItoB((int)Reg_ld(REG_OPT, REG_OPT_B_NUMMAX, 0));
			p_gvID = (int)Reg_ld(REG_OPT, REG_OPT_GRIDVIEWID, 0);
			p_b_funcSum = ItoB((int)Reg_ld(REG_OPT, REG_OPT_B_FUNCSUM, 0));
			p_b_ccmsumloc = ItoB((int)Reg_ld(REG_OPT, REG_OPT_B_CCMSUMLOC, 0));
			p_url = Reg_ld(REG_OPT, REG_OPT_URL, DEF_OPT_URL).ToString();
			p_hsb = (int)Reg_ld(REG_OPT, REG_OPT_HSHAREBASE, DEF_OPT_HSHAREBASE);
			return true;
		}
		//起動日と起動回数の読込
		void ldEtc()
		{
			// Today and 0 remain when the key or either value is missing or reading fails. If the
			// date parses but the count does not, the new date is kept with a count of 0.
			p_startDate = DateTime.Today;
			p_runTime = 0;
			try {
				// OpenSubKey opens the key read-only, and a null result, meaning the key does not
				// exist yet, is not treated as an error.
				RegistryKey reg = Registry.LocalMachine.OpenSubKey(REG_ROOT + REG_ETC);
				if(reg != null) {
					try {
						byte[] bs1 = (byte[])reg.GetValue(REG_ETC_STARTDATE);
						byte[] bs2 = (byte[])reg.GetValue(REG_ETC_RUNTIME);
						if(bs1 != null && bs2 != null) {
							p_startDate = DateTime.ParseExact(cCrypt.DesDecode(bs1), "yyyy/M/d", CultureInfo.InvariantCulture);
							p_runTime = ToInt(cCrypt.DesDecode(bs2));
						}
					}
					finally {
						// The key is closed even when a cast or decode throws; the outer catch
						// then records the message.
						reg.Close();
					}
				}
			}
			catch(Exception ex) {
				p_strSysErr = ex.Message;
			}
		}
	}
}
