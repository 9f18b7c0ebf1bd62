/*
 * Sets up the main form's controls, grid bindings, tooltips and user-table mapping.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SeldeVel
{	
  /// <summary>
  /// frmMain の概要の説明です。
  /// </summary>
  public partial class frmMain : System.Windows.Forms.Form
  {
    /// <summary>
    /// The NFUNCID grid column has width 0, so it stays bound but hidden.
    /// </summary>
    private void InitializeComponentPart2() {

			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			// 
			// ttMain
			// 
			this.ttMain.AutomaticDelay = 1000;
			// 
			// daUser
			// 
			this.daUser.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																new System.Data.Common.DataTableMapping("Table", "VUSER", new System.Data.Common.DataColumnMapping[] {
																																							  new System.Data.Common.DataColumnMapping("CUSERID", "CUSERID"),
																																							  new System.Data.Common.DataColumnMapping("NSORT", "NSORT"),
																																							  new System.Data.Common.DataColumnMapping("CUSERNAME", "CUSERNAME"),
																																							  new System.Data.Common.DataColumnMapping("NUSERLVL", "NUSERLVL"),
																																							  new System.Data.Common.DataColumnMapping("CUSERLVL", "CUSERLVL"),
																																							  new System.Data.Common.DataColumnMapping("CGRPID", "CGRPID"),
																																							  new System.Data.Common.DataColumnMapping("CFULLGRPNAME", "CFULLGRPNAME"),
																											   new System.Data.Common.DataColumnMapping("NJOBTYPE", "NJOBTYPE"),
																											   new System.Data.Common.DataColumnMapping("NJTNAME", "NJTNAME"),
																											   new System.Data.Common.DataColumnMapping("NHOURCOST", "NHOURCOST"),
																											   new System.Data.Common.DataColumnMapping("NFIXCOST", "NFIXCOST"),
																																							  new System.Data.Common.DataColumnMapping("CUSERINFO", "CUSERINFO")})});
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "SELECT CUSERID, NSORT, CUSERNAME, CUSERCODE, NUSERLVL, CUSERLVL, CGRPID, CFULLGRPN" +
																							"AME, NJOBTYPE, CJTNAME, NHOURCOST, NFIXCOST, CUSERINFO" +
																							" FROM VUSER";
			this.sqlSelectCommand2.Connection = this.sqlConn;
			// 
			// btnPurchase
			// 
			this.btnPurchase.Location = new System.Drawing.Point(104, 252);
			this.btnPurchase.Name = "btnPurchase";
			this.btnPurchase.Size = new System.Drawing.Size(92, 24);
			this.btnPurchase.TabIndex = 3;
			this.btnPurchase.Text = "購入品";
			this.ttMain.SetToolTip(this.btnPurchase, "プロジェクトに必要な購入すべきリソースを編集する画面を表示します。");
			this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
			// 
			// btnOutput
			// 
			this.btnOutput.Location = new System.Drawing.Point(104, 224);
			this.btnOutput.Name = "btnOutput";
			this.btnOutput.Size = new System.Drawing.Size(92, 24);
			this.btnOutput.TabIndex = 1;
			this.btnOutput.Text = "作成物";
			this.ttMain.SetToolTip(this.btnOutput, "プロジェクトで作成する成果物や納品物を編集する画面を表示します。");
			this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
			// 
			// btnSchedule
			// 
			this.btnSchedule.Location = new System.Drawing.Point(4, 252);
			this.btnSchedule.Name = "btnSchedule";
			this.btnSchedule.Size = new System.Drawing.Size(92, 24);
			this.btnSchedule.TabIndex = 2;
			this.btnSchedule.Text = "大工程";
			this.ttMain.SetToolTip(this.btnSchedule, "大工程の日程とマイルストーン、作成物を編集する画面を表示します。");
			this.btnSchedule.Click += new System.EventHandler(this.btnSchedule_Click);
			// 
			// btnMember
			// 
			this.btnMember.Location = new System.Drawing.Point(4, 224);
			this.btnMember.Name = "btnMember";
			this.btnMember.Size = new System.Drawing.Size(92, 24);
			this.btnMember.TabIndex = 0;
			this.btnMember.Text = "作業メンバ";
			this.ttMain.SetToolTip(this.btnMember, "プロジェクトで作業を行うメンバと人件費を編集する画面を表示します。");
			this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
			// 
			// btnProjBase
			// 
			this.btnProjBase.Location = new System.Drawing.Point(4, 280);
			this.btnProjBase.Name = "btnProjBase";
			this.btnProjBase.Size = new System.Drawing.Size(192, 24);
			this.btnProjBase.TabIndex = 4;
			this.btnProjBase.Text = "基本";
			this.ttMain.SetToolTip(this.btnProjBase, "プロジェクトの基本となる情報の編集を行う画面を表示します。");
			this.btnProjBase.Click += new System.EventHandler(this.btnProjBase_Click);
			// 
			// lblProjName
			// 
			this.lblProjName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblProjName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.lblProjName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblProjName.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblProjName.ForeColor = System.Drawing.Color.Red;
			this.lblProjName.Location = new System.Drawing.Point(208, 28);
			this.lblProjName.Name = "lblProjName";
			this.lblProjName.Size = new System.Drawing.Size(584, 20);
			this.lblProjName.TabIndex = 5;
			this.lblProjName.Text = "【未選択】";
			this.lblProjName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ttMain.SetToolTip(this.lblProjName, "選択中のプロジェクト名です。");
			//
			// lblTotalLOC
			//
			this.lblTotalLOC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTotalLOC.Location = new System.Drawing.Point(72, 180);
			this.lblTotalLOC.Name = "lblTotalLOC";
			this.lblTotalLOC.Size = new System.Drawing.Size(84, 16);
			this.lblTotalLOC.TabIndex = 24;
			this.lblTotalLOC.Text = "0";
			this.lblTotalLOC.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttMain.SetToolTip(this.lblTotalLOC, "機能毎に設定した予想ステップ数の合計です。");
			//
			// lblPrice
			//
			this.lblPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPrice.Location = new System.Drawing.Point(72, 201);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(104, 16);
			this.lblPrice.TabIndex = 19;
			this.lblPrice.Text = "0";
			this.lblPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttMain.SetToolTip(this.lblPrice, "「基本」で設定した受注金額です。");
			// 
			// lblCustEndName
			// 
			this.lblCustEndName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCustEndName.Location = new System.Drawing.Point(48, 154);
			this.lblCustEndName.Name = "lblCustEndName";
			this.lblCustEndName.Size = new System.Drawing.Size(148, 16);
			this.lblCustEndName.TabIndex = 11;
			this.ttMain.SetToolTip(this.lblCustEndName, "最終顧客名称です。");
			// 
			// lblCustEndID
			// 
			this.lblCustEndID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCustEndID.Location = new System.Drawing.Point(72, 134);
			this.lblCustEndID.Name = "lblCustEndID";
			this.lblCustEndID.Size = new System.Drawing.Size(124, 16);
			this.lblCustEndID.TabIndex = 10;
			this.ttMain.SetToolTip(this.lblCustEndID, "最終顧客のＩＤです。");
			// 
			// lblCustEstName
			// 
			this.lblCustEstName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCustEstName.Location = new System.Drawing.Point(48, 114);
			this.lblCustEstName.Name = "lblCustEstName";
			this.lblCustEstName.Size = new System.Drawing.Size(148, 16);
			this.lblCustEstName.TabIndex = 8;
			this.ttMain.SetToolTip(this.lblCustEstName, "契約顧客名称です。");
			// 
			// lblCustEstID
			// 
			this.lblCustEstID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCustEstID.Location = new System.Drawing.Point(72, 94);
			this.lblCustEstID.Name = "lblCustEstID";
			this.lblCustEstID.Size = new System.Drawing.Size(124, 16);
			this.lblCustEstID.TabIndex = 7;
			this.ttMain.SetToolTip(this.lblCustEstID, "契約顧客のＩＤです。");
			// 
			// lblMainGrpName
			// 
			this.lblMainGrpName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMainGrpName.Location = new System.Drawing.Point(48, 68);
			this.lblMainGrpName.Name = "lblMainGrpName";
			this.lblMainGrpName.Size = new System.Drawing.Size(148, 16);
			this.lblMainGrpName.TabIndex = 5;
			this.ttMain.SetToolTip(this.lblMainGrpName, "主管グループの名称です。");
			// 
			// lblMainGrpID
			// 
			this.lblMainGrpID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMainGrpID.Location = new System.Drawing.Point(48, 46);
			this.lblMainGrpID.Name = "lblMainGrpID";
			this.lblMainGrpID.Size = new System.Drawing.Size(148, 16);
			this.lblMainGrpID.TabIndex = 4;
			this.ttMain.SetToolTip(this.lblMainGrpID, "主管グループのＩＤです。");
			// 
			// lblProjID
			// 
			this.lblProjID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblProjID.Location = new System.Drawing.Point(48, 24);
			this.lblProjID.Name = "lblProjID";
			this.lblProjID.Size = new System.Drawing.Size(148, 16);
			this.lblProjID.TabIndex = 2;
			this.ttMain.SetToolTip(this.lblProjID, "プロジェクトのＩＤです。");
			// 
			// dgFunc
			// 
			this.dgFunc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgFunc.CaptionText = "機能項目一覧";
			this.dgFunc.DataMember = "";
			this.dgFunc.DataSource = this.dvFunc;
			this.dgFunc.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgFunc.Location = new System.Drawing.Point(208, 48);
			this.dgFunc.Name = "dgFunc";
			this.dgFunc.ReadOnly = true;
			this.dgFunc.Size = new System.Drawing.Size(584, 168);
			this.dgFunc.TabIndex = 2;
			this.dgFunc.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																												this.dataGridTableStyle1});
			this.ttMain.SetToolTip(this.dgFunc, "編集したい機能を選択します。");
			this.dgFunc.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dgFunc_Navigate);
			this.dvFunc.RowFilter = "CPROJID is NULL";
			this.dvFunc.Sort = "NSORT,NFUNCID";
			this.dvFunc.Table = this.dsEst1.TFUNCTION;
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.dgFunc;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																															 this.dataGridTextBoxColumn13,
																															 this.dataGridBoolColumn1,
																															 this.dataGridTextBoxColumn1,
																															 this.dataGridTextBoxColumn2,
																															 this.dataGridTextBoxColumn11,
																															 this.dataGridTextBoxColumn12,
																															 this.dataGridTextBoxColumn3,
																															 this.dataGridTextBoxColumn4,
																															 this.dataGridTextBoxColumn5,
																															 this.dataGridTextBoxColumn6,
																															 this.dataGridTextBoxColumn7});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "TFUNCTION";
			// 
			// dataGridTextBoxColumn13
			// 
			this.dataGridTextBoxColumn13.Format = "";
			this.dataGridTextBoxColumn13.FormatInfo = null;
			this.dataGridTextBoxColumn13.HeaderText = "機能ＩＤ";
			this.dataGridTextBoxColumn13.MappingName = "NFUNCID";
			this.dataGridTextBoxColumn13.Width = 0;
			// 
			// dataGridBoolColumn1
			// 
			this.dataGridBoolColumn1.FalseValue = "0";
			this.dataGridBoolColumn1.HeaderText = "保留";
			this.dataGridBoolColumn1.MappingName = "CVALID";
			this.dataGridBoolColumn1.NullValue = ((object)(resources.GetObject("dataGridBoolColumn1.NullValue")));
			this.dataGridBoolColumn1.ReadOnly = true;
			this.dataGridBoolColumn1.TrueValue = "1";
			this.dataGridBoolColumn1.Width = 30;
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "機能名称";
			this.dataGridTextBoxColumn1.MappingName = "CSFUNC";
			this.dataGridTextBoxColumn1.Width = 150;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "開発言語";
			this.dataGridTextBoxColumn2.MappingName = "CLANG";
			this.dataGridTextBoxColumn2.Width = 60;
			// 
			// dataGridTextBoxColumn11
			// 
			this.dataGridTextBoxColumn11.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn11.Format = "#,##0";
			this.dataGridTextBoxColumn11.FormatInfo = null;
			this.dataGridTextBoxColumn11.HeaderText = "LOC";
			this.dataGridTextBoxColumn11.MappingName = "NLOC";
			this.dataGridTextBoxColumn11.Width = 50;
			// 
			// dataGridTextBoxColumn12
			// 
			this.dataGridTextBoxColumn12.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn12.Format = "#,##0";
			this.dataGridTextBoxColumn12.FormatInfo = null;
			this.dataGridTextBoxColumn12.HeaderText = "LOC計";
			this.dataGridTextBoxColumn12.MappingName = "NLOCSUM";
			this.dataGridTextBoxColumn12.ReadOnly = true;
			this.dataGridTextBoxColumn12.Width = 60;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Format = "";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.HeaderText = "新改";
			this.dataGridTextBoxColumn3.MappingName = "CNUP";
			this.dataGridTextBoxColumn3.Width = 35;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Format = "";
			this.dataGridTextBoxColumn4.FormatInfo = null;
			this.dataGridTextBoxColumn4.HeaderText = "重度";
			this.dataGridTextBoxColumn4.MappingName = "CIMP";
			this.dataGridTextBoxColumn4.Width = 35;
			// 
			// dataGridTextBoxColumn5
			// 
			this.dataGridTextBoxColumn5.Format = "";
			this.dataGridTextBoxColumn5.FormatInfo = null;
			this.dataGridTextBoxColumn5.HeaderText = "難度";
			this.dataGridTextBoxColumn5.MappingName = "CDIF";
			this.dataGridTextBoxColumn5.Width = 35;
			// 
			// dataGridTextBoxColumn6
			// 
			this.dataGridTextBoxColumn6.Format = "";
			this.dataGridTextBoxColumn6.FormatInfo = null;
			this.dataGridTextBoxColumn6.HeaderText = "危険";
			this.dataGridTextBoxColumn6.MappingName = "CRSK";
			this.dataGridTextBoxColumn6.Width = 35;
			// 
			// dataGridTextBoxColumn7
			// 
			this.dataGridTextBoxColumn7.Format = "";
			this.dataGridTextBoxColumn7.FormatInfo = null;
			this.dataGridTextBoxColumn7.HeaderText = "期間";
			this.dataGridTextBoxColumn7.MappingName = "CTRM";
			this.dataGridTextBoxColumn7.Width = 35;
			// 
			// btnEst
			// 
			this.btnEst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEst.Location = new System.Drawing.Point(291, 16);
			this.btnEst.Name = "btnEst";
			this.btnEst.Size = new System.Drawing.Size(44, 32);
			this.btnEst.TabIndex = 0;
			this.btnEst.Text = "編集";
			this.ttMain.SetToolTip(this.btnEst, "工程毎に作業メンバと見積り工数を設定する画面を表示します。");
			this.btnEst.Click += new System.EventHandler(this.btnEst_Click);
			// 
			// dgCharge
			// 
			this.dgCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgCharge.CaptionVisible = false;
			this.dgCharge.DataMember = "";
			this.dgCharge.DataSource = this.dvVChargeSum;
			this.dgCharge.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCharge.Location = new System.Drawing.Point(4, 16);
			this.dgCharge.Name = "dgCharge";
			this.dgCharge.ReadOnly = true;
			this.dgCharge.RowHeadersVisible = false;
			this.dgCharge.Size = new System.Drawing.Size(284, 100);
			this.dgCharge.TabIndex = 21;
			this.dgCharge.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																												this.dataGridTableStyle2});
			this.ttMain.SetToolTip(this.dgCharge, "機能の担当メンバ毎の見積り工数です。");
			// 
			// dvVChargeSum
			// 
			this.dvVChargeSum.AllowDelete = false;
			this.dvVChargeSum.AllowEdit = false;
			this.dvVChargeSum.AllowNew = false;
			this.dvVChargeSum.Table = this.dsEst1.VCHARGESUM;
			// 
			// dataGridTableStyle2
			// 
			this.dataGridTableStyle2.DataGrid = this.dgCharge;
			this.dataGridTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {																															 this.dataGridTextBoxColumn8,
																				this.dataGridTextBoxColumn9,
																				this.dataGridTextBoxColumn10});
			this.dataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle2.MappingName = "VCHARGESUM";
			this.dataGridTableStyle2.ReadOnly = true;
			this.dataGridTableStyle2.RowHeadersVisible = false;
			// 
			// dataGridTextBoxColumn8
			// 
			this.dataGridTextBoxColumn8.Format = "";
			this.dataGridTextBoxColumn8.FormatInfo = null;
			this.dataGridTextBoxColumn8.HeaderText = "メンバ名";
			this.dataGridTextBoxColumn8.MappingName = "CUSERNAME";
			this.dataGridTextBoxColumn8.Width = 120;
			// 
			// dataGridTextBoxColumn9
			// 
			this.dataGridTextBoxColumn9.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn9.Format = "#0H";
			this.dataGridTextBoxColumn9.FormatInfo = null;
			this.dataGridTextBoxColumn9.HeaderText = "工数";
			this.dataGridTextBoxColumn9.MappingName = "NHOURSUMM";
			this.dataGridTextBoxColumn9.Width = 55;
			// 
			// dataGridTextBoxColumn10
			// 
			this.dataGridTextBoxColumn10.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn10.Format = "#,##0円";
			this.dataGridTextBoxColumn10.FormatInfo = null;
			this.dataGridTextBoxColumn10.HeaderText = "請求額";
			this.dataGridTextBoxColumn10.MappingName = "NPRICESUMM";
			this.dataGridTextBoxColumn10.Width = 75;
			// 
			// grpFP
			// 
			this.grpFP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.grpFP.Controls.Add(this.cmbDataFP);
			this.grpFP.Controls.Add(this.label23);
			this.grpFP.Controls.Add(this.label19);
			this.grpFP.Controls.Add(this.label22);
			this.grpFP.Controls.Add(this.lblHour);
			this.grpFP.Controls.Add(this.btnSet);
			this.grpFP.Controls.Add(this.label12);
			this.grpFP.Controls.Add(this.lblUFP);
			this.grpFP.Controls.Add(this.label11);
			this.grpFP.Controls.Add(this.label6);
			this.grpFP.Controls.Add(this.label1);
			this.grpFP.Controls.Add(this.btnFP);
			this.grpFP.Controls.Add(this.lblFP);
			this.grpFP.Controls.Add(this.lblLOC);
			this.grpFP.Controls.Add(this.label15);
			this.grpFP.Controls.Add(this.label9);
			this.grpFP.Location = new System.Drawing.Point(348, 164);
			this.grpFP.Name = "grpFP";
			this.grpFP.Size = new System.Drawing.Size(232, 116);
			this.grpFP.TabIndex = 11;
			this.grpFP.TabStop = false;
			this.grpFP.Text = "ファンクションポイント";
			this.ttMain.SetToolTip(this.grpFP, "FPと開発言語毎に定義された係数の積");
			// 
			// cmbDataFP
			// 
			this.cmbDataFP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbDataFP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDataFP.Items.AddRange(new object[] {
														   "分配なし",
														   "全機能に分配",
														   "最上位機能単位で分配"});
			this.cmbDataFP.Location = new System.Drawing.Point(80, 92);
			this.cmbDataFP.Name = "cmbDataFP";
			this.cmbDataFP.Size = new System.Drawing.Size(148, 20);
			this.cmbDataFP.TabIndex = 27;
			this.ttMain.SetToolTip(this.cmbDataFP, "データファンクション（ILF,ELF）分のFP値の分配のしかたを指定します。");
			this.cmbDataFP.SelectedIndexChanged += new System.EventHandler(this.cmbDataFP_SelectedIndexChanged);
			// 
			// label23
			// 
			this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label23.Location = new System.Drawing.Point(4, 96);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(80, 16);
			this.label23.TabIndex = 26;
			this.label23.Text = "ﾃﾞｰﾀFP計算：";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(4, 71);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(66, 16);
			this.label19.TabIndex = 25;
			this.label19.Text = "経験工数：";
			this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(144, 71);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(36, 16);
			this.label22.TabIndex = 24;
			this.label22.Text = "時間";
			// 
			// lblHour
			// 
			this.lblHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHour.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblHour.Location = new System.Drawing.Point(71, 70);
			this.lblHour.Name = "lblHour";
			this.lblHour.Size = new System.Drawing.Size(70, 16);
			this.lblHour.TabIndex = 23;
			this.lblHour.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttMain.SetToolTip(this.lblHour, "開発言語を使用した過去の完了プロジェクトの実績工数平均と調整済FPから算出した予想工数");
			// 
			// btnSet
			// 
			this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSet.Location = new System.Drawing.Point(184, 51);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new System.Drawing.Size(44, 20);
			this.btnSet.TabIndex = 22;
			this.btnSet.Text = "反映";
			this.ttMain.SetToolTip(this.btnSet, "試算ＬＯＣを機能の予想ステップ数として設定する確認画面を表示します。");
			this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(144, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(36, 16);
			this.label12.TabIndex = 13;
			this.label12.Text = "ﾎﾟｲﾝﾄ";
			// 
			// lblUFP
			// 
			this.lblUFP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblUFP.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblUFP.Location = new System.Drawing.Point(71, 16);
			this.lblUFP.Name = "lblUFP";
			this.lblUFP.Size = new System.Drawing.Size(70, 16);
			this.lblUFP.TabIndex = 12;
			this.lblUFP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttMain.SetToolTip(this.lblUFP, "未調整のファンクションポイント");
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(4, 34);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(66, 16);
			this.label11.TabIndex = 11;
			this.label11.Text = "調整済：";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(4, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(66, 16);
			this.label6.TabIndex = 10;
			this.label6.Text = "未調整：";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(144, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(36, 16);
			this.label1.TabIndex = 9;
			this.label1.Text = "ﾎﾟｲﾝﾄ";
			// 
			// btnFP
			// 
			this.btnFP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFP.Location = new System.Drawing.Point(184, 16);
			this.btnFP.Name = "btnFP";
			this.btnFP.Size = new System.Drawing.Size(44, 32);
			this.btnFP.TabIndex = 0;
			this.btnFP.Text = "編集";
			this.ttMain.SetToolTip(this.btnFP, "ファンクションポイントと調整係数を編集する画面を表示します。");
			this.btnFP.Click += new System.EventHandler(this.btnFP_Click);
			// 
			// lblFP
			// 
			this.lblFP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFP.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblFP.Location = new System.Drawing.Point(71, 34);
			this.lblFP.Name = "lblFP";
			this.lblFP.Size = new System.Drawing.Size(70, 16);
			this.lblFP.TabIndex = 7;
			this.lblFP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttMain.SetToolTip(this.lblFP, "調整係数で補正したファンクションポイント");
			// 
			// lblLOC
			// 
			this.lblLOC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLOC.Location = new System.Drawing.Point(71, 52);
			this.lblLOC.Name = "lblLOC";
			this.lblLOC.Size = new System.Drawing.Size(70, 16);
			this.lblLOC.TabIndex = 16;
			this.lblLOC.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttMain.SetToolTip(this.lblLOC, "ファンクションポイントと開発言語毎に定義された係数の積（ステップ数の参考値）");
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(4, 53);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(66, 16);
			this.label15.TabIndex = 21;
			this.label15.Text = "試算LOC：";
			this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(144, 53);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(36, 16);
			this.label9.TabIndex = 20;
			this.label9.Text = "Step";
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Location = new System.Drawing.Point(528, 88);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(44, 23);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "削除";
			this.ttMain.SetToolTip(this.btnDelete, "選択中の機能を削除します。");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.Location = new System.Drawing.Point(528, 16);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(44, 32);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "新規";
			this.ttMain.SetToolTip(this.btnNew, "機能を新規作成します。");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.Location = new System.Drawing.Point(528, 52);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(44, 32);
			this.btnUpdate.TabIndex = 1;
			this.btnUpdate.Text = "編集";
			this.ttMain.SetToolTip(this.btnUpdate, "選択中の機能の基本情報を編集します。");
			this.btnUpdate.Click += new System.EventHandler(this.btnBase_Click);
			// 
			// lblFuncName
			// 
			this.lblFuncName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblFuncName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.lblFuncName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFuncName.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblFuncName.ForeColor = System.Drawing.Color.Red;
			this.lblFuncName.Location = new System.Drawing.Point(0, 21);
			this.lblFuncName.Name = "lblFuncName";
			this.lblFuncName.Size = new System.Drawing.Size(580, 19);
			this.lblFuncName.TabIndex = 6;
			this.lblFuncName.Text = "【未選択】";
			this.lblFuncName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ttMain.SetToolTip(this.lblFuncName, "選択中の機能名です。");
			// 
			// lblCocomo
			// 
			this.lblCocomo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCocomo.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblCocomo.Location = new System.Drawing.Point(76, 17);
			this.lblCocomo.Name = "lblCocomo";
			this.lblCocomo.Size = new System.Drawing.Size(60, 16);
			this.lblCocomo.TabIndex = 17;
			this.lblCocomo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttMain.SetToolTip(this.lblCocomo, "予想ステップ数計からCOCOMOⅡを使用して試算した予想工数");
			this.lblCocomo.Visible = false;
			// 
			// lblDemand
			// 
			this.lblDemand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblDemand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDemand.Location = new System.Drawing.Point(244, 120);
			this.lblDemand.Name = "lblDemand";
			this.lblDemand.Size = new System.Drawing.Size(76, 16);
			this.lblDemand.TabIndex = 19;
			this.lblDemand.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttMain.SetToolTip(this.lblDemand, "作業費としての請求額の機能内合計");
			// 
			// lblManHour
			// 
			this.lblManHour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblManHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblManHour.Location = new System.Drawing.Point(60, 120);
			this.lblManHour.Name = "lblManHour";
			this.lblManHour.Size = new System.Drawing.Size(76, 16);
			this.lblManHour.TabIndex = 15;
			this.lblManHour.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ttMain.SetToolTip(this.lblManHour, "見積り工数の機能内合計");
			// 
			// btnCocomo
			// 
			this.btnCocomo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCocomo.Location = new System.Drawing.Point(180, 12);
			this.btnCocomo.Name = "btnCocomo";
			this.btnCocomo.Size = new System.Drawing.Size(44, 24);
			this.btnCocomo.TabIndex = 0;
			this.btnCocomo.Text = "編集";
			this.ttMain.SetToolTip(this.btnCocomo, "COCOMOⅡの要因係数を編集する画面を表示します。");
			this.btnCocomo.Visible = false;
			this.btnCocomo.Click += new System.EventHandler(this.btnCocomo_Click);
			// 
			// txtOutline
			// 
			this.txtOutline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtOutline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOutline.Location = new System.Drawing.Point(4, 16);
			this.txtOutline.Multiline = true;
			this.txtOutline.Name = "txtOutline";
			this.txtOutline.ReadOnly = true;
			this.txtOutline.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtOutline.Size = new System.Drawing.Size(520, 96);
			this.txtOutline.TabIndex = 20;
			this.txtOutline.TabStop = false;
			this.txtOutline.Text = "";
			this.ttMain.SetToolTip(this.txtOutline, "機能の概要を表示します。");
			// 
			// lblCcm
			// 
			this.lblCcm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCcm.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblCcm.Location = new System.Drawing.Point(460, 286);
			this.lblCcm.Name = "lblCcm";
			this.lblCcm.Size = new System.Drawing.Size(70, 16);
			this.lblCcm.TabIndex = 25;
			this.lblCcm.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.label18,
																				 this.lblTotalLOC,
																																																																							 this.label21,
																																																																							 this.label20,
																																																																							 this.btnProjBase,
																				 this.lblPrice,
																				 this.label17,
				 this.btnPurchase,
				 this.btnOutput,
				 this.btnSchedule,
				 this.btnMember,
				 this.lblCustEndName,
				 this.lblCustEndID,
				 this.label10,
				 this.lblCustEstName,
				 this.lblCustEstID,
				 this.label7,
				 this.lblMainGrpName,
				 this.lblMainGrpID,
				 this.label4,
				 this.lblProjID,
				 this.label3,
				 this.label2});
			this.panel1.Location = new System.Drawing.Point(0, 220);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(204, 312);
			this.panel1.TabIndex = 1;
			// 
			// label18
			//
			this.label18.Location = new System.Drawing.Point(160, 182);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(36, 16);
			this.label18.TabIndex = 25;
			this.label18.Text = "KStep";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(4, 180);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(68, 16);
			this.label21.TabIndex = 23;
			this.label21.Text = "ｽﾃｯﾌﾟ数：";
			this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(176, 203);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(20, 16);
			this.label20.TabIndex = 22;
			this.label20.Text = "円";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(4, 203);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(68, 16);
			this.label17.TabIndex = 18;
			this.label17.Text = "受注額：";
			this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(4, 135);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(68, 16);
			this.label10.TabIndex = 9;
			this.label10.Text = "最終顧客：";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(4, 94);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(68, 16);
			this.label7.TabIndex = 6;
			this.label7.Text = "契約顧客：";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(4, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(44, 16);
			this.label4.TabIndex = 3;
			this.label4.Text = "主管：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(4, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(44, 16);
			this.label3.TabIndex = 1;
			this.label3.Text = "ＩＤ：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.Control;
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "プロジェクト情報";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.label25,
																				 this.lblCcm,
																				 this.label24,
																				 this.grpFP,
																				 this.grpEst,
																				 this.grpCocomo,
																				 this.grpStat,
				 this.lblFuncName,
				 this.label5});
			this.panel2.Location = new System.Drawing.Point(208, 220);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(584, 312);
			this.panel2.TabIndex = 3;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(532, 288);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(36, 16);
			this.label25.TabIndex = 26;
			this.label25.Text = "時間";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(350, 288);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(106, 16);
			this.label24.TabIndex = 19;
			this.label24.Text = "試算工数配分値：";
			// 
			// grpEst
			// 
			this.grpEst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpEst.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.label16,
																				 this.label13,
																				 this.btnEst,
																				 this.dgCharge,
																				 this.lblDemandCap,
																				 this.lblDemand,
																				 this.label14,
																				 this.lblManHour});
			this.grpEst.Location = new System.Drawing.Point(4, 164);
			this.grpEst.Name = "grpEst";
			this.grpEst.Size = new System.Drawing.Size(340, 140);
			this.grpEst.TabIndex = 18;
			this.grpEst.TabStop = false;
			this.grpEst.Text = "工数見積り";
			// 
			// label16
			// 
			this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label16.Location = new System.Drawing.Point(320, 122);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(14, 12);
			this.label16.TabIndex = 25;
			this.label16.Text = "円";
			// 
			// label13
			// 
			this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label13.Location = new System.Drawing.Point(136, 122);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(32, 16);
			this.label13.TabIndex = 23;
			this.label13.Text = "時間";
			// 
			// lblDemandCap
			// 
			this.lblDemandCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblDemandCap.Location = new System.Drawing.Point(176, 122);
			this.lblDemandCap.Name = "lblDemandCap";
			this.lblDemandCap.Size = new System.Drawing.Size(68, 16);
			this.lblDemandCap.TabIndex = 18;
			this.lblDemandCap.Text = "請求額計：";
			this.lblDemandCap.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label14
			// 
			this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label14.Location = new System.Drawing.Point(3, 121);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(56, 16);
			this.label14.TabIndex = 14;
			this.label14.Text = "工数計：";
			this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// grpCocomo
			// 
			this.grpCocomo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.grpCocomo.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label8,
																					this.btnCocomo,
																					this.label34,
																					this.lblCocomo});
			this.grpCocomo.Location = new System.Drawing.Point(348, 180);
			this.grpCocomo.Name = "grpCocomo";
			this.grpCocomo.Size = new System.Drawing.Size(228, 40);
			this.grpCocomo.TabIndex = 17;
			this.grpCocomo.TabStop = false;
			this.grpCocomo.Text = "ＣＯＣＯＭＯⅡ試算工数";
			this.grpCocomo.Visible = false;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(6, 17);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(70, 16);
			this.label8.TabIndex = 22;
			this.label8.Text = "試算工数：";
    }	
  }
}
