using System;
using System.Data;
using System.Data.SqlClient;

namespace SeldeVel {
	/// <summary>
	/// プロシジャとしてまとめた処理群(初期化とライセンス読込)
	/// </summary>
	public partial class CommCls {
		public CommCls()
		{
			sqlCmd = new SqlCommand();
			dvWork = new DataView();
			cCrypt = new clsCrypt("SeldeVelEstPro");
			initErrInfo();
			initCurInfo();
			p_connsql = "workstation id=$wstation$;packet size=4096;user id=$userid$;Password=$passwd$;data source=$server$;persist security info=False;initial catalog=$dbname$";
			p_connwin = "workstation id=$wstation$;packet size=4096;integrated security=SSPI;data source=$server$;persist security info=True;initial catalog=$dbname$";
			p_dmake = new DateTime(DEF_OPT_DMAKE_Y, DEF_OPT_DMAKE_M, DEF_OPT_DMAKE_D);
			p_numMax = DEF_OPT_NUMMAX;
			p_url = DEF_OPT_URL;
			p_hsb = DEF_OPT_HSHAREBASE;
		}
		public void MsgBoxInfo(String strMsg)
		{
			MsgBoxInfo(strMsg, null);
		}
		//ライセンスの読込
		bool ldLicense()
		{
			p_strErr = "ライセンスがありません。";
			return false;
		}
		//多重起動チェックの解除
		public void delLicExcl()
		{
		}
		//オプション情報の読込
		public bool ldOptInfo()
		{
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
			p_startDate = DateTime.Today;
			p_runTime = 0;
		}
	}
}
