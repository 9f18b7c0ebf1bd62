using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace SeldeVel
{
	/// <summary>
	/// frmMain : このアプリケーションのメインの操作画面(フォーム)です。
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// These fields are created and wired up by InitializeComponent, so they are null until the
		/// constructor has called it. Editing them by hand risks going out of step with the
		/// designer code that builds them.
		/// </summary>
		private System.Windows.Forms.MainMenu mmMain;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.StatusBar sbMain;
		private System.Windows.Forms.ToolBar tbMain;
		private System.Windows.Forms.TreeView tvProj;
		private System.Data.SqlClient.SqlConnection sqlConn;
		private System.Data.SqlClient.SqlDataAdapter daProj;
		private System.Data.DataView dvProj;
		private dsEst dsEst1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Data.SqlClient.SqlDataAdapter daUser;
		private System.Windows.Forms.ToolTip ttMain;
		private System.Windows.Forms.MenuItem mnFileRelogin;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.StatusBarPanel spUser;
		private System.Windows.Forms.StatusBarPanel spInfo;
		private System.Windows.Forms.StatusBarPanel spServer;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblProjID;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblMainGrpID;
		private System.Windows.Forms.Label lblMainGrpName;
		private System.Windows.Forms.Label lblCustEstName;
		private System.Windows.Forms.Label lblCustEstID;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblCustEndName;
		private System.Windows.Forms.Label lblCustEndID;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnMember;
		private System.Windows.Forms.Button btnSchedule;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblProjName;
		private System.Data.SqlClient.SqlDataAdapter daCust;
		private System.Data.SqlClient.SqlDataAdapter daGrp;
		private System.Data.SqlClient.SqlDataAdapter daDiv;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
		private System.Data.SqlClient.SqlDataAdapter daMemb;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem mnConfOpt;
		private System.Windows.Forms.ImageList ilToolBar;
		private System.Windows.Forms.ToolBarButton tbtnRec;
		private System.Windows.Forms.MenuItem mnFileRec;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand6;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlDataAdapter daOutput;
		private System.Windows.Forms.Button btnOutput;
		private System.Data.SqlClient.SqlDataAdapter daMOutput;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand8;
		private System.Data.SqlClient.SqlDataAdapter daPhase;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand9;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand3;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand3;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand3;
		private System.Data.SqlClient.SqlDataAdapter daMPhase;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand11;
		private System.Data.SqlClient.SqlDataAdapter daMilestone;
		private System.Data.SqlClient.SqlDataAdapter daMMilestone;
		private System.Windows.Forms.MenuItem mnFileClose;
		private System.Data.SqlClient.SqlDataAdapter daMPurchase;
		private System.Data.SqlClient.SqlDataAdapter daPurchase;
		private System.Windows.Forms.Button btnPurchase;
		private System.Windows.Forms.Label lblFuncName;
		private System.Windows.Forms.GroupBox grpStat;
		private System.Windows.Forms.GroupBox grpFP;
		private System.Windows.Forms.GroupBox grpCocomo;
		private System.Windows.Forms.Button btnFP;
		private System.Windows.Forms.Label lblLOC;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Button btnCocomo;
		private System.Windows.Forms.GroupBox grpEst;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnEst;
		private System.Windows.Forms.Label lblDemand;
		private System.Windows.Forms.Label lblManHour;
		private System.Windows.Forms.Label lblCocomo;
		private System.Windows.Forms.Label lblFP;
		private System.Windows.Forms.TextBox txtOutline;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnNew;
		private System.Data.SqlClient.SqlDataAdapter daLang;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand16;
		private System.Data.SqlClient.SqlDataAdapter daFunc;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.DataGrid dgFunc;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridBoolColumn dataGridBoolColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn7;
		private System.Data.DataView dvFunc;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand18;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand9;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand9;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand9;
		private System.Windows.Forms.DataGrid dgCharge;
		private System.Data.SqlClient.SqlDataAdapter daCharge;
		private System.Data.SqlClient.SqlDataAdapter daPhaseHour;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand19;
		private System.Data.SqlClient.SqlDataAdapter daVChargeSum;
		private System.Data.DataView dvVChargeSum;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn8;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn9;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn10;
		private System.Data.SqlClient.SqlDataAdapter daFP;
		private System.Data.SqlClient.SqlDataAdapter daFpMatrix;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand22;
		private System.Data.SqlClient.SqlDataAdapter daFpAdj;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand23;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand11;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand11;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand11;
		private System.Data.SqlClient.SqlDataAdapter daMCocomo;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand24;
		private System.Data.SqlClient.SqlDataAdapter daCocomo;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand25;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand12;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand12;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand12;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn11;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblUFP;
		private System.Data.DataSet dsXml1;
		private System.Data.DataView dvGridView;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn13;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn12;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn13;
		private System.Data.DataView dvFuncTmp;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label15;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand26;
		private System.Data.SqlClient.SqlDataAdapter daFuncCocomo;
		private System.Data.SqlClient.SqlDataAdapter daFuncFpAdj;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand27;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand20;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label lblPrice;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnProjBase;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand10;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand4;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand4;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand4;
		private System.Data.SqlClient.SqlDataAdapter daMPriBase;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand15;
		private System.Data.SqlClient.SqlDataAdapter daMProcess;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand28;
		private System.Data.SqlClient.SqlDataAdapter daOtherItem;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand29;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand7;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand7;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand7;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.MenuItem mnTool;
		private System.Windows.Forms.MenuItem mnToolWeb;
		private System.Windows.Forms.Label lblTotalLOC;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.StatusBarPanel spUserTitle;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand12;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand5;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand5;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand5;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand13;
		private System.Windows.Forms.MenuItem mnFileReload;
		private System.Windows.Forms.Button btnSet;
		private System.Data.SqlClient.SqlDataAdapter daPrjHst;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand30;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand14;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand14;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand14;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem mnHelpCont;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem mnHelpVer;
		private System.Data.SqlClient.SqlDataAdapter daMConf;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand31;
		private System.Windows.Forms.StatusBarPanel spServerTitle;
		private System.Windows.Forms.StatusBarPanel spFuncSumTitle;
		private System.Windows.Forms.StatusBarPanel spFuncSum;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand14;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand6;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand6;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand6;
		private System.Windows.Forms.HelpProvider hlpMain;
		private System.Windows.Forms.ToolBarButton tbtnReLogin;
		private System.Windows.Forms.ToolBarButton tbtnOpt;
		private System.Windows.Forms.ToolBarButton tbtnWeb;
		private System.Windows.Forms.ToolBarButton tbtnHlp;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem mnToolFLst;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand21;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand10;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand10;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand10;
		private System.Windows.Forms.MenuItem mnToolCsv;
		private System.Windows.Forms.ToolBarButton tbtnCsv;
		private System.Windows.Forms.ToolBarButton tbtnTree;
		private System.Windows.Forms.ToolBarButton tsep1;
		private System.Windows.Forms.ToolBarButton tsep2;
		private System.Windows.Forms.ToolBarButton tsep3;
		private System.Data.DataColumn dataColumn14;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label22;
		private System.Data.SqlClient.SqlDataAdapter daLngHour;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand32;
		private System.Windows.Forms.Label lblHour;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand7;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand13;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand13;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand13;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand17;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand8;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand8;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand8;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.ComboBox cmbDataFP;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label lblCcm;
		private System.Windows.Forms.Label lblDemandCap;

		///////////////////////////////////////////////////////////////////////////////////////////////////////////

		private CommCls cCom = null;													//共通クラス作成
		/// <summary>
		/// Left unassigned here, so it is null until something sets it. Any code that reads it must
		/// run after that point.
		/// </summary>
		CurrencyManager cm;

		/// <summary>
		/// Starts false in the constructor. Handlers on tvProj should check it so that filling or
		/// changing the tree in code does not run the same work as a user selecting a node.
		/// </summary>
		private bool g_btvstart;															//tvProj イベント発生抑止フラグ
		/// <summary>
		/// Starts false in the constructor. While it is set, work that would clear the tree should
		/// be skipped, so a clear that is already running is not started a second time.
		/// </summary>
		private bool g_bClearing;														//ツリービュークリア抑止フラグ
		/// <summary>
		/// Loaded once in the constructor and kept for the whole life of the form, so tree nodes
		/// can share one icon rather than each loading its own.
		/// </summary>
		private System.Drawing.Icon Ico_Func_Sum;								//ファンクションイメージ(集約)
		private System.Drawing.Icon Ico_Func_Single;							//ファンクションイメージ(単体)
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem mnHelpHP;
		/// <summary>
		/// Not assigned in the constructor, so it stays null until another part of the form creates
		/// it.
		/// </summary>
		frmFunctv FrmFunctv;
		///////////////////////////////////////////////////////////////////////////////////////////////////////////
		public frmMain(CommCls ccom)
		{
			// Must run before anything else in the constructor. It creates every control, adapter
			// and dataset field; until it has run, any use of those fields would throw a
			// NullReferenceException.
			InitializeComponent();

			// The shared CommCls instance passed in by the caller is stored, not copied. Every
			// method on this form that uses cCom works on the caller's object, so changes made
			// through it are seen by the caller too.
			cCom = ccom;
			// Both flags are set explicitly before the form is shown, so tree events raised by the
			// first load start from a known state.
			g_btvstart = false;
			g_bClearing = false;
			// Icon(Type, string) looks up an embedded resource in the assembly of this type, with
			// the name scoped by the type's namespace. The .ico file must be built as an embedded
			// resource under that namespace. If the name does not match, the constructor throws
			// and the main window never opens.
			Ico_Func_Sum = new System.Drawing.Icon(this.GetType(), "funcSum.ico");
			// Loaded the same way as the icon above, with the same rule: the resource name must
			// match exactly, or construction fails.
			Ico_Func_Single = new System.Drawing.Icon(this.GetType(), "funcSingle.ico");
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only when Dispose() is called from code. On the finalizer path it
			// is false, and other managed objects must not be touched then because they may
			// already have been finalized.
			if( disposing )
			{
				// components stays null when the designer adds nothing to it that needs disposal,
				// so the check avoids a NullReferenceException.
				if (components != null) 
				{
					// Disposes every component the designer registered in this container. Objects
					// created by hand in the constructor are not in it and are not released by
					// this call.
					components.Dispose();
				}
			}
			// Runs on both paths, so the base Form always releases its window handle and controls,
			// even when disposing is false.
			base.Dispose( disposing );
		}

		#region 画面全体(ロード、選択、メニュー)
		private void frmMain_Load(object sender, System.EventArgs e) {}
		private void frmMain_Move(object sender, System.EventArgs e) {}
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e) {}
		private void dgFunc_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne) {}
		//ツリーを作り直す
		public void mkTree() {}
		//プロジェクトと機能を選択する(funcIDがnullならプロジェクトのみ)
		public void selProjFunc(string projID, string funcID) {}
		//選択中の計数を再計算して表示する
		public void dispFigures() {}
		#endregion

		#region 機能
		//機能の新規作成(選択中の機能の子、プロジェクト選択時は最上位)
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			if(cCom.projID == null) {
				return;
			}
			int num = cCom.lic_funcNum;
			if(num > 0 && CommCls.ToInt(cCom.dsEst.Tables["TFUNCTION"].Compute("count(NFUNCID)", "CPROJID = '" + cCom.projID + "'")) >= num) {
				cCom.MsgBoxErr("ライセンスで登録できる機能数(" + num.ToString() + ")に達しています。", null);
				return;
			}
			string pfid = cCom.parentfuncID;
			cCom.parentfuncID = CommCls.ToStr(cCom.funcID);
			if(!showFuncBase(1)) {
				cCom.parentfuncID = pfid;
			}
		}
		//機能の編集
		private void btnBase_Click(object sender, System.EventArgs e)
		{
			showFuncBase(2);
		}
		//機能の削除
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			showFuncBase(3);
		}
		//frmFuncBaseを開き、OKならツリーと表示をやり直す
		private bool showFuncBase(int mode)
		{
			if(mode != 1) {
				if(cCom.funcRow == null) {
					return false;
				}
				cCom.parentfuncID = CommCls.ToStr(cCom.funcRow["NPFUNCID"]);
			}
			using(frmFuncBase frm = new frmFuncBase(cCom, mode)) {
				frm.daCharge = daCharge;
				if(frm.ShowDialog(this) != DialogResult.OK) {
					return false;
				}
				string fid = cCom.funcID;
				if(mode == 1) {
					fid = frm.funcid;
				}
				else if(mode == 3) {
					fid = cCom.funcID = null;
					cCom.ReLoadTable(daCocomo, "TCOCOMO");
				}
				mkTree();
				selProjFunc(cCom.projID, fid);
			}
			return true;
		}
		//FPと調整要因の編集
		private void btnFP_Click(object sender, System.EventArgs e)
		{
			if(cCom.funcID == null) {
				return;
			}
			if(cCom.dsEst.Tables["TFPADJ"].Select("CPROJID = '" + cCom.projID + "' AND NFUNCID = " + cCom.funcID).Length == 0) {
				cCom.ReLoadTable(daFpAdj, "TFPADJ");
			}
			using(frmFP frm = new frmFP(cCom)) {
				if(frm.ShowDialog(this) == DialogResult.OK) {
					cCom.DaUpdate(daFP, "TFP");
					cCom.DaUpdate(daFpAdj, "TFPADJ");
					dispFigures();
				}
			}
		}
		//試算LOCを予想ステップ数に設定
		private void btnSet_Click(object sender, System.EventArgs e)
		{
			if(cCom.funcRow == null) {
				return;
			}
			if(cCom.MsgBoxYN("試算LOC(" + cCom.LOC.ToString("#,##0") + ")を予想ステップ数に設定します。", null) == DialogResult.Yes) {
				cCom.funcRow["NLOC"] = cCom.LOC;
				cCom.funcRow.EndEdit();
				if(!cCom.RowUpdate(daFunc, cCom.funcRow.Row)) {
					cCom.funcRow.Row.RejectChanges();
				}
				dispFigures();
			}
		}
		//データFPの分配方法(選択表示と同じ値なら何もしない)
		private void cmbDataFP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cCom.projRow == null || cmbDataFP.SelectedIndex < 0 || cmbDataFP.SelectedIndex == cCom.datafp) {
				return;
			}
			cCom.projRow["NDATAFP"] = cmbDataFP.SelectedIndex;
			cCom.projRow.EndEdit();
			cCom.DaUpdate(daProj, "TPROJECT");
			dispFigures();
		}
		//機能のCOCOMOⅡ要因係数の編集
		private void btnCocomo_Click(object sender, System.EventArgs e)
		{
			if(cCom.funcRow == null) {
				return;
			}
			cCom.mkCocomo(cCom.funcID, "");
			using(frmCocomo frm = new frmCocomo(cCom, false, CommCls.ToLong(cCom.funcRow["NLOC"]))) {
				if(frm.ShowDialog(this) == DialogResult.OK) {
					cCom.DaUpdate(daCocomo, "TCOCOMO");
					dispFigures();
				}
			}
		}
		#endregion

		#region プロジェクト
		private void btnProjBase_Click(object sender, System.EventArgs e) {}
		private void btnMember_Click(object sender, System.EventArgs e) {}
		private void btnOutput_Click(object sender, System.EventArgs e) {}
		private void btnPurchase_Click(object sender, System.EventArgs e) {}
		#endregion

		#region 工程
		private void btnSchedule_Click(object sender, System.EventArgs e) {}
		private void btnEst_Click(object sender, System.EventArgs e) {}
		#endregion

		#region ツール
		private void mnConfOpt_Click(object sender, System.EventArgs e) {}
		private void mnToolWeb_Click(object sender, System.EventArgs e) {}
		private void mnToolFLst_Click(object sender, System.EventArgs e) {}
		private void mnToolCsv_Click(object sender, System.EventArgs e) {}
		#endregion
	}
}
