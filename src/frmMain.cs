/*
 * Main estimating window: it loads project, function, charge, FP, COCOMO and master tables into
 * one typed dataset, shows each project with its function hierarchy as a tree, and shows counts,
 * hours and prices for the selected project or function. A shared CommCls object (cCom) carries
 * the connection string, the current selection, the dataset and several adapters, and the dialogs
 * opened here read and edit through it. When a dialog returns OK, the form writes the changed
 * table back with cCom.DaUpdate and redraws. A tree or grid selection goes through setCur, which
 * fills cCom's selection fields and then calls dispProj and dispFigures. The flags g_btvstart and
 * g_bClearing keep tree and grid change events from re-entering that path while the form rebuilds
 * the tree, moves the grid position or reloads data.
 */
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
		private System.Windows.Forms.MainMenu mmMain;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.StatusBar sbMain;
		private System.Windows.Forms.ToolBar tbMain;
		private System.Windows.Forms.TreeView tvProj;
		/// <summary>
		/// Its connection string is set from cCom.connstr in frmMain_Load and again after a
		/// re-login, each time before cCom.chkLicExcl is given this connection.
		/// </summary>
		private System.Data.SqlClient.SqlConnection sqlConn;
		private System.Data.SqlClient.SqlDataAdapter daProj;
		/// <summary>
		/// Sorted on CPROJID in ldData, so setCur can call Find with a project ID, and its order
		/// sets the order of the tree's top-level project nodes.
		/// </summary>
		private System.Data.DataView dvProj;
		/// <summary>
		/// Handed to cCom as cCom.dsEst in frmMain_Load, so the dialogs opened from this form work
		/// on these same tables.
		/// </summary>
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
		/// <summary>
		/// Row source of dgFunc; dispProj sets its RowFilter to the selected project, and the
		/// CurrencyManager cm follows its position.
		/// </summary>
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
		/// <summary>
		/// Filled from GridConf.xml in frmMain_Load; it holds the grid layout rows searched through
		/// dvGridView.
		/// </summary>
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
		/// <summary>
		/// Filtered to the current project in setCur and searched with Find by function ID, which
		/// leaves dvFunc's filter and the grid binding untouched.
		/// </summary>
		private System.Data.DataView dvFuncTmp;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label15;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand26;
		private System.Data.SqlClient.SqlDataAdapter daFuncCocomo;
		private System.Data.SqlClient.SqlDataAdapter daFuncFpAdj;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand27;
		/// <summary>
		/// Its CommandText is rewritten and restored on each dispFigures call, so outside that
		/// method it holds the query without a WHERE clause.
		/// </summary>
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
		/// <summary>
		/// Its selected index mirrors cCom.datafp for the selected project; a user change is stored
		/// as NDATAFP on the project row.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbDataFP;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label lblCcm;
		private System.Windows.Forms.Label lblDemandCap;

		///////////////////////////////////////////////////////////////////////////////////////////////////////////

		private CommCls cCom = null;													//共通クラス作成
		/// <summary>
		/// Obtained for dvFunc after the first ldData in frmMain_Load; dispProj sets its Position,
		/// and its CurrentChanged event carries a grid row choice over to the tree.
		/// </summary>
		CurrencyManager cm;

		/// <summary>
		/// Set while the form itself changes the tree selection, rebuilds the tree, moves the grid
		/// position or has a function dialog open; tvProj_AfterSelect and cm_CurrentChanged do
		/// nothing while it is set.
		/// </summary>
		private bool g_btvstart;															//tvProj イベント発生抑止フラグ
		/// <summary>
		/// Set while ldData reloads all data; tvProj_AfterSelect and cm_CurrentChanged do nothing
		/// while it is set.
		/// </summary>
		private bool g_bClearing;														//ツリービュークリア抑止フラグ
		/// <summary>
		/// Loaded once in the constructor; shown on the spFuncSum status panel for the sum or single
		/// mode.
		/// </summary>
		private System.Drawing.Icon Ico_Func_Sum;								//ファンクションイメージ(集約)
		private System.Drawing.Icon Ico_Func_Single;							//ファンクションイメージ(単体)
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem mnHelpHP;
		/// <summary>
		/// Modeless function list window; created on first use, reused while it is open, and
		/// disposed when this form closes.
		/// </summary>
		frmFunctv FrmFunctv;
		///////////////////////////////////////////////////////////////////////////////////////////////////////////
		public frmMain(CommCls ccom)
		{
			InitializeComponent();

			cCom = ccom;
			g_btvstart = false;
			g_bClearing = false;
			// Both icons are read from resources scoped by this form's type; Dispose frees them,
			// since they are not in components.
			Ico_Func_Sum = new System.Drawing.Icon(this.GetType(), "funcSum.ico");
			Ico_Func_Single = new System.Drawing.Icon(this.GetType(), "funcSingle.ico");
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// The icons belong to this form alone, so they are disposed here together with the
				// designer components.
				Ico_Func_Sum.Dispose();
				Ico_Func_Single.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 画面全体(ロード、選択、メニュー)
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			// The connection string must be in place before chkLicExcl, which is given sqlConn.
			sqlConn.ConnectionString = cCom.connstr;
			if(!cCom.chkLicExcl(sqlConn)) {
				// Close is posted through BeginInvoke so it runs after Load has finished; the form
				// is never shown with data when the check fails.
				BeginInvoke(new MethodInvoker(Close));
				return;
			}
			// From here on cCom and its helpers use this form's dataset and adapters, so the
			// tables they change are the ones this form shows.
			cCom.dsEst = dsEst1;
			cCom.dsXml = dsXml1;
			cCom.daFunc = daFunc;
			cCom.daCocomo = daCocomo;
			cCom.daFuncCocomo = daFuncCocomo;
			cCom.daFuncFpAdj = daFuncFpAdj;
			cCom.daOtherItem = daOtherItem;
			cCom.ldOptInfo();
			//グリッドの表示形式
			dsXml1.ReadXml(cCom.getCurPath() + @"\GridConf.xml");
			int i = dvGridView.Find(cCom.gvID);
			if(i >= 0) {
				cCom.gvRow = dvGridView[i];
			}
			cCom.setGridView(dgFunc);
			cCom.setGridView(dgCharge);
			// ldData runs before cm is obtained, and cm must exist before selProjFunc, because
			// dispProj sets cm.Position.
			ldData();
			cm = (CurrencyManager)BindingContext[dvFunc];
			cm.CurrentChanged += new System.EventHandler(cm_CurrentChanged);
			cCom.MoveForm(this, 1);
			cCom.ldCur();
			// Reopens the last saved selection; an ID that no longer exists leaves fndNode with
			// null, and setCur then shows the unselected state.
			selProjFunc(cCom.startProjID, cCom.startFuncID);
		}
		//全データを読み込み、ツリーを作り直す
		private void ldData()
		{
			// The grid is unbound before Clear so it does not react to the emptied tables, and
			// g_bClearing stops tree and grid events until the new tree is built.
			g_bClearing = true;
			dgFunc.DataSource = null;
			dsEst1.Clear();
			// The configuration table is filled and read through cCom.getDbConf before the other
			// tables are loaded.
			daMConf.Fill(dsEst1);
			cCom.getDbConf();
			// Master tables are filled in full through their adapters.
			SqlDataAdapter[] das = {daDiv, daLang, daCust, daGrp, daUser, daMPhase, daMMilestone, daMOutput,
				daMPurchase, daMPriBase, daMProcess, daMCocomo, daFpMatrix, daLngHour};
			foreach(SqlDataAdapter da in das) {
				da.Fill(dsEst1);
			}
			// Per-project tables load through cCom.loadOneTable with cCom.projs; das and tbls are
			// paired by index, so a new table must be added to both arrays at the same position.
			das = new SqlDataAdapter[] {daProj, daFunc, daCharge, daFP, daFpAdj, daCocomo, daMemb, daOutput, daPhase,
				daMilestone, daPurchase, daOtherItem, daPrjHst, daPhaseHour, daFuncCocomo, daFuncFpAdj};
			string[] tbls = {"TPROJECT", "TFUNCTION", "TCHARGE", "TFP", "TFPADJ", "TCOCOMO", "TMEMBER", "TOUTPUT", "TPHASE",
				"TMILESTONE", "TPURCHASE", "TOTHERITEM", "TPROJHST", "VPHASEHOUR", "VFUNCCOCOMO", "VFUNCFPADJ"};
			for(int i = 0; i < das.Length; i++) {
				cCom.loadOneTable(das[i], tbls[i], cCom.projs);
			}
			// Sorting by CPROJID is what lets setCur use dvProj.Find with a project ID.
			dvProj.Table = dsEst1.Tables["TPROJECT"];
			dvProj.Sort = "CPROJID";
			spServer.Text = cCom.svname;
			spUser.Text = cCom.username;
			dispFuncSum();
			// The tree is built last, after every table and dvProj are in place.
			mkTree();
			g_bClearing = false;
		}
		private void frmMain_Move(object sender, System.EventArgs e)
		{
			// Each move of the window is passed to cCom.setPoint; frmMain_Closing later stores it
			// with svPoint.
			cCom.setPoint(this);
		}
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// When cCom.lic_excl is false, the form closes without saving its position, selection
			// or sum mode and without calling delLicExcl.
			if(!cCom.lic_excl) {
				return;
			}
			cCom.svPoint();
			cCom.projID = CommCls.ToStr(cCom.projID);
			cCom.funcID = CommCls.ToStr(cCom.funcID);
			cCom.svCur();
			cCom.svFuncSum();
			// delLicExcl is called after the other saves.
			cCom.delLicExcl();
			if(FrmFunctv != null) {
				FrmFunctv.Dispose();
			}
		}
		private void dgFunc_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{
			// Rebinding to dvFunc with an empty data member sends the grid back to the flat
			// function list whenever the user navigates into a child relation.
			dgFunc.SetDataBinding(dvFunc, "");
		}
		//ツリーを作り直す
		public void mkTree()
		{
			// The flag keeps AfterSelect events raised by Clear and Add from calling setCur;
			// BeginUpdate delays repainting until the loop ends.
			g_btvstart = true;
			tvProj.BeginUpdate();
			tvProj.Nodes.Clear();
			// One view sorted by NSORT then NFUNCID is reused for every project by changing only
			// its RowFilter; this sort sets the order of sibling nodes.
			DataView dv = new DataView(dsEst1.TFUNCTION, "", "NSORT,NFUNCID", DataViewRowState.CurrentRows);
			for(int i = 0; i < dvProj.Count; i++) {
				string pid = dvProj[i]["CPROJID"].ToString();
				TreeNode nd = tvProj.Nodes.Add(pid + " " + dvProj[i]["CPROJNAME"]);
				// A project node's Tag holds the project ID string, while function nodes hold
				// NFUNCID strings; setCur and fndNode depend on this.
				nd.Tag = pid;
				// Single quotes are doubled so an ID containing a quote stays one string literal
				// in the filter expression.
				dv.RowFilter = "CPROJID = '" + pid.Replace("'", "''") + "'";
				// An empty parent ID selects the top-level functions, since a DBNull NPFUNCID
				// turns into an empty string through ToString.
				addFuncNodes(nd.Nodes, dv, "");
			}
			tvProj.EndUpdate();
			g_btvstart = false;
		}
		//親機能の下に子機能のノードを加える
		internal static void addFuncNodes(TreeNodeCollection nds, DataView dv, string pfid)
		{
			// Every level scans the whole filtered view for rows whose parent is pfid, so the
			// recursion is as deep as the hierarchy; for example, function 7 whose NPFUNCID is 5
			// ends up under the node for 5.
			for(int i = 0; i < dv.Count; i++) {
				if(dv[i]["NPFUNCID"].ToString() == pfid) {
					TreeNode cnd = nds.Add(dv[i]["CSFUNC"].ToString());
					cnd.Tag = dv[i]["NFUNCID"].ToString();
					addFuncNodes(cnd.Nodes, dv, (string)cnd.Tag);
				}
			}
		}
		//ノードを探す
		internal static TreeNode fndNode(TreeNodeCollection nds, string tag, bool bdeep)
		{
			foreach(TreeNode nd in nds) {
				// Tags are compared as strings; with bdeep the search is depth-first, each node
				// before its children, and the first match is returned, otherwise null.
				TreeNode r = (string)nd.Tag == tag ? nd : (bdeep ? fndNode(nd.Nodes, tag, true) : null);
				if(r != null) {
					return r;
				}
			}
			return null;
		}
		//プロジェクトと機能を選択する(funcIDがnullならプロジェクトのみ)
		public void selProjFunc(string projID, string funcID)
		{
			// Projects are searched only among top-level nodes, and a function only inside that
			// project's subtree; a function ID that is not found falls back to the project node,
			// so selProjFunc("P1", "12") with 12 deleted selects P1.
			TreeNode nd = fndNode(tvProj.Nodes, projID, false);
			if(nd != null && !string.IsNullOrEmpty(funcID)) {
				nd = fndNode(nd.Nodes, funcID, true) ?? nd;
			}
			// The selection is set under the flag and setCur is called directly, so setCur runs
			// exactly once even when the node was already selected or nd is null.
			g_btvstart = true;
			tvProj.SelectedNode = nd;
			g_btvstart = false;
			setCur(nd);
		}
		private void tvProj_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(!g_btvstart && !g_bClearing) {
				setCur(e.Node);
			}
		}
		private void cm_CurrentChanged(object sender, System.EventArgs e)
		{
			// Position is -1 when the grid has no rows; this handler and dispProj do not call each
			// other in a loop, because dispProj sets Position with g_btvstart set.
			if(!g_btvstart && !g_bClearing && cm.Position >= 0) {
				selProjFunc(cCom.projID, ((DataRowView)cm.Current)["NFUNCID"].ToString());
			}
		}
		//ノードの示すプロジェクトと機能を選択中とする
		private void setCur(TreeNode nd)
		{
			TreeNode pnd = nd;
			// Climbing to the root gives the project node; for a project node or null, pnd equals
			// nd.
			while(pnd != null && pnd.Parent != null) {
				pnd = pnd.Parent;
			}
			// Earlier selection fields are cleared first, so a null node leaves cCom with no
			// project and no function.
			cCom.initCurInfo();
			cCom.projRow = cCom.funcRow = null;
			cCom.childfuncIDs = "";
			if(pnd != null) {
				cCom.projID = (string)pnd.Tag;
				cCom.projRow = dvProj[dvProj.Find(cCom.projID)];
				cCom.projName = cCom.projRow["CPROJNAME"].ToString();
				cCom.projFullName = cCom.projID + " " + cCom.projName;
				cCom.projGrp = cCom.projRow["CGRPID"].ToString();
			}
			// nd differs from pnd only for a function node; for a project node or null the
			// function fields stay cleared.
			if(nd != pnd) {
				cCom.funcID = (string)nd.Tag;
				// Find runs after the view is filtered to the current project, so only that
				// project's row with this NFUNCID can match.
				dvFuncTmp.RowFilter = "CPROJID = '" + cCom.projID.Replace("'", "''") + "'";
				cCom.funcRow = dvFuncTmp[dvFuncTmp.Find(cCom.funcID)];
				cCom.funcName = cCom.funcRow["CSFUNC"].ToString();
				cCom.funcFullName = cCom.getFullFuncName(cCom.projID, cCom.funcID);
				cCom.parentfuncID = cCom.funcRow["NPFUNCID"].ToString();
				// childfuncIDs receives only the direct children, comma-separated, for example
				// "8,9"; deeper levels are left out.
				foreach(TreeNode cnd in nd.Nodes) {
					cCom.childfuncIDs += (cCom.childfuncIDs.Length > 0 ? "," : "") + cnd.Tag;
				}
			}
			dispProj();
			dispFigures();
		}
		//プロジェクト情報の表示
		private void dispProj()
		{
			// The flag keeps the cm.Position change below from firing cm_CurrentChanged.
			g_btvstart = true;
			DataRowView r = cCom.projRow;
			lblProjName.Text = r == null ? "【未選択】" : cCom.projName;
			lblProjID.Text = cCom.projID;
			lblMainGrpID.Text = r == null ? "" : r["CGRPID"].ToString();
			// Group and customer names are looked up by the IDs just shown; with no project the
			// IDs are empty strings.
			lblMainGrpName.Text = cCom.rdOneClmStr("VGRP", "CGRPNAME", "CGRPID = '" + lblMainGrpID.Text.Replace("'", "''") + "'");
			lblCustEstID.Text = r == null ? "" : r["CCUSTID"].ToString();
			lblCustEstName.Text = cCom.rdOneClmStr("MCUSTOMER", "CCUSTNAME", "CCUSTID = '" + lblCustEstID.Text.Replace("'", "''") + "'");
			lblCustEndID.Text = r == null ? "" : r["CECUSTID"].ToString();
			lblCustEndName.Text = cCom.rdOneClmStr("MCUSTOMER", "CCUSTNAME", "CCUSTID = '" + lblCustEndID.Text.Replace("'", "''") + "'");
			// The project's total from cCom.calcTotalLoc is divided by 1000 and shown with one
			// decimal place.
			lblTotalLOC.Text = r == null ? "0" : (cCom.calcTotalLoc(cCom.projID) / 1000).ToString("#,##0.0");
			lblPrice.Text = r == null ? "0" : CommCls.ToDouble(r["NPRICE"]).ToString("#,##0");
			// Index -1 empties the combo box; cmbDataFP_SelectedIndexChanged ignores -1 and a
			// value equal to cCom.datafp, so this line writes nothing back.
			cmbDataFP.SelectedIndex = r == null ? -1 : cCom.datafp;
			// With no project selected the grid is filtered to rows without a project ID.
			string flt = r == null ? "CPROJID is NULL" : "CPROJID = '" + cCom.projID.Replace("'", "''") + "'";
			// The grid is rebound only when the filter changes or a caller has set DataSource to
			// null to force a refresh.
			if(dvFunc.RowFilter != flt || dgFunc.DataSource == null) {
				dgFunc.DataSource = null;
				dvFunc.RowFilter = flt;
				dgFunc.SetDataBinding(dvFunc, "");
			}
			// The grid row is moved to the row of the selected function; if no row matches,
			// Position stays where it was.
			for(int i = 0; i < dvFunc.Count; i++) {
				if(dvFunc[i]["NFUNCID"].ToString() == cCom.funcID) {
					cm.Position = i;
				}
			}
			g_btvstart = false;
		}
		//選択中の計数を再計算して表示する
		public void dispFigures()
		{
			DataRowView f = cCom.funcRow;
			lblFuncName.Text = f == null ? "【未選択】" : cCom.funcFullName;
			txtOutline.Text = f == null ? "" : f["CLFUNC"].ToString();
			DataView dv = new DataView(dsEst1.TFUNCTION);
			// ToStr is applied because projID may be null here when nothing is selected.
			dv.RowFilter = "CPROJID = '" + CommCls.ToStr(cCom.projID).Replace("'", "''") + "'";
			if(f == null) {
				// With no function selected, all valid (CVALID '0') functions of the project are
				// counted.
				dv.RowFilter += " AND CVALID = '0'";
			}
			else {
				// Sum mode takes the function and all its descendants, single mode takes just the
				// function; for 5 with children 6 and 7 where 7 has CVALID '1', the filter keeps 5
				// and 6.
				dv.RowFilter += " AND NFUNCID IN (" + (cCom.funcSum ? subFuncIDs(cCom.funcID) : cCom.funcID) + ")";
				//保留の機能は選択中の機能のときだけ数える(calcTotalLocと同じ)
				dv.RowFilter += " AND (CVALID = '0' OR NFUNCID = " + cCom.funcID + ")";
			}
			// calcTotals fills cCom.UFP, FP, LOC, LNG and CCM from these rows; with no project the
			// CAL_ON_DFP bit is removed from CAL_FUNC.
			cCom.calcTotals(dv, cCom.projRow == null ? CommCls.CAL_FUNC & ~CommCls.CAL_ON_DFP : CommCls.CAL_FUNC);
			lblUFP.Text = cCom.UFP.ToString("#,##0");
			lblFP.Text = cCom.FP.ToString("#,##0.00");
			lblLOC.Text = cCom.LOC.ToString("#,##0");
			// A negative LNG value is shown as a dash.
			lblHour.Text = cCom.LNG < 0 ? "-" : cCom.LNG.ToString("#,##0");
			lblCcm.Text = cCom.CCM.ToString("#,##0");
			//メンバ毎の工数
			string ids = cCom.mkDvToCnm(dv, "NFUNCID");
			string strSql = sqlSelectCommand20.CommandText;
			// The WHERE clause is inserted before " GROUP BY" in the stored query text; the text
			// and parameters are restored after the fill, so each call starts from the original
			// query.
			sqlSelectCommand20.CommandText = strSql.Replace(" GROUP BY", " WHERE CPROJID = @CPROJID AND NFUNCID IN (" + (ids.Length > 0 ? ids : "NULL") + ") GROUP BY");
			sqlSelectCommand20.Parameters.AddWithValue("@CPROJID", CommCls.ToStr(cCom.projID));
			// The charge grid is unbound, the summary table cleared and refilled, and then
			// rebound, so only rows from this query remain.
			dgCharge.DataSource = null;
			dsEst1.VCHARGESUM.Clear();
			daVChargeSum.Fill(dsEst1);
			dgCharge.SetDataBinding(dvVChargeSum, "");
			sqlSelectCommand20.CommandText = strSql;
			sqlSelectCommand20.Parameters.Clear();
			// Man-hours and price totals are summed from the refilled summary rows.
			lblManHour.Text = CommCls.ToDouble(dsEst1.VCHARGESUM.Compute("sum(NHOURSUMM)", "")).ToString("#,##0");
			lblDemand.Text = CommCls.ToDouble(dsEst1.VCHARGESUM.Compute("sum(NPRICESUMM)", "")).ToString("#,##0");
			dv.Dispose();
		}
		//機能とその下の全機能のＩＤ
		private string subFuncIDs(string fid)
		{
			string s = fid;
			// Children are found through NPFUNCID within the current project and each is expanded
			// recursively, so 5 with children 6 and 7, and 9 under 7, gives "5,6,7,9" in the order
			// Select returns the rows.
			DataRow[] rs = dsEst1.TFUNCTION.Select("CPROJID = '" + cCom.projID.Replace("'", "''") + "' AND NPFUNCID = " + fid);
			foreach(DataRow r in rs) {
				s += "," + subFuncIDs(r["NFUNCID"].ToString());
			}
			return s;
		}
		//集計方法の表示
		private void dispFuncSum()
		{
			spFuncSum.Text = cCom.funcSum ? "機能集計" : "単体";
			spFuncSum.Icon = cCom.funcSum ? Ico_Func_Sum : Ico_Func_Single;
		}
		private void sbMain_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
		{
			if(e.StatusBarPanel == spFuncSum) {
				// A click on the sum-mode panel switches cCom.funcSum, saves it, then updates the
				// panel and the figures.
				cCom.RotatFuncSum();
				cCom.svFuncSum();
				dispFuncSum();
				dispFigures();
			}
		}
		private void tbMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Each toolbar button runs the same handler as its menu item; separators and any other
			// button do nothing.
			if(e.Button == tbtnReLogin) mnFileRelogin_Click(sender, e);
			else if(e.Button == tbtnRec) mnFileRec_Click(sender, e);
			else if(e.Button == tbtnOpt) mnConfOpt_Click(sender, e);
			else if(e.Button == tbtnWeb) mnToolWeb_Click(sender, e);
			else if(e.Button == tbtnCsv) mnToolCsv_Click(sender, e);
			else if(e.Button == tbtnTree) mnToolFLst_Click(sender, e);
			else if(e.Button == tbtnHlp) mnHelpCont_Click(sender, e);
		}
		private void frmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+Shift+D opens the debug information dialog.
			if(e.KeyData == (Keys.Control | Keys.Shift | Keys.D)) {
				using(frmDebugInfo frm = new frmDebugInfo(cCom)) {
					frm.ShowDialog(this);
				}
			}
		}
		private void mnFileRelogin_Click(object sender, System.EventArgs e)
		{
			using(frmLogin frm = new frmLogin(cCom)) {
				// A cancelled login leaves the connection, the license and the data untouched.
				if(frm.ShowDialog(this) != DialogResult.OK) {
					return;
				}
			}
			// The current license entry is released before the connection changes, then checked
			// again on the new connection; failure closes the form.
			cCom.delLicExcl();
			sqlConn.ConnectionString = cCom.connstr;
			if(!cCom.chkLicExcl(sqlConn)) {
				Close();
				return;
			}
			ldData();
			// After the reload nothing is selected, since no tree node has a null tag.
			selProjFunc(null, null);
		}
		private void mnFileReload_Click(object sender, System.EventArgs e)
		{
			// The selection is captured before the reload and restored afterwards; IDs that no
			// longer exist fall back as in selProjFunc.
			string pid = cCom.projID, fid = cCom.funcID;
			ldData();
			selProjFunc(pid, fid);
		}
		//機能の合計を計算し直して記録する
		private void mnFileRec_Click(object sender, System.EventArgs e)
		{
			// Recalculates every function row of the selected project and writes all of them back
			// in one update.
			if(cCom.projRow == null) {
				return;
			}
			DataView dv = new DataView(dsEst1.TFUNCTION);
			dv.RowFilter = "CPROJID = '" + cCom.projID.Replace("'", "''") + "'";
			DataView dvOne = new DataView(dsEst1.TFUNCTION);
			// Changing values in r does not touch CPROJID, so dv keeps the same rows while the
			// loop writes to them.
			for(int i = 0; i < dv.Count; i++) {
				DataRowView r = dv[i];
				string strWhere = dv.RowFilter + " AND NFUNCID = " + r["NFUNCID"];
				dvOne.RowFilter = strWhere;
				// dvOne holds one function, and calcTotals with CAL_FP and CAL_ON_DFP sets
				// cCom.UFP and cCom.FP for it.
				cCom.calcTotals(dvOne, CommCls.CAL_FP | CommCls.CAL_ON_DFP);
				// The same filter selects the function's charge rows, because TCHARGE is filtered
				// on CPROJID and NFUNCID too.
				double pri = CommCls.ToDouble(dsEst1.Tables["TCHARGE"].Compute("sum(NPRICE)", strWhere));
				// With price basis 2 the price comes from UFP, with 3 from FP, through calcFpPri;
				// any other basis keeps the charge total.
				if(cCom.pribasis == 2 || cCom.pribasis == 3) {
					pri = cCom.calcFpPri(cCom.pribasis == 2 ? cCom.UFP : cCom.FP, cCom.priKind);
				}
				r["NHTOTAL"] = CommCls.ToInt(dsEst1.Tables["TCHARGE"].Compute("sum(NHOUR)", strWhere));
				r["NDISCOUNT"] = CommCls.ToDouble(r["NDISCOUNT"]);
				r["NTOTAL"] = pri;
				// The net price is the total minus the discount; for example 500000 with a 20000
				// discount stores 480000.
				r["NPRICE"] = pri - CommCls.ToDouble(r["NDISCOUNT"]);
				// NLOCSUM adds NLOC over the function and its descendants, counting rows not valid
				// only when the row is the function itself, the same rule dispFigures uses.
				r["NLOCSUM"] = CommCls.ToLong(dsEst1.TFUNCTION.Compute("sum(NLOC)", dv.RowFilter + " AND NFUNCID IN (" + subFuncIDs(r["NFUNCID"].ToString()) + ")"
					+ " AND (CVALID = '0' OR NFUNCID = " + r["NFUNCID"] + ")"));
			}
			cCom.DaUpdate(daFunc, "TFUNCTION");
			dispFigures();
		}
		private void mnFileClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		private void mnHelpCont_Click(object sender, System.EventArgs e)
		{
			// The help file name has no folder, so it is resolved from the current location.
			Help.ShowHelp(this, "SeldeVel.chm");
		}
		private void mnHelpVer_Click(object sender, System.EventArgs e)
		{
			// Shows the assembly version, the database version and the licensee taken from cCom.
			string s = "ＳＥエストpro\r\n\r\nプログラム : " + GetType().Assembly.GetName().Version;
			s += "\r\nデータベース : " + cCom.dbVerMajor + "." + cCom.dbVerMinor;
			s += "\r\n使用許諾 : " + cCom.lic_username + " (" + cCom.lic_company + ")";
			cCom.MsgBoxInfo(s, "バージョン情報");
		}
		private void mnHelpHP_Click(object sender, System.EventArgs e)
		{
			// The host is the part of svname before the first comma, which drops a port appended
			// as "server,port".
			cCom.startIE("http://" + cCom.svname.Split(',')[0] + "/");
		}
		#endregion

		#region 機能
		//機能の新規作成(選択中の機能の子、プロジェクト選択時は最上位)
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// A new function needs a selected project.
			if(cCom.projID == null) {
				return;
			}
			// A positive cCom.lic_funcNum caps the number of functions per project; zero or less
			// means no cap.
			int num = cCom.lic_funcNum;
			if(num > 0 && CommCls.ToInt(cCom.dsEst.Tables["TFUNCTION"].Compute("count(NFUNCID)", "CPROJID = '" + cCom.projID + "'")) >= num) {
				cCom.MsgBoxErr("ライセンスで登録できる機能数(" + num.ToString() + ")に達しています。", null);
				return;
			}
			// The selected function becomes the new function's parent; the old parent ID is put
			// back if the dialog is cancelled.
			string pfid = cCom.parentfuncID;
			cCom.parentfuncID = CommCls.ToStr(cCom.funcID);
			if(!showFuncBase((int)Mode.ctInsert)) {
				cCom.parentfuncID = pfid;
			}
		}
		//機能の編集
		private void btnBase_Click(object sender, System.EventArgs e)
		{
			showFuncBase((int)Mode.ctUpdate);
		}
		//機能の削除
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			showFuncBase((int)Mode.ctDelete);
		}
		//frmFuncBaseを開き、OKならツリーと表示をやり直す
		private bool showFuncBase(int mode)
		{
			// Update and delete need a selected function, whose parent ID is passed to the dialog
			// through cCom.parentfuncID.
			if(mode != (int)Mode.ctInsert) {
				if(cCom.funcRow == null) {
					return false;
				}
				cCom.parentfuncID = CommCls.ToStr(cCom.funcRow["NPFUNCID"]);
			}
			using(frmFuncBase frm = new frmFuncBase(cCom, mode)) {
				frm.daCharge = daCharge;
				//機能の行が増減しても一覧の選択で再表示しない
				g_btvstart = true;
				DialogResult ret = frm.ShowDialog(this);
				g_btvstart = false;
				if(ret != DialogResult.OK) {
					return false;
				}
				string fid = cCom.funcID;
				// After an insert the new function is selected, after a delete only the project;
				// in both cases TCOCOMO is reloaded.
				if(mode == (int)Mode.ctInsert) {
					fid = frm.funcid;
					cCom.ReLoadTable(daCocomo, "TCOCOMO");
				}
				else if(mode == (int)Mode.ctDelete) {
					fid = cCom.funcID = null;
					cCom.ReLoadTable(daCocomo, "TCOCOMO");
				}
				// The tree is rebuilt and the grid unbound, so selProjFunc rebinds and redraws
				// with the changed rows.
				mkTree();
				dgFunc.DataSource = null;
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
			// When the function has no adjustment rows in memory, TFPADJ is reloaded from the
			// database before the dialog opens.
			if(cCom.dsEst.Tables["TFPADJ"].Select("CPROJID = '" + cCom.projID + "' AND NFUNCID = " + cCom.funcID).Length == 0) {
				cCom.ReLoadTable(daFpAdj, "TFPADJ");
			}
			using(frmFP frm = new frmFP(cCom)) {
				if(frm.ShowDialog(this) == DialogResult.OK) {
					// On OK both the FP rows and the adjustment rows are written back before the
					// figures are recalculated.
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
			// cCom.LOC holds the value from the last dispFigures call, which is the figure shown
			// on screen.
			if(cCom.MsgBoxYN("試算LOC(" + cCom.LOC.ToString("#,##0") + ")を予想ステップ数に設定します。", null) == DialogResult.Yes) {
				cCom.funcRow["NLOC"] = cCom.LOC;
				cCom.funcRow.EndEdit();
				// If the database update fails, the row's changes are rejected so memory matches
				// the database.
				if(!cCom.RowUpdate(daFunc, cCom.funcRow.Row)) {
					cCom.funcRow.Row.RejectChanges();
				}
				dgFunc.DataSource = null;
				selProjFunc(cCom.projID, cCom.funcID);
			}
		}
		//データFPの分配方法(選択表示と同じ値なら何もしない)
		private void cmbDataFP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Nothing is written when no project is selected, the box is cleared, or the index
			// already equals cCom.datafp, as happens when dispProj sets it.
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
			// cCom.mkCocomo prepares the function's COCOMO rows before the dialog, which also gets
			// the function's NLOC.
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
		//基本情報
		private void btnProjBase_Click(object sender, System.EventArgs e)
		{
			using(frmPrjBase f = new frmPrjBase(cCom)) {
				if(f.ShowDialog() == DialogResult.OK) {
					cCom.DaUpdate(daProj, "TPROJECT");
					// Reselecting redraws the project labels from the updated row.
					selProjFunc(cCom.projID, cCom.funcID);
				}
			}
		}
		//作業メンバ
		private void btnMember_Click(object sender, System.EventArgs e)
		{
			using(frmMember f = new frmMember(cCom)) {
				if(f.ShowDialog() == DialogResult.OK) {
					cCom.DaUpdate(daMemb, "TMEMBER");
					dispFigures();
				}
			}
		}
		//作成物
		private void btnOutput_Click(object sender, System.EventArgs e)
		{
			using(frmOutput f = new frmOutput(cCom)) {
				if(f.ShowDialog() == DialogResult.OK) {
					cCom.DaUpdate(daOutput, "TOUTPUT");
				}
			}
		}
		//購入品
		private void btnPurchase_Click(object sender, System.EventArgs e)
		{
			using(frmPurchase f = new frmPurchase(cCom)) {
				if(f.ShowDialog() == DialogResult.OK) {
					// The purchase master is written before the project purchase rows.
					cCom.DaUpdate(daMPurchase, "MPURCHASE");
					cCom.DaUpdate(daPurchase, "TPURCHASE");
				}
			}
		}
		#endregion

		#region 工程
		private void btnSchedule_Click(object sender, System.EventArgs e)
		{
			if(cCom.projRow == null) {
				return;
			}
			using(frmPhase frm = new frmPhase(cCom))
			{
				// The dialog is given these adapters; TPROJHST is written back whatever the dialog
				// returned.
				frm.daPhase = daPhase;
				frm.daMilestone = daMilestone;
				frm.daOutput = daOutput;
				frm.ShowDialog();
			}
			cCom.DaUpdate(daPrjHst, "TPROJHST");
		}
		private void btnEst_Click(object sender, System.EventArgs e)
		{
			if(cCom.funcRow == null) {
				return;
			}
			using(frmCharge frm = new frmCharge(cCom))
			{
				// The update runs only after OK, and the reload and redraw only when the update
				// succeeds, because && stops at the first false.
				if(frm.ShowDialog() == DialogResult.OK && cCom.DaUpdate(daCharge, "TCHARGE"))
				{
					cCom.ReLoadTable(daCharge, "TCHARGE");
					dispFigures();
				}
			}
		}
		#endregion

		#region ツール
		private void mnConfOpt_Click(object sender, System.EventArgs e)
		{
			using(frmOption frm = new frmOption(cCom)) {
				if(frm.ShowDialog(this) == DialogResult.OK) {
					// Options can change the grid layout and the sum mode, so both grids are reset
					// and the figures redrawn.
					cCom.setGridView(dgFunc);
					cCom.setGridView(dgCharge);
					dispFuncSum();
					dispFigures();
				}
			}
		}
		private void mnToolWeb_Click(object sender, System.EventArgs e)
		{
			if(!cCom.startIE(cCom.url2)) {
				cCom.MsgBoxSysErr("ＩＥの起動に失敗しました。", null);
			}
		}
		private void mnToolFLst_Click(object sender, System.EventArgs e)
		{
			// A single function list window is reused; after it is closed it is created again,
			// otherwise its tree is rebuilt and it is brought forward.
			if(FrmFunctv == null || FrmFunctv.IsDisposed) {
				FrmFunctv = new frmFunctv(cCom);
				FrmFunctv.Show(this);
			}
			else {
				FrmFunctv.mkTree();
				FrmFunctv.Activate();
			}
		}
		private void mnToolCsv_Click(object sender, System.EventArgs e)
		{
			using(frmCsv frm = new frmCsv(cCom)) {
				frm.ShowDialog(this);
			}
		}
		#endregion
	}
}
