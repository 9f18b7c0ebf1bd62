/*
 * Creates the main form's menus, toolbar, status bar and project data adapter.
 */
using System;
using System.Windows.Forms;

namespace SeldeVel
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
			InitializeComponentPart1();
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
		}
		private void InitializeComponentPart1()
		{
			this.components = new System.ComponentModel.Container();
			this.mmMain = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.sbMain = new System.Windows.Forms.StatusBar();
			this.tbMain = new System.Windows.Forms.ToolBar();
			this.tvProj = new System.Windows.Forms.TreeView();
			this.sqlConn = new System.Data.SqlClient.SqlConnection();
			this.daProj = new System.Data.SqlClient.SqlDataAdapter();
			this.dvProj = new System.Data.DataView();
			this.dsEst1 = new SeldeVel.dsEst();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.daUser = new System.Data.SqlClient.SqlDataAdapter();
			this.ttMain = new System.Windows.Forms.ToolTip(this.components);
			this.mnFileRelogin = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.spUser = new System.Windows.Forms.StatusBarPanel();
			this.spInfo = new System.Windows.Forms.StatusBarPanel();
			this.spServer = new System.Windows.Forms.StatusBarPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblProjID = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblMainGrpID = new System.Windows.Forms.Label();
			this.lblMainGrpName = new System.Windows.Forms.Label();
			this.lblCustEstName = new System.Windows.Forms.Label();
			this.lblCustEstID = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblCustEndName = new System.Windows.Forms.Label();
			this.lblCustEndID = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.btnMember = new System.Windows.Forms.Button();
			this.btnSchedule = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.lblProjName = new System.Windows.Forms.Label();
			this.daCust = new System.Data.SqlClient.SqlDataAdapter();
			this.daGrp = new System.Data.SqlClient.SqlDataAdapter();
			this.daDiv = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
			this.daMemb = new System.Data.SqlClient.SqlDataAdapter();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnConfOpt = new System.Windows.Forms.MenuItem();
			this.ilToolBar = new System.Windows.Forms.ImageList(this.components);
			this.tbtnRec = new System.Windows.Forms.ToolBarButton();
			this.mnFileRec = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.sqlSelectCommand6 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.daOutput = new System.Data.SqlClient.SqlDataAdapter();
			this.btnOutput = new System.Windows.Forms.Button();
			this.daMOutput = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand8 = new System.Data.SqlClient.SqlCommand();
			this.daPhase = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand9 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand3 = new System.Data.SqlClient.SqlCommand();
			this.daMPhase = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand11 = new System.Data.SqlClient.SqlCommand();
			this.daMilestone = new System.Data.SqlClient.SqlDataAdapter();
			this.daMMilestone = new System.Data.SqlClient.SqlDataAdapter();
			this.mnFileClose = new System.Windows.Forms.MenuItem();
			this.daMPurchase = new System.Data.SqlClient.SqlDataAdapter();
			this.daPurchase = new System.Data.SqlClient.SqlDataAdapter();
			this.btnPurchase = new System.Windows.Forms.Button();
			this.lblFuncName = new System.Windows.Forms.Label();
			this.grpStat = new System.Windows.Forms.GroupBox();
			this.grpFP = new System.Windows.Forms.GroupBox();
			this.grpCocomo = new System.Windows.Forms.GroupBox();
			this.btnFP = new System.Windows.Forms.Button();
			this.lblLOC = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.btnCocomo = new System.Windows.Forms.Button();
			this.grpEst = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnEst = new System.Windows.Forms.Button();
			this.lblDemand = new System.Windows.Forms.Label();
			this.lblManHour = new System.Windows.Forms.Label();
			this.lblCocomo = new System.Windows.Forms.Label();
			this.lblFP = new System.Windows.Forms.Label();
			this.txtOutline = new System.Windows.Forms.TextBox();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.daLang = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand16 = new System.Data.SqlClient.SqlCommand();
			this.daFunc = new System.Data.SqlClient.SqlDataAdapter();
			this.label9 = new System.Windows.Forms.Label();
			this.dgFunc = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridBoolColumn1 = new System.Windows.Forms.DataGridBoolColumn();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dvFunc = new System.Data.DataView();
			this.sqlSelectCommand18 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand9 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand9 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand9 = new System.Data.SqlClient.SqlCommand();
			this.dgCharge = new System.Windows.Forms.DataGrid();
			this.daCharge = new System.Data.SqlClient.SqlDataAdapter();
			this.daPhaseHour = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand19 = new System.Data.SqlClient.SqlCommand();
			this.daVChargeSum = new System.Data.SqlClient.SqlDataAdapter();
			this.dvVChargeSum = new System.Data.DataView();
			this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn8 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn9 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn10 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.daFP = new System.Data.SqlClient.SqlDataAdapter();
			this.daFpMatrix = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand22 = new System.Data.SqlClient.SqlCommand();
			this.daFpAdj = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand23 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand11 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand11 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand11 = new System.Data.SqlClient.SqlCommand();
			this.daMCocomo = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand24 = new System.Data.SqlClient.SqlCommand();
			this.daCocomo = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand25 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand12 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand12 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand12 = new System.Data.SqlClient.SqlCommand();
			this.dataGridTextBoxColumn11 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.label6 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lblUFP = new System.Windows.Forms.Label();
			this.dsXml1 = new System.Data.DataSet();
			this.dvGridView = new System.Data.DataView();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataGridTextBoxColumn12 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn13 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dvFuncTmp = new System.Data.DataView();
			this.label13 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.sqlSelectCommand26 = new System.Data.SqlClient.SqlCommand();
			this.daFuncCocomo = new System.Data.SqlClient.SqlDataAdapter();
			this.daFuncFpAdj = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand27 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand20 = new System.Data.SqlClient.SqlCommand();
			this.label17 = new System.Windows.Forms.Label();
			this.lblPrice = new System.Windows.Forms.Label();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnProjBase = new System.Windows.Forms.Button();
			this.sqlSelectCommand10 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand4 = new System.Data.SqlClient.SqlCommand();
			this.daMPriBase = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand15 = new System.Data.SqlClient.SqlCommand();
			this.daMProcess = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand28 = new System.Data.SqlClient.SqlCommand();
			this.daOtherItem = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand29 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand7 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand7 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand7 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.label20 = new System.Windows.Forms.Label();
			this.mnTool = new System.Windows.Forms.MenuItem();
			this.mnToolWeb = new System.Windows.Forms.MenuItem();
			this.lblTotalLOC = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.spUserTitle = new System.Windows.Forms.StatusBarPanel();
			this.sqlSelectCommand12 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand5 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand5 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand5 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand13 = new System.Data.SqlClient.SqlCommand();
			this.mnFileReload = new System.Windows.Forms.MenuItem();
			this.btnSet = new System.Windows.Forms.Button();
			this.daPrjHst = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand30 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand14 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand14 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand14 = new System.Data.SqlClient.SqlCommand();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnHelpCont = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.mnHelpVer = new System.Windows.Forms.MenuItem();
			this.daMConf = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand31 = new System.Data.SqlClient.SqlCommand();
			this.spServerTitle = new System.Windows.Forms.StatusBarPanel();
			this.spFuncSumTitle = new System.Windows.Forms.StatusBarPanel();
			this.spFuncSum = new System.Windows.Forms.StatusBarPanel();
			this.sqlSelectCommand14 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand6 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand6 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand6 = new System.Data.SqlClient.SqlCommand();
			this.hlpMain = new System.Windows.Forms.HelpProvider();
			this.tbtnReLogin = new System.Windows.Forms.ToolBarButton();
			this.tbtnOpt = new System.Windows.Forms.ToolBarButton();
			this.tbtnWeb = new System.Windows.Forms.ToolBarButton();
			this.tbtnHlp = new System.Windows.Forms.ToolBarButton();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.mnToolFLst = new System.Windows.Forms.MenuItem();
			this.sqlSelectCommand21 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand10 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand10 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand10 = new System.Data.SqlClient.SqlCommand();
			this.mnToolCsv = new System.Windows.Forms.MenuItem();
			this.tbtnCsv = new System.Windows.Forms.ToolBarButton();
			this.tbtnTree = new System.Windows.Forms.ToolBarButton();
			this.tsep1 = new System.Windows.Forms.ToolBarButton();
			this.tsep2 = new System.Windows.Forms.ToolBarButton();
			this.tsep3 = new System.Windows.Forms.ToolBarButton();
			this.dataColumn14 = new System.Data.DataColumn();
			this.label19 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.daLngHour = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand32 = new System.Data.SqlClient.SqlCommand();
			this.lblHour = new System.Windows.Forms.Label();
			this.sqlSelectCommand7 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand13 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand13 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand13 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand17 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand8 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand8 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand8 = new System.Data.SqlClient.SqlCommand();
			this.label23 = new System.Windows.Forms.Label();
			this.cmbDataFP = new System.Windows.Forms.ComboBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.lblCcm = new System.Windows.Forms.Label();
			this.lblDemandCap = new System.Windows.Forms.Label();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.mnHelpHP = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.spServerTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spServer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spUserTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spFuncSumTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spFuncSum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvProj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsEst1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgFunc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvFunc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgCharge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvVChargeSum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsXml1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvFuncTmp)).BeginInit();
			this.grpFP.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.grpEst.SuspendLayout();
			this.grpCocomo.SuspendLayout();
			this.grpStat.SuspendLayout();
			this.SuspendLayout();
			// 
			// mmMain
			// 
			this.mmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																		   this.menuItem1,
																		   this.menuItem2,
																		   this.mnTool,
																		   this.menuItem4});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.mnFileRelogin,
																							  this.mnFileReload,
																							  this.menuItem3,
																							  this.mnFileRec,
																							  this.menuItem6,
																							  this.mnFileClose});
			this.menuItem1.Text = "ファイル(&F)";
			// 
			// mnFileRelogin
			// 
			this.mnFileRelogin.Index = 0;
			this.mnFileRelogin.Text = "再ログイン(&L)...";
			this.mnFileRelogin.Click += new System.EventHandler(this.mnFileRelogin_Click);
			// 
			// mnFileReload
			// 
			this.mnFileReload.Index = 1;
			this.mnFileReload.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.mnFileReload.Text = "再読込(&R)";
			this.mnFileReload.Click += new System.EventHandler(this.mnFileReload_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// mnFileRec
			// 
			this.mnFileRec.Index = 3;
			this.mnFileRec.Text = "記録(&S)";
			this.mnFileRec.Click += new System.EventHandler(this.mnFileRec_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 4;
			this.menuItem6.Text = "-";
			// 
			// mnFileClose
			// 
			this.mnFileClose.Index = 5;
			this.mnFileClose.Text = "閉じる(&X)";
			this.mnFileClose.Click += new System.EventHandler(this.mnFileClose_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.mnConfOpt});
			this.menuItem2.Text = "設定(&S)";
			// 
			// mnConfOpt
			// 
			this.mnConfOpt.Index = 0;
			this.mnConfOpt.Text = "オプション(&O)...";
			this.mnConfOpt.Click += new System.EventHandler(this.mnConfOpt_Click);
			// 
			// mnTool
			// 
			this.mnTool.Index = 2;
			this.mnTool.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.mnToolWeb,
																							  this.menuItem8,
																							  this.mnToolFLst,
																							  this.mnToolCsv});
			this.mnTool.Text = "ツール(&T)";
			// 
			// mnToolWeb
			// 
			this.mnToolWeb.Index = 0;
			this.mnToolWeb.Text = "Web(&W)";
			this.mnToolWeb.Click += new System.EventHandler(this.mnToolWeb_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 1;
			this.menuItem8.Text = "-";
			// 
			// mnToolFLst
			// 
			this.mnToolFLst.Index = 2;
			this.mnToolFLst.Text = "機能一覧(&F)";
			this.mnToolFLst.Click += new System.EventHandler(this.mnToolFLst_Click);
			// 
			// mnToolCsv
			// 
			this.mnToolCsv.Index = 3;
			this.mnToolCsv.Text = "CSV出力(&C)...";
			this.mnToolCsv.Click += new System.EventHandler(this.mnToolCsv_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.mnHelpCont,
																							  this.menuItem7,
																							  this.mnHelpVer,
																							  this.menuItem5,
																							  this.mnHelpHP});
			this.menuItem4.Text = "ヘルプ(&H)";
			// 
			// mnHelpCont
			// 
			this.mnHelpCont.Index = 0;
			this.mnHelpCont.Text = "目次(&C)";
			this.mnHelpCont.Click += new System.EventHandler(this.mnHelpCont_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 1;
			this.menuItem7.Text = "-";
			// 
			// mnHelpVer
			// 
			this.mnHelpVer.Index = 2;
			this.mnHelpVer.Text = "バージョン情報(&A)";
			this.mnHelpVer.Click += new System.EventHandler(this.mnHelpVer_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 3;
			this.menuItem5.Text = "-";
			// 
			// mnHelpHP
			// 
			this.mnHelpHP.Index = 4;
			this.mnHelpHP.Text = "ホームページ(&H)";
			this.mnHelpHP.Click += new System.EventHandler(this.mnHelpHP_Click);
			// 
			// tbMain
			// 
			this.tbMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					  this.tbtnReLogin,
																					  this.tbtnRec,
																					  this.tsep1,
																					  this.tbtnOpt,
																					  this.tsep2,
																					  this.tbtnWeb,
																					  this.tbtnCsv,
																					  this.tbtnTree,
																					  this.tsep3,
																					  this.tbtnHlp});
			this.tbMain.ButtonSize = new System.Drawing.Size(60, 22);
			this.tbMain.DropDownArrows = true;
			this.tbMain.ImageList = this.ilToolBar;
			this.tbMain.Location = new System.Drawing.Point(0, 0);
			this.tbMain.Name = "tbMain";
			this.tbMain.ShowToolTips = true;
			this.tbMain.Size = new System.Drawing.Size(792, 28);
			this.tbMain.TabIndex = 6;
			this.tbMain.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tbMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbMain_ButtonClick);
			// 
			// ilToolBar
			// 
			this.ilToolBar.ImageSize = new System.Drawing.Size(16, 16);
			this.ilToolBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbtnReLogin
			// 
			this.tbtnReLogin.Text = "再ログイン";
			this.tbtnReLogin.ToolTipText = "別のユーザでログインし直します。";
			// 
			// tbtnRec
			// 
			this.tbtnRec.Text = "記録";
			this.tbtnRec.ToolTipText = "機能の合計を計算し直して記録します。";
			// 
			// tsep1
			// 
			this.tsep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbtnOpt
			// 
			this.tbtnOpt.Text = "設定";
			this.tbtnOpt.ToolTipText = "オプションを設定します。";
			// 
			// tsep2
			// 
			this.tsep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbtnWeb
			// 
			this.tbtnWeb.Text = "Web";
			this.tbtnWeb.ToolTipText = "Webの管理画面を表示します。";
			// 
			// tbtnCsv
			// 
			this.tbtnCsv.Text = "CSV";
			this.tbtnCsv.ToolTipText = "CSVファイルを出力します。";
			// 
			// tbtnTree
			// 
			this.tbtnTree.Text = "一覧";
			this.tbtnTree.ToolTipText = "機能一覧を表示します。";
			// 
			// tsep3
			// 
			this.tsep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbtnHlp
			// 
			this.tbtnHlp.Text = "ヘルプ";
			this.tbtnHlp.ToolTipText = "ヘルプを表示します。";
			// 
			// sbMain
			// 
			this.sbMain.Location = new System.Drawing.Point(0, 531);
			this.sbMain.Name = "sbMain";
			this.sbMain.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																					  this.spServerTitle,
																					  this.spServer,
																					  this.spUserTitle,
																					  this.spUser,
																					  this.spFuncSumTitle,
																					  this.spFuncSum,
																					  this.spInfo});
			this.sbMain.ShowPanels = true;
			this.sbMain.Size = new System.Drawing.Size(792, 22);
			this.sbMain.TabIndex = 7;
			this.sbMain.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.sbMain_PanelClick);
			// 
			// spServerTitle
			// 
			this.spServerTitle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.spServerTitle.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.spServerTitle.Text = "サーバ";
			this.spServerTitle.Width = 40;
			// 
			// spServer
			// 
			this.spServer.Width = 120;
			// 
			// spUserTitle
			// 
			this.spUserTitle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.spUserTitle.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.spUserTitle.Text = "ユーザ";
			this.spUserTitle.Width = 48;
			// 
			// spUser
			// 
			this.spUser.Width = 120;
			// 
			// spFuncSumTitle
			// 
			this.spFuncSumTitle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.spFuncSumTitle.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.spFuncSumTitle.Text = "集計";
			this.spFuncSumTitle.Width = 36;
			// 
			// spFuncSum
			// 
			this.spFuncSum.ToolTipText = "集計方法を切り替えます。";
			this.spFuncSum.Width = 120;
			// 
			// spInfo
			// 
			this.spInfo.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			// 
			// tvProj
			// 
			this.tvProj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.tvProj.HideSelection = false;
			this.tvProj.Location = new System.Drawing.Point(0, 28);
			this.tvProj.Name = "tvProj";
			this.tvProj.Size = new System.Drawing.Size(204, 190);
			this.tvProj.TabIndex = 0;
			this.ttMain.SetToolTip(this.tvProj, "プロジェクトと機能を選択します。");
			this.tvProj.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvProj_AfterSelect);
			// 
			// daProj
			// 
			this.daProj.DeleteCommand = this.sqlDeleteCommand1;
			this.daProj.InsertCommand = this.sqlInsertCommand1;
			this.daProj.SelectCommand = this.sqlSelectCommand1;
			this.daProj.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            ((System.Data.Common.DataTableMapping)(new System.Data.Common.DataTableMapping("Table", "TPROJECT", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
            new System.Data.Common.DataColumnMapping("CPROJNAME", "CPROJNAME"),
            new System.Data.Common.DataColumnMapping("CGRPID", "CGRPID"),
            new System.Data.Common.DataColumnMapping("CCUSTID", "CCUSTID"),
            new System.Data.Common.DataColumnMapping("CECUSTID", "CECUSTID"),
            new System.Data.Common.DataColumnMapping("NPROCID", "NPROCID"),
            new System.Data.Common.DataColumnMapping("NPRIKIND", "NPRIKIND"),
            new System.Data.Common.DataColumnMapping("NPRIBASIS", "NPRIBASIS"),
            new System.Data.Common.DataColumnMapping("NDATAFP", "NDATAFP"),
            new System.Data.Common.DataColumnMapping("NPRIFLG", "NPRIFLG"),
            new System.Data.Common.DataColumnMapping("NCOSTFLG", "NCOSTFLG"),
            new System.Data.Common.DataColumnMapping("NBASE", "NBASE"),
            new System.Data.Common.DataColumnMapping("NDISCOUNT", "NDISCOUNT"),
            new System.Data.Common.DataColumnMapping("NPRICE", "NPRICE"),
            new System.Data.Common.DataColumnMapping("NINDCOST", "NINDCOST"),
            new System.Data.Common.DataColumnMapping("NCOST", "NCOST"),
            new System.Data.Common.DataColumnMapping("CINDCOST", "CINDCOST"),
            new System.Data.Common.DataColumnMapping("CINDEST", "CINDEST"),
            new System.Data.Common.DataColumnMapping("COUTLINE", "COUTLINE"),
            new System.Data.Common.DataColumnMapping("CSPECIAL", "CSPECIAL")})))});
			this.daProj.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT CPROJID, CPROJNAME, CGRPID, CCUSTID, CECUSTID, NPROCID, NPRIKIND, NPRIBASIS, NDATAFP, NPRIFLG, NCOSTFLG, NBASE, NDISCOUNT, NPRICE, NINDCOST, NCOST, CINDCOST, CINDEST, COUTLINE, CSPECIAL FROM TPROJECT";
			this.sqlSelectCommand1.Connection = this.sqlConn;
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = @"INSERT INTO TPROJECT(CPROJID, CPROJNAME, CGRPID, CCUSTID, CECUSTID, NPROCID, NPRIKIND, NPRIBASIS, NDATAFP, NPRIFLG, NCOSTFLG, NBASE, NDISCOUNT, NPRICE, NINDCOST, NCOST, CINDCOST, CINDEST, COUTLINE, CSPECIAL) VALUES (@CPROJID, @CPROJNAME, @CGRPID, @CCUSTID, @CECUSTID, @NPROCID, @NPRIKIND, @NPRIBASIS, @NDATAFP, @NPRIFLG, @NCOSTFLG, @NBASE, @NDISCOUNT, @NPRICE, @NINDCOST, @NCOST, @CINDCOST, @CINDEST, @COUTLINE, @CSPECIAL); SELECT CPROJID, CPROJNAME, CGRPID, CCUSTID, CECUSTID, NPROCID, NPRIKIND, NPRIBASIS, NDATAFP, NPRIFLG, NCOSTFLG, NBASE, NDISCOUNT, NPRICE, NINDCOST, NCOST, CINDCOST, CINDEST, COUTLINE, CSPECIAL FROM TPROJECT WHERE (CPROJID = @CPROJID)";
			this.sqlInsertCommand1.Connection = this.sqlConn;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJNAME", System.Data.SqlDbType.VarChar, 100, "CPROJNAME"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CGRPID", System.Data.SqlDbType.VarChar, 32, "CGRPID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CCUSTID", System.Data.SqlDbType.VarChar, 32, "CCUSTID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CECUSTID", System.Data.SqlDbType.VarChar, 32, "CECUSTID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPROCID", System.Data.SqlDbType.Int, 4, "NPROCID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRIKIND", System.Data.SqlDbType.Int, 4, "NPRIKIND"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRIBASIS", System.Data.SqlDbType.Int, 4, "NPRIBASIS"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDATAFP", System.Data.SqlDbType.Int, 4, "NDATAFP"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRIFLG", System.Data.SqlDbType.Int, 4, "NPRIFLG"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NCOSTFLG", System.Data.SqlDbType.Int, 4, "NCOSTFLG"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NBASE", System.Data.SqlDbType.Money, 8, "NBASE"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDISCOUNT", System.Data.SqlDbType.Money, 8, "NDISCOUNT"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRICE", System.Data.SqlDbType.Money, 8, "NPRICE"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NINDCOST", System.Data.SqlDbType.Money, 8, "NINDCOST"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NCOST", System.Data.SqlDbType.Money, 8, "NCOST"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CINDCOST", System.Data.SqlDbType.VarChar, 1, "CINDCOST"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CINDEST", System.Data.SqlDbType.VarChar, 1, "CINDEST"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@COUTLINE", System.Data.SqlDbType.VarChar, 2147483647, "COUTLINE"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CSPECIAL", System.Data.SqlDbType.VarChar, 2147483647, "CSPECIAL"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = @"UPDATE TPROJECT SET CPROJID = @CPROJID, CPROJNAME = @CPROJNAME, CGRPID = @CGRPID, CCUSTID = @CCUSTID, CECUSTID = @CECUSTID, NPROCID = @NPROCID, NPRIKIND = @NPRIKIND, NPRIBASIS = @NPRIBASIS, NDATAFP = @NDATAFP, NPRIFLG = @NPRIFLG, NCOSTFLG = @NCOSTFLG, NBASE = @NBASE, NDISCOUNT = @NDISCOUNT, NPRICE = @NPRICE, NINDCOST = @NINDCOST, NCOST = @NCOST, CINDCOST = @CINDCOST, CINDEST = @CINDEST, COUTLINE = @COUTLINE, CSPECIAL = @CSPECIAL WHERE (CPROJID = @Original_CPROJID); SELECT CPROJID, CPROJNAME, CGRPID, CCUSTID, CECUSTID, NPROCID, NPRIKIND, NPRIBASIS, NDATAFP, NPRIFLG, NCOSTFLG, NBASE, NDISCOUNT, NPRICE, NINDCOST, NCOST, CINDCOST, CINDEST, COUTLINE, CSPECIAL FROM TPROJECT WHERE (CPROJID = @CPROJID)";
			this.sqlUpdateCommand1.Connection = this.sqlConn;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJNAME", System.Data.SqlDbType.VarChar, 100, "CPROJNAME"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CGRPID", System.Data.SqlDbType.VarChar, 32, "CGRPID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CCUSTID", System.Data.SqlDbType.VarChar, 32, "CCUSTID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CECUSTID", System.Data.SqlDbType.VarChar, 32, "CECUSTID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPROCID", System.Data.SqlDbType.Int, 4, "NPROCID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRIKIND", System.Data.SqlDbType.Int, 4, "NPRIKIND"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRIBASIS", System.Data.SqlDbType.Int, 4, "NPRIBASIS"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDATAFP", System.Data.SqlDbType.Int, 4, "NDATAFP"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRIFLG", System.Data.SqlDbType.Int, 4, "NPRIFLG"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NCOSTFLG", System.Data.SqlDbType.Int, 4, "NCOSTFLG"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NBASE", System.Data.SqlDbType.Money, 8, "NBASE"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDISCOUNT", System.Data.SqlDbType.Money, 8, "NDISCOUNT"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRICE", System.Data.SqlDbType.Money, 8, "NPRICE"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NINDCOST", System.Data.SqlDbType.Money, 8, "NINDCOST"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NCOST", System.Data.SqlDbType.Money, 8, "NCOST"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CINDCOST", System.Data.SqlDbType.VarChar, 1, "CINDCOST"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CINDEST", System.Data.SqlDbType.VarChar, 1, "CINDEST"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@COUTLINE", System.Data.SqlDbType.VarChar, 2147483647, "COUTLINE"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CSPECIAL", System.Data.SqlDbType.VarChar, 2147483647, "CSPECIAL"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM TPROJECT WHERE (CPROJID = @Original_CPROJID)";
			this.sqlDeleteCommand1.Connection = this.sqlConn;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			// 
			// daUser
			// 
			this.daUser.SelectCommand = this.sqlSelectCommand2;
			// 
			// frmMain
			// 
			this.KeyPreview = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
		}
	}
}
