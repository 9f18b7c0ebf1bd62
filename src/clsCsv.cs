/*
 * Builds three delimited text blocks for one project from cCom.dsEst: task rows, resource (member)
 * rows and assignment (charge) rows. It can also write them to a Shift-JIS file. The caller sets
 * projid, sep, head and kind, calls mkCsv, reads strFunc, strMemb and strCharge, and writes them
 * through OpenW, WriteCSV and CloseW. One task ID counter runs through a recursive walk of the
 * function tree, and charge rows point to those task IDs and to each member's 1-based row
 * position. When kind is 1, functions are listed under each phase; any other kind lists phases
 * under each function.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace SeldeVel
{
	/// <summary>
	/// CSV出力/取込に使用。
	/// </summary>
	public class clsCsv
	{
		private string p_projid, p_fpath="", p_fdir="";
		private int p_sep;
		/// <summary>
		/// Assigned only by the sep setter, so sep must be set before mkCsv.
		/// </summary>
		private string p_delm;
		private bool p_head;
		private string p_estr="";
		private int p_kind; //ＦＬ１、ＦＬ２の区別
		private string p_strFunc, p_strMemb, p_strCharge;
		/// <summary>
		/// Header names in column order. Their count and order must match the fields that each row
		/// builder writes: 10 for tasks, 7 for members and 5 for charges.
		/// </summary>
		private string[] Head_Func = {"_ID","タスク名","期間","作業時間","アウトライン_レベル","先行タスク","達成率"
										 ,"メモ","残存作業の優先ON","残存作業の優先OFF"};
		private string[] Head_Memb = {"_ID","リソース名","標準単価","導入コスト","グループ名","コード","メモ"};
		private string[] Head_Charge = {"タスク_ID","リソース_ID","作業時間","実績作業時間","単位数"};
		private CommCls cCom;
		/// <summary>
		/// Opened by OpenW, used by WriteCSV, closed by CloseW.
		/// </summary>
		private StreamWriter sWrite;

		public clsCsv(CommCls ccom)
		{
			cCom = ccom;
		}

		/// <summary>
		/// 区切り文字で連結する。引用符、カンマ、改行を含む値は引用符でくくる。
		/// </summary>
		private string catStr(string str1, string str2)
		{
			string cats;

			cats = "";
			// A delimiter goes in only when str1 is non-empty, so an empty first value is lost and
			// the next value becomes the first field. A null str2 after a non-empty str1 adds an
			// empty field.
			if (str1.Length > 0)
				cats = str1 + p_delm;
			if (str2 != null)	{
				string strcat = str2;
				// Values with a quote, comma or LF are quoted, with inner quotes doubled and line
				// breaks turned into "..", so each record stays on one line. For example, a"b
				// becomes "a""b".
				if (strcat.IndexOf('"') >= 0 || strcat.IndexOf(",") >= 0 || strcat.IndexOf("\n") >= 0) {
					strcat = strcat.Replace("\"", "\"\"");
					strcat = strcat.Replace("\r\n", "..").Replace("\n", "..");
					strcat = "\"" + strcat + "\"";
				}
				cats += strcat;
			}

			return cats;
		}

		private string mkHead(int type)
		{
			string[] heads;
			string cats="";
			int i;

			// Type 4 picks the charge headers; any value other than 1, 2 or 4 falls back to the
			// task headers.
			switch (type)
			{
				case 1:
					heads = Head_Func;
					break;
				case 2:
					heads = Head_Memb;
					break;
				case 4:
					heads = Head_Charge;
					break;
				default:
					heads = Head_Func;
					break;
			}
			for(i=0; i < heads.Length; i++)
			{
				cats = catStr(cats, heads[i]);
			}
			return cats;
		}

		private void mkCSVData()
		{
			int i, j;
			int nid=0;
			string strCats;
			string strFuncRow="", strMembRow="", strChargeRow="";
			string strAlr, strAlrChg;

			//チャージ、ＦＬ、人員データ取得
			DataView dvFunc = new DataView(cCom.dsEst.Tables["TFUNCTION"]);
			// Only top-level functions are taken here; their children are reached by recursion.
			dvFunc.RowFilter = "CPROJID = '" + p_projid + "' AND NPFUNCID is NULL";
			dvFunc.Sort = "NSORT,NFUNCID";
			DataView dvMemb = new DataView(cCom.dsEst.Tables["TMEMBER"]);
			dvMemb.RowFilter = "CPROJID = '" + p_projid + "'";
			// Member order by CUSERID fixes each resource ID as position+1, and getMembId relies
			// on the same dvMemb view.
			dvMemb.Sort = "CUSERID";
			DataView dvGrp = new DataView(cCom.dsEst.Tables["VGRP"]);
			dvGrp.Sort = "CGRPID";
			DataView dvUser = new DataView(cCom.dsEst.Tables["VUSER"]);
			dvUser.Sort = "CUSERID";

			//人員行の作成
			for (i=0; i < dvMemb.Count; i++)
			{
				DataRowView r;
				int iUser;

				r = dvMemb[i];
				strCats = "";
				strCats = catStr(strCats, (i+1).ToString());
				strCats = catStr(strCats, r["CUSERNAME"].ToString());
				iUser = CommCls.ToInt(r["NHOURCOST"]);
				string strChg = iUser.ToString("#,##0");
				// The backslash is a literal character. For example, 1200 becomes \1,200/時間, which
				// catStr then quotes because of the comma.
				strChg = @"\" + strChg + "/時間";
				strCats = catStr(strCats, strChg);
				iUser = CommCls.ToInt(r["NFIXCOST"]);
				strChg = iUser.ToString("#,##0");
				strChg = @"\" + strChg;
				strCats = catStr(strCats, strChg);
				//所属部門：2002/09/05追加
				strChg = "";
				// Find searches on the view's sort key and returns -1 when there is no match,
				// which leaves the group name empty.
				iUser = dvUser.Find(r["CUSERID"]);
				if (iUser >= 0)
				{
					iUser = dvGrp.Find(dvUser[iUser]["CGRPID"]);
					if (iUser >=0)
						strChg = dvGrp[iUser]["CGRPNAME"].ToString();
				}
				strCats = catStr(strCats, strChg);
				//職員番号と利用者情報の取得
				strChg = "";
				iUser = dvUser.Find(r["CUSERID"]);
				if (iUser >= 0)
				{
					strChg = CommCls.ToStr(dvUser[iUser]["CUSERCODE"]);
					strCats = catStr(strCats, strChg);
					strChg = CommCls.ToStr(dvUser[iUser]["CUSERINFO"]);
					strCats = catStr(strCats, strChg);
				} else {
					// Two empty fields keep the row at seven columns when the user is not found.
					strCats = catStr(strCats, null);
					strCats = catStr(strCats, null);
				}
				strMembRow = strMembRow + strCats + "\r\n";
			}

			// Phase-major layout: each phase gets an outline-level-1 summary row, and then every
			// top-level function is written at level 2 for that phase.
			if (p_kind == 1)
			{
				DataView dvph = new DataView(cCom.dsEst.Tables["TPHASE"]);
				dvph.AllowNew = dvph.AllowEdit = dvph.AllowDelete = false;
				dvph.RowFilter = "CPROJID = '" + p_projid + "'";
				dvph.Sort = "DDATES,DDATEE,NPHASE";

				for (i=0; i < dvph.Count; i++)
				{
					strCats = "";
					// nid is shared across the whole output, so task IDs are unique and follow row
					// order.
					nid++;
					int ph = CommCls.ToInt(dvph[i]["NPHASE"]);
					strCats = catStr(strCats, nid.ToString());
					strCats = catStr(strCats, dvph[i]["CPHASE"].ToString());
					strCats = catStr(strCats, "0");
					strCats = catStr(strCats, "0");
					strCats = catStr(strCats, "1");
					strCats = catStr(strCats, null);
					strCats = catStr(strCats, null);
					strCats = catStr(strCats, null);
					strCats = catStr(strCats, "1");
					strCats = catStr(strCats, "0");
					strFuncRow = strFuncRow + strCats + "\r\n";
					for (j = 0; j < dvFunc.Count; j++)
					{

						strAlr = "";
						strAlrChg = "";
						nid = mkOneFuncPhaseCSV(nid, ph, dvFunc[j], dvMemb, 2, ref strAlr, ref strAlrChg);
						strFuncRow += strAlr;
						strChargeRow += strAlrChg;
					}
				}
			}
			else
			{
				for (i = 0; i < dvFunc.Count; i++)
				{
					strAlr = "";
					strAlrChg = "";
					nid = mkOneFuncCSV(nid, dvFunc[i], dvMemb, 1, ref strAlr, ref strAlrChg);
					strFuncRow += strAlr;
					strChargeRow += strAlrChg;
				}
			}
			p_strFunc = strFuncRow;
			p_strMemb = strMembRow;
			p_strCharge = strChargeRow;
		}

		/// <summary>
		/// Writes the function row at depth. Unless the function is on hold, it then writes one row
		/// at depth+1 for each phase that has charges, followed by that phase's charge rows. Last,
		/// it recurses into child functions. It returns the last ID used.
		/// </summary>
		private int mkOneFuncCSV(int id, DataRowView rfunc, DataView dvMemb, int depth,
									ref string strFuncRow, ref string strChargeRow)
		{
			bool gyo1st = false;
			int i, j;
			long lsum;
			double dpph, dunits;
			long lmax;
			string strCats="", strFit;
			DataRowView rCharge;

			int fid = CommCls.ToInt(rfunc["NFUNCID"]);

			//チャージ、ＰＨ、ＦＬに対応する人員データの取得
			DataView dvCharge = new DataView(cCom.dsEst.Tables["TCHARGE"]);
			dvCharge.AllowNew = dvCharge.AllowEdit = dvCharge.AllowDelete = false;
			DataView dvPh = new DataView(cCom.dsEst.Tables["TPHASE"]);
			dvPh.AllowNew = dvPh.AllowEdit = dvPh.AllowDelete = false;
			dvPh.RowFilter = "CPROJID = '" + p_projid + "'";
			dvPh.Sort = "DDATES,DDATEE,NPHASE";
			DataView dvFunc = new DataView(cCom.dsEst.Tables["TFUNCTION"]);
			dvFunc.RowFilter = "CPROJID = '" + p_projid + "' AND NPFUNCID = " + fid.ToString();
			dvFunc.Sort = "NSORT,NFUNCID";

			id++;
			strCats = "";
			strCats = catStr(strCats, id.ToString());
			strCats = catStr(strCats, mkFuncTaskName(rfunc, ref gyo1st));
			strCats = catStr(strCats, "0");
			strCats = catStr(strCats, "0");
			strCats = catStr(strCats, depth.ToString());
			strCats = catStr(strCats, null);
			strCats = catStr(strCats, null);
			strCats = catStr(strCats, rfunc["CLFUNC"].ToString());
			strCats = catStr(strCats, "1");
			strCats = catStr(strCats, "0");
			strFuncRow = strFuncRow + strCats + "\r\n";

			// gyo1st is true for held functions (CVALID "1"), which get no phase or charge rows,
			// though their children are still written.
			if (! gyo1st) {
				lsum = lmax = 0;
				bool bfirst = true;
				for (i = 0; i < dvPh.Count; i++)
				{
					strCats = "";
					rCharge = dvPh[i];
					int ph = CommCls.ToInt(rCharge["NPHASE"]);
					strFit = "CPROJID = '" + p_projid + "'";
					strFit = strFit + " AND NFUNCID = " + fid.ToString();
					strFit = strFit + " AND NPHASE = " + ph.ToString();
					dvCharge.RowFilter = strFit;
					// Sorting by hours descending makes dvCharge[0] the largest charge. Duration
					// is that value divided by 8 (20 hours gives 2.5), and work is the sum of
					// hours.
					dvCharge.Sort = "NHOUR DESC";
					if (dvCharge.Count > 0)
					{
						strCats = "";
						id++;
						strCats = catStr(strCats, id.ToString());
						strCats = catStr(strCats, rCharge["CPHASE"].ToString());
						lmax = CommCls.ToInt(dvCharge[0]["NHOUR"]);
						dpph = CommCls.ToDouble(lmax);
						dpph /= 8;
						strCats = catStr(strCats, dpph.ToString());
						lsum = calcSum(dvCharge, "NHOUR");
						strCats = catStr(strCats, lsum.ToString());
						strCats = catStr(strCats, (depth+1).ToString());
						// The first phase row has no predecessor. Later rows use id-1, which is
						// the previous phase row, because charge rows take no IDs.
						if (bfirst) {
							strCats = catStr(strCats, null);
							bfirst = false;
						} else {
							strCats = catStr(strCats, (id-1).ToString());
						}
						// Convert.ToInt32 rounds halves to even, so 62.5 becomes 62.
						strCats = catStr(strCats, System.Convert.ToInt32(calcProgress(dvCharge)).ToString());
						strCats = catStr(strCats, null);
						strCats = catStr(strCats, "1");
						strCats = catStr(strCats, "0");
						strFuncRow = strFuncRow + strCats + "\r\n";
						for (j = 0; j < dvCharge.Count; j++)
						{
							strCats = "";
							rCharge = dvCharge[j];
							strCats = catStr(strCats, id.ToString());
							strCats = catStr(strCats, getMembId(dvMemb, rCharge["CUSERID"].ToString()).ToString());
							strCats = catStr(strCats, CommCls.ToStr(rCharge["NHOUR"]));
							strCats = catStr(strCats, CommCls.ToStr(rCharge["NHUSE"]));
							if (lmax > 0) {
								dunits = CommCls.ToDouble(rCharge["NHOUR"]) / lmax;
							} else {
								dunits = 0;
							}
							// Units are each member's hours relative to the largest charge. For
							// example, 10 of 20 hours gives "50%".
							strCats = catStr(strCats, dunits.ToString("#0%"));
							strChargeRow = strChargeRow + strCats + "\r\n";
						}
					}
				}
			}
			for (i=0; i < dvFunc.Count; i++)
			{
				rfunc = dvFunc[i] ;
				id = mkOneFuncCSV(id, rfunc, dvMemb, depth+1, ref strFuncRow, ref strChargeRow);
			}
			return id;
		}

		/// <summary>
		/// Single-phase version of mkOneFuncCSV. The whole subtree is skipped when chkValidFunc
		/// finds no stage-1 charge for this phase under the function. Otherwise one row is written
		/// per function with a new ID, with or without charges, and then the method recurses into
		/// the children.
		/// </summary>
		private int mkOneFuncPhaseCSV(int id, int nphase, DataRowView rfunc, DataView dvMemb, int depth,
			ref string strFuncRow, ref string strChargeRow)
		{
			bool gyo1st = false;
			int i, j;
			long lsum;
			double dpph, dunits;
			long lmax;
			string strCats="", strFit;
			DataRowView rCharge;

			int fid = CommCls.ToInt(rfunc["NFUNCID"]);

			//チャージ、ＰＨ、ＦＬに対応する人員データの取得
			DataView dvCharge = new DataView(cCom.dsEst.Tables["TCHARGE"]);
			dvCharge.AllowNew = dvCharge.AllowEdit = dvCharge.AllowDelete = false;

			DataView dvFunc = new DataView(cCom.dsEst.Tables["TFUNCTION"]);
			dvFunc.RowFilter = "CPROJID = '" + p_projid + "' AND NPFUNCID = " + fid.ToString();
			dvFunc.Sort = "NSORT,NFUNCID";

			if(chkValidFunc(fid,nphase)==true){
				lsum = lmax = 0;
				{
					strFit = "CPROJID = '" + p_projid + "'";
					strFit = strFit + " AND NFUNCID = " + fid.ToString();
					strFit = strFit + " AND NPHASE = " + nphase.ToString();
					dvCharge.RowFilter = strFit;
					dvCharge.Sort = "NHOUR DESC";

					id++;
					if (dvCharge.Count > 0)
					{
						strCats = catStr(strCats, id.ToString());
						strCats = catStr(strCats, mkFuncTaskName(rfunc, ref gyo1st));
						// A held function with charges gets zero duration and work and no charge
						// rows.
						if (gyo1st) {
							strCats = catStr(strCats, "0");
							strCats = catStr(strCats, "0");
						} else {
							lmax = CommCls.ToInt(dvCharge[0]["NHOUR"]);
							dpph = CommCls.ToDouble(lmax);
							dpph /= 8;
							strCats = catStr(strCats, dpph.ToString());
							lsum = calcSum(dvCharge, "NHOUR");
							strCats = catStr(strCats, lsum.ToString());
						}
						strCats = catStr(strCats, depth.ToString());
						strCats = catStr(strCats, null);
						strCats = catStr(strCats, System.Convert.ToInt32(calcProgress(dvCharge)).ToString());
						strCats = catStr(strCats, rfunc["CLFUNC"].ToString());
						strCats = catStr(strCats, "1");
						strCats = catStr(strCats, "0");
						strFuncRow = strFuncRow + strCats + "\r\n";
						if (! gyo1st) {
							for (j = 0; j < dvCharge.Count; j++)
							{
								strCats = "";
								rCharge = dvCharge[j];
								strCats = catStr(strCats, id.ToString());
								strCats = catStr(strCats, getMembId(dvMemb, rCharge["CUSERID"].ToString()).ToString());
								strCats = catStr(strCats, CommCls.ToStr(rCharge["NHOUR"]));
								strCats = catStr(strCats, CommCls.ToStr(rCharge["NHUSE"]));
								if (lmax > 0) {
									dunits = CommCls.ToDouble(rCharge["NHOUR"]) / lmax;
								} else {
									dunits = 0;
								}
								strCats = catStr(strCats, dunits.ToString("#0%"));
								strChargeRow = strChargeRow + strCats + "\r\n";
							}
						}
					} else {
						//---充当のない機能作成---
						strCats = catStr(strCats, id.ToString());
						strCats = catStr(strCats, mkFuncTaskName(rfunc, ref gyo1st));
						strCats = catStr(strCats, "0");
						strCats = catStr(strCats, "0");
						strCats = catStr(strCats, depth.ToString());
						strCats = catStr(strCats, null);
						strCats = catStr(strCats, null);
						strCats = catStr(strCats, rfunc["CLFUNC"].ToString());
						strCats = catStr(strCats, "1");
						strCats = catStr(strCats, "0");
						strFuncRow = strFuncRow + strCats + "\r\n";
						//-----------------------
					}
				}
				for (i=0; i < dvFunc.Count; i++)
				{
					rfunc = dvFunc[i] ;
					id = mkOneFuncPhaseCSV(id, nphase, rfunc, dvMemb, depth+1, ref strFuncRow, ref strChargeRow);
				}
			}
			return id;
		}

		/// <summary>
		/// DataViewで指定したカラム合計をひろう
		/// </summary>
		private long calcSum(DataView dv, string clmName)
		{
			int i;
			long lsum=0;

			for (i=0; i < dv.Count; i++)
			{
				// Each value is added through CommCls.ToLong.
				lsum += CommCls.ToLong(dv[i][clmName]);
			}
			return lsum;
		}


		/// <summary>
		/// Appends 【保留】 to the short name when CVALID is "1" and reports that through bvalid.
		/// </summary>
		private string mkFuncTaskName(DataRowView r, ref bool bvalid)
		{
			string wkstr;
			bvalid = false;
			wkstr = r["CSFUNC"].ToString();
			if (r["CVALID"].ToString()=="1") {
				wkstr += "【保留】";
				bvalid = true;
			}
			return wkstr;
		}

		/// <summary>
		/// ファンクションid配下のＦＬで、指定フェーズのチャージを持ってればtrueを返す。
		/// </summary>
		private bool chkValidFunc(int fid, int nphase)
		{
			bool retval = false;
			string wk,str;
			string funcid = fid.ToString();
			// Single quotes are doubled so the project ID stays inside the SQL string literal.
			string strProj = (p_projid == null) ? "" : p_projid.Replace("'", "''");
			object o;

			// The server function's result goes straight into an IN list, so it has to be a
			// comma-separated list of quoted IDs. A null result falls back to this function's ID
			// alone.
			wk = "select "+cCom.fuser+".getChildFuncIds('" + strProj + "','" + funcid + "','''" + funcid + "''') AS CFUNCS";
			o  = cCom.RunScalar(wk);
			if (o==null) {
				str = "'" + funcid + "'";
			} else {
				str = o.ToString();
			}

			wk = "select count(*) as CNT from TCHARGE";
			wk = wk + " where CPROJID = '" +  strProj + "'";
			// Only stage-1 charges count here, while the DataView filters in the row builders do
			// not check NSTAGE.
			wk += " and NSTAGE = '1'";
			wk = wk + " and NPHASE = " + nphase.ToString();
			wk = wk + " and NFUNCID in (" + str + ")";
			o = cCom.RunScalar(wk);
			if (CommCls.ToInt(o) > 0) {
				retval = true;
			}
			return retval;
		}


		private int getMembId(DataView dvMemb, string uid)
		{
			int i;

			for (i=0; i < dvMemb.Count; i++)
			{
				if (dvMemb[i]["CUSERID"].ToString() == uid)
					break;
			}
			// Returns the 1-based position, or dvMemb.Count+1 when uid is not found.
			return i+1;
		}

		private double calcProgress(DataView dvCharge)
		{
			double dprog;
			int i;
			int iwork, iworkSum;
			double wSum;
			DataRowView r;

			iworkSum = 0;
			wSum = 0f;
			for (i=0; i<dvCharge.Count; i++)
			{
				r = dvCharge[i];
				iwork = CommCls.ToInt(r["NHOUR"]);
				iworkSum += iwork;
				// Progress is the NHOUR-weighted mean of NPROGRESS. For example, 10 h at 100 and
				// 30 h at 0 gives 25, and zero total hours gives 0.
				wSum += iwork * CommCls.ToInt(r["NPROGRESS"]);
			}
			if (iworkSum != 0) {
				dprog = wSum / iworkSum;
			} else {
				dprog = 0;
			}
			return dprog;
		}

		public void mkCsv()
		{
			this.mkCSVData();
			if (p_head)
			{
				// The length test leaves empty blocks without a header.
				if (p_strFunc.Length > 2)
					p_strFunc = mkHead(1) +"\r\n" + p_strFunc;
				if (p_strMemb.Length > 2)
					p_strMemb = mkHead(2) +"\r\n" + p_strMemb;
				if (p_strCharge.Length > 2)
					p_strCharge = mkHead(4) +"\r\n" + p_strCharge;
			}
		}

		public bool OpenW(string fpath)
		{
			bool ret=true;
			try
			{
				// Overwrites any existing file. On failure, estr gets the full exception text and
				// the method returns false.
				sWrite = new StreamWriter(fpath, false, Encoding.GetEncoding("Shift-JIS"));
				p_fpath = fpath;
				p_fdir = Path.GetDirectoryName(p_fpath);
			}
			catch (Exception e)
			{
				p_estr = e.ToString();
				ret=false;
			}
			return ret;
		}

		/// <summary>
		/// Needs a successful OpenW first. A failure stores only the exception message in estr.
		/// </summary>
		public bool WriteCSV(string strCsv)
		{
			try
			{
				sWrite.Write(strCsv);
				return true;
			}
			catch (Exception e)
			{
				p_estr = e.Message;
				return false;
			}
		}

		public void CloseW()
		{
			sWrite.Close();
		}

		#region プロパティ
		public string fpath
		{
			get {return p_fpath;}
			set {
				p_fpath = value;
				p_fdir = Path.GetDirectoryName(p_fpath);
			}
		}
		public string fdir
		{
			get {return p_fdir;}
		}
		public string estr
		{ 
			get {return p_estr;}
			set {p_estr = value;}
		}

		#endregion

		#region 変数代入関数
		public string projid
		{
			set {p_projid = value;}
		}

		/// <summary>
		/// A value of 2 selects comma; any other value selects tab.
		/// </summary>
		public int sep
		{ 
			set {
				p_sep = value;
				if (p_sep == 2)
					p_delm = ",";
				else
					p_delm = "\t";
			}
		}

		public bool head
		{ 
			set {p_head = value;}
		}

		public int kind 
		{
			set {p_kind = value;}
		}

		public string strFunc
		{
			get {return p_strFunc;}
		}
		public string strMemb
		{
			get {return p_strMemb;}
		}
		public string strCharge
		{
			get {return p_strCharge;}
		}
		#endregion

	}
}
