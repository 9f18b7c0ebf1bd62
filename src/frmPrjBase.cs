/*
 * Provides a dialog for editing a project's billing, cost, profit and note fields, held in the
 * shared cCom object's projRow. On load it gathers totals from cCom (functions, purchases, other
 * items, staff cost), shows them in read-only labels and sets checkboxes from the stored flag
 * bits. Any change to a checkbox or numeric box recomputes the price or cost total, and any change
 * to the order amount or spend amount recomputes profit. The totals are read back from label text,
 * so the labels are the form's only copy of these amounts. OK writes the edited values into
 * projRow and closes with DialogResult.OK.
 */
namespace SeldeVel
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data.OleDb;

	// プロジェクト基本情報変更クラス
	public class frmPrjBase : estForm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblProcess;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox ckIndEst;
		private System.Windows.Forms.CheckBox ckIndCost;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblPriKind;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblPriBasis;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox ckWorkPri;
		private System.Windows.Forms.Label lblWorkPri;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblBasePri;
		private System.Windows.Forms.CheckBox ckBasePri;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.NumericUpDown numDiscount;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.NumericUpDown numPrice;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label lblManCost;
		private System.Windows.Forms.CheckBox ckManCost;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label lblSelPri;
		private System.Windows.Forms.CheckBox ckSelPri;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.NumericUpDown numIndirect;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Button btnCopyPri;
		private System.Windows.Forms.Button btnCopyCost;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtOutline;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.TextBox txtSpecial;
		private System.Windows.Forms.Label lblPurOwn;
		private System.Windows.Forms.Label lblPurCust;
		private System.Windows.Forms.CheckBox ckPurOwn;
		private System.Windows.Forms.CheckBox ckPurCust;
		private System.Windows.Forms.Label lblTotalPri;
		private System.Windows.Forms.Label lblTotalCost;
		private System.Windows.Forms.Label lblProfitRate;
		private System.Windows.Forms.Label lblProfit;
		private System.Windows.Forms.NumericUpDown numCost;
		private System.Windows.Forms.LinkLabel llblOtherPri;
		private System.Windows.Forms.Label lblOtherPri;
		private System.Windows.Forms.LinkLabel llblOtherCost;
		private System.Windows.Forms.Label lblOtherCost;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.LinkLabel llblCocomo;
		private System.Windows.Forms.Label lblTotalLoc;
		private System.Windows.Forms.ToolTip ttPrjBase;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.CheckBox ckOptPri;
		private System.Windows.Forms.Label lblOptPri;
		private System.Windows.Forms.HelpProvider hlpPrjBase;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label lblTotalHour;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.LinkLabel llblCocomo2;
		private System.Windows.Forms.Label lblUFP;
		private System.Windows.Forms.Label lblFP;
		private System.Windows.Forms.Label lblCalcHour;
		/// <summary>
		/// Shared common object passed in by the caller; every read of project data and every
		/// calculation on this form goes through it.
		/// </summary>
		CommCls cCom;
		public frmPrjBase(CommCls ccom)
		{
			//
			// 必要なデザイン サポートを行います。
			//
			InitializeComponent();

			// 共通クラス設定
			cCom = ccom;
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases the designer's component container, which
			// holds the tooltip; a finalizer call skips this.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPrjBase));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblProcess = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ckIndEst = new System.Windows.Forms.CheckBox();
            this.ckIndCost = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPriKind = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPriBasis = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.llblCocomo = new System.Windows.Forms.LinkLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lblOptPri = new System.Windows.Forms.Label();
            this.ckOptPri = new System.Windows.Forms.CheckBox();
            this.lblOtherPri = new System.Windows.Forms.Label();
            this.llblOtherPri = new System.Windows.Forms.LinkLabel();
            this.label20 = new System.Windows.Forms.Label();
            this.lblSelPri = new System.Windows.Forms.Label();
            this.ckSelPri = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnCopyPri = new System.Windows.Forms.Button();
            this.numPrice = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblTotalPri = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numDiscount = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblBasePri = new System.Windows.Forms.Label();
            this.ckBasePri = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblWorkPri = new System.Windows.Forms.Label();
            this.ckWorkPri = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.llblOtherCost = new System.Windows.Forms.LinkLabel();
            this.lblOtherCost = new System.Windows.Forms.Label();
            this.btnCopyCost = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.numCost = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblTotalCost = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.numIndirect = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblPurOwn = new System.Windows.Forms.Label();
            this.ckPurOwn = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPurCust = new System.Windows.Forms.Label();
            this.ckPurCust = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.lblManCost = new System.Windows.Forms.Label();
            this.ckManCost = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.lblProfitRate = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblProfit = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtOutline = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtSpecial = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.lblTotalHour = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblTotalLoc = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ttPrjBase = new System.Windows.Forms.ToolTip(this.components);
            this.lblUFP = new System.Windows.Forms.Label();
            this.lblFP = new System.Windows.Forms.Label();
            this.lblCalcHour = new System.Windows.Forms.Label();
            this.llblCocomo2 = new System.Windows.Forms.LinkLabel();
            this.hlpPrjBase = new System.Windows.Forms.HelpProvider();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.numPrice.BeginInit();
            this.numDiscount.BeginInit();
            this.groupBox3.SuspendLayout();
            this.numCost.BeginInit();
            this.numIndirect.BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblProcess);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.ckIndEst);
            this.groupBox1.Controls.Add(this.ckIndCost);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblPriKind);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblPriBasis);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.llblCocomo);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(582, 58);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "プロジェクトポリシー（Webで設定）";
            // 
            // lblProcess
            // 
            this.lblProcess.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblProcess.Location = new System.Drawing.Point(427, 17);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(151, 16);
            this.lblProcess.TabIndex = 17;
            this.ttPrjBase.SetToolTip(this.lblProcess, "開発手順の種類（工程種別に影響）");
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(334, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 14);
            this.label5.TabIndex = 16;
            this.label5.Text = "開発プロセス：";
            // 
            // ckIndEst
            // 
            this.ckIndEst.Enabled = false;
            this.ckIndEst.Location = new System.Drawing.Point(306, 35);
            this.ckIndEst.Name = "ckIndEst";
            this.ckIndEst.Size = new System.Drawing.Size(138, 18);
            this.ckIndEst.TabIndex = 15;
            this.ckIndEst.Text = "見積り工数に含める";
            this.ttPrjBase.SetToolTip(this.ckIndEst, "間接作業に費やす時間も作業工数の見積り値に含めて設定する運用をします。");
            // 
            // ckIndCost
            // 
            this.ckIndCost.Enabled = false;
            this.ckIndCost.Location = new System.Drawing.Point(116, 35);
            this.ckIndCost.Name = "ckIndCost";
            this.ckIndCost.Size = new System.Drawing.Size(186, 18);
            this.ckIndCost.TabIndex = 14;
            this.ckIndCost.Text = "プロジェクトの費用に含める";
            this.ttPrjBase.SetToolTip(this.ckIndCost, "間接作業に費やされる人件費もプロジェクトの出費として計算します。");
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 14);
            this.label4.TabIndex = 13;
            this.label4.Text = "間接工数の扱い：";
            // 
            // lblPriKind
            // 
            this.lblPriKind.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPriKind.Location = new System.Drawing.Point(236, 17);
            this.lblPriKind.Name = "lblPriKind";
            this.lblPriKind.Size = new System.Drawing.Size(82, 16);
            this.lblPriKind.TabIndex = 12;
            this.ttPrjBase.SetToolTip(this.lblPriKind, "基本料金・単価を定義したマスタの種類");
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(168, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 14);
            this.label3.TabIndex = 11;
            this.label3.Text = "価格種別：";
            // 
            // lblPriBasis
            // 
            this.lblPriBasis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPriBasis.Location = new System.Drawing.Point(72, 17);
            this.lblPriBasis.Name = "lblPriBasis";
            this.lblPriBasis.Size = new System.Drawing.Size(82, 16);
            this.lblPriBasis.TabIndex = 10;
            this.ttPrjBase.SetToolTip(this.lblPriBasis, "作業費を計算する元になる数値の種類");
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "請求根拠：";
            // 
            // llblCocomo
            // 
            this.llblCocomo.Location = new System.Drawing.Point(454, 40);
            this.llblCocomo.Name = "llblCocomo";
            this.llblCocomo.Size = new System.Drawing.Size(116, 14);
            this.llblCocomo.TabIndex = 0;
            this.llblCocomo.TabStop = true;
            this.llblCocomo.Text = "COCOMO工数試算...";
            this.ttPrjBase.SetToolTip(this.llblCocomo, "予測ステップ数計を元にCOCOMOに基いた工数予測を行う");
            this.llblCocomo.Visible = false;
            this.llblCocomo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCocomo_LinkClicked);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.lblOptPri);
            this.groupBox2.Controls.Add(this.ckOptPri);
            this.groupBox2.Controls.Add(this.lblOtherPri);
            this.groupBox2.Controls.Add(this.llblOtherPri);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.lblSelPri);
            this.groupBox2.Controls.Add(this.ckSelPri);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.btnCopyPri);
            this.groupBox2.Controls.Add(this.numPrice);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.lblTotalPri);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.numDiscount);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.lblBasePri);
            this.groupBox2.Controls.Add(this.ckBasePri);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lblWorkPri);
            this.groupBox2.Controls.Add(this.ckWorkPri);
            this.groupBox2.Location = new System.Drawing.Point(4, 131);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(284, 202);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "見積り値";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(227, 82);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 14);
            this.label16.TabIndex = 44;
            this.label16.Text = "円";
            // 
            // lblOptPri
            // 
            this.lblOptPri.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOptPri.Location = new System.Drawing.Point(125, 80);
            this.lblOptPri.Name = "lblOptPri";
            this.lblOptPri.Size = new System.Drawing.Size(100, 16);
            this.lblOptPri.TabIndex = 43;
            this.lblOptPri.Text = "0";
            this.lblOptPri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblOptPri, "作成物に設定した追加請求額の合計");
            // 
            // ckOptPri
            // 
            this.ckOptPri.Location = new System.Drawing.Point(10, 80);
            this.ckOptPri.Name = "ckOptPri";
            this.ckOptPri.Size = new System.Drawing.Size(112, 18);
            this.ckOptPri.TabIndex = 3;
            this.ckOptPri.Text = "追加請求額計：";
            this.ckOptPri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckOptPri.CheckedChanged += new System.EventHandler(this.ckOptPri_CheckedChanged);
            // 
            // lblOtherPri
            // 
            this.lblOtherPri.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOtherPri.Location = new System.Drawing.Point(125, 98);
            this.lblOtherPri.Name = "lblOtherPri";
            this.lblOtherPri.Size = new System.Drawing.Size(100, 16);
            this.lblOtherPri.TabIndex = 41;
            this.lblOtherPri.Text = "0";
            this.lblOtherPri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblOtherPri, "その他の追加請求額の合計");
            // 
            // llblOtherPri
            // 
            this.llblOtherPri.Location = new System.Drawing.Point(52, 100);
            this.llblOtherPri.Name = "llblOtherPri";
            this.llblOtherPri.Size = new System.Drawing.Size(68, 16);
            this.llblOtherPri.TabIndex = 4;
            this.llblOtherPri.TabStop = true;
            this.llblOtherPri.Text = "その他：";
            this.llblOtherPri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.llblOtherPri, "その他の追加請求する項目の登録・編集");
            this.llblOtherPri.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblOtherPri_LinkClicked);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(227, 62);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(24, 14);
            this.label20.TabIndex = 39;
            this.label20.Text = "円";
            // 
            // lblSelPri
            // 
            this.lblSelPri.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSelPri.Location = new System.Drawing.Point(125, 60);
            this.lblSelPri.Name = "lblSelPri";
            this.lblSelPri.Size = new System.Drawing.Size(100, 16);
            this.lblSelPri.TabIndex = 38;
            this.lblSelPri.Text = "0";
            this.lblSelPri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblSelPri, "購入品を顧客に販売する価格の合計（値引き済み）");
            // 
            // ckSelPri
            // 
            this.ckSelPri.Location = new System.Drawing.Point(10, 60);
            this.ckSelPri.Name = "ckSelPri";
            this.ckSelPri.Size = new System.Drawing.Size(112, 18);
            this.ckSelPri.TabIndex = 2;
            this.ckSelPri.Text = "購入品販売額：";
            this.ckSelPri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckSelPri.CheckedChanged += new System.EventHandler(this.ckSelPri_CheckedChanged);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label18.Location = new System.Drawing.Point(228, 175);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 20);
            this.label18.TabIndex = 36;
            this.label18.Text = "円";
            // 
            // btnCopyPri
            // 
            this.btnCopyPri.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyPri.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyPri.Image")));
            this.btnCopyPri.Location = new System.Drawing.Point(254, 161);
            this.btnCopyPri.Name = "btnCopyPri";
            this.btnCopyPri.Size = new System.Drawing.Size(24, 24);
            this.btnCopyPri.TabIndex = 7;
            this.ttPrjBase.SetToolTip(this.btnCopyPri, "見積りの合計額を受注額にコピー");
            this.btnCopyPri.Click += new System.EventHandler(this.btnCopyPri_Click);
            // 
            // numPrice
            // 
            this.numPrice.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.numPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numPrice.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numPrice.Location = new System.Drawing.Point(82, 173);
            this.numPrice.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.numPrice.Name = "numPrice";
            this.numPrice.Size = new System.Drawing.Size(144, 23);
            this.numPrice.TabIndex = 8;
            this.numPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ttPrjBase.SetToolTip(this.numPrice, "最終的に顧客に請求する金額");
            this.numPrice.ValueChanged += new System.EventHandler(this.numPrice_ValueChanged);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label17.Location = new System.Drawing.Point(7, 175);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 20);
            this.label17.TabIndex = 33;
            this.label17.Text = "受注額：";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label15.Location = new System.Drawing.Point(228, 149);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 20);
            this.label15.TabIndex = 32;
            this.label15.Text = "円";
            // 
            // lblTotalPri
            // 
            this.lblTotalPri.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalPri.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblTotalPri.Location = new System.Drawing.Point(82, 147);
            this.lblTotalPri.Name = "lblTotalPri";
            this.lblTotalPri.Size = new System.Drawing.Size(144, 22);
            this.lblTotalPri.TabIndex = 31;
            this.lblTotalPri.Text = "0";
            this.lblTotalPri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblTotalPri, "見積りの合計額");
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 119);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(18, 16);
            this.label14.TabIndex = 30;
            this.label14.Text = "＋";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Black;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Location = new System.Drawing.Point(8, 141);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(252, 2);
            this.label13.TabIndex = 29;
            this.label13.Text = "label13";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(227, 120);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 14);
            this.label11.TabIndex = 27;
            this.label11.Text = "円";
            // 
            // numDiscount
            // 
            this.numDiscount.ForeColor = System.Drawing.Color.Red;
            this.numDiscount.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numDiscount.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numDiscount.Location = new System.Drawing.Point(124, 116);
            this.numDiscount.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numDiscount.Name = "numDiscount";
            this.numDiscount.Size = new System.Drawing.Size(100, 19);
            this.numDiscount.TabIndex = 6;
            this.numDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDiscount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numDiscount_KeyUp);
            this.numDiscount.ValueChanged += new System.EventHandler(this.numDiscount_ValueChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(49, 119);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 16);
            this.label12.TabIndex = 5;
            this.label12.Text = "値引き：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.label12, "値引きを行う場合に設定します。");
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(227, 100);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 14);
            this.label10.TabIndex = 24;
            this.label10.Text = "円";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(227, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 14);
            this.label8.TabIndex = 21;
            this.label8.Text = "円";
            // 
            // lblBasePri
            // 
            this.lblBasePri.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBasePri.Location = new System.Drawing.Point(125, 20);
            this.lblBasePri.Name = "lblBasePri";
            this.lblBasePri.Size = new System.Drawing.Size(100, 16);
            this.lblBasePri.TabIndex = 20;
            this.lblBasePri.Text = "0";
            this.lblBasePri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblBasePri, "価格種別で定義された基本料金");
            // 
            // ckBasePri
            // 
            this.ckBasePri.Location = new System.Drawing.Point(10, 20);
            this.ckBasePri.Name = "ckBasePri";
            this.ckBasePri.Size = new System.Drawing.Size(112, 18);
            this.ckBasePri.TabIndex = 0;
            this.ckBasePri.Text = "基本料金：";
            this.ckBasePri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckBasePri.CheckedChanged += new System.EventHandler(this.ckBasePri_CheckedChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(227, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 14);
            this.label6.TabIndex = 12;
            this.label6.Text = "円";
            // 
            // lblWorkPri
            // 
            this.lblWorkPri.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWorkPri.Location = new System.Drawing.Point(125, 40);
            this.lblWorkPri.Name = "lblWorkPri";
            this.lblWorkPri.Size = new System.Drawing.Size(100, 16);
            this.lblWorkPri.TabIndex = 11;
            this.lblWorkPri.Text = "0";
            this.lblWorkPri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblWorkPri, "見積り結果と価格種別に設定された単価を元に算出された開発作業に対する請求額");
            // 
            // ckWorkPri
            // 
            this.ckWorkPri.Location = new System.Drawing.Point(10, 40);
            this.ckWorkPri.Name = "ckWorkPri";
            this.ckWorkPri.Size = new System.Drawing.Size(112, 18);
            this.ckWorkPri.TabIndex = 1;
            this.ckWorkPri.Text = "作業費計：";
            this.ckWorkPri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckWorkPri.CheckedChanged += new System.EventHandler(this.ckWorkPri_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.llblOtherCost);
            this.groupBox3.Controls.Add(this.lblOtherCost);
            this.groupBox3.Controls.Add(this.btnCopyCost);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.numCost);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.lblTotalCost);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.numIndirect);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.lblPurOwn);
            this.groupBox3.Controls.Add(this.ckPurOwn);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.lblPurCust);
            this.groupBox3.Controls.Add(this.ckPurCust);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.lblManCost);
            this.groupBox3.Controls.Add(this.ckManCost);
            this.groupBox3.Location = new System.Drawing.Point(294, 131);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(292, 202);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "予測費用";
            // 
            // llblOtherCost
            // 
            this.llblOtherCost.Location = new System.Drawing.Point(61, 100);
            this.llblOtherCost.Name = "llblOtherCost";
            this.llblOtherCost.Size = new System.Drawing.Size(68, 16);
            this.llblOtherCost.TabIndex = 5;
            this.llblOtherCost.TabStop = true;
            this.llblOtherCost.Text = "その他：";
            this.llblOtherCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.llblOtherCost, "その他の出費項目の登録・編集");
            this.llblOtherCost.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblOtherCost_LinkClicked);
            // 
            // lblOtherCost
            // 
            this.lblOtherCost.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOtherCost.Location = new System.Drawing.Point(133, 100);
            this.lblOtherCost.Name = "lblOtherCost";
            this.lblOtherCost.Size = new System.Drawing.Size(100, 16);
            this.lblOtherCost.TabIndex = 42;
            this.lblOtherCost.Text = "0";
            this.lblOtherCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblOtherCost, "その他の出費の合計");
            // 
            // btnCopyCost
            // 
            this.btnCopyCost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyCost.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyCost.Image")));
            this.btnCopyCost.Location = new System.Drawing.Point(262, 161);
            this.btnCopyCost.Name = "btnCopyCost";
            this.btnCopyCost.Size = new System.Drawing.Size(24, 24);
            this.btnCopyCost.TabIndex = 6;
            this.ttPrjBase.SetToolTip(this.btnCopyCost, "予測費用の合計を出費額にコピー");
            this.btnCopyCost.Click += new System.EventHandler(this.btnCopyCost_Click);
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label29.Location = new System.Drawing.Point(236, 175);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(24, 20);
            this.label29.TabIndex = 39;
            this.label29.Text = "円";
            // 
            // numCost
            // 
            this.numCost.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.numCost.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numCost.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numCost.Location = new System.Drawing.Point(90, 173);
            this.numCost.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.numCost.Name = "numCost";
            this.numCost.Size = new System.Drawing.Size(144, 23);
            this.numCost.TabIndex = 7;
            this.numCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ttPrjBase.SetToolTip(this.numCost, "最終的な出費額");
            this.numCost.ValueChanged += new System.EventHandler(this.numCost_ValueChanged);
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label30.Location = new System.Drawing.Point(14, 175);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(74, 20);
            this.label30.TabIndex = 37;
            this.label30.Text = "出費額：";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label27.Location = new System.Drawing.Point(236, 149);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(24, 20);
            this.label27.TabIndex = 34;
            this.label27.Text = "円";
            // 
            // lblTotalCost
            // 
            this.lblTotalCost.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalCost.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblTotalCost.Location = new System.Drawing.Point(90, 147);
            this.lblTotalCost.Name = "lblTotalCost";
            this.lblTotalCost.Size = new System.Drawing.Size(144, 22);
            this.lblTotalCost.TabIndex = 33;
            this.lblTotalCost.Text = "0";
            this.lblTotalCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblTotalCost, "費用の合計額");
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 118);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(18, 16);
            this.label26.TabIndex = 32;
            this.label26.Text = "＋";
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Black;
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Location = new System.Drawing.Point(8, 141);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(262, 2);
            this.label25.TabIndex = 31;
            this.label25.Text = "label25";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(235, 101);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(24, 14);
            this.label21.TabIndex = 30;
            this.label21.Text = "円";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(235, 80);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(24, 14);
            this.label22.TabIndex = 27;
            this.label22.Text = "円";
            // 
            // numIndirect
            // 
            this.numIndirect.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numIndirect.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numIndirect.Location = new System.Drawing.Point(133, 78);
            this.numIndirect.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numIndirect.Name = "numIndirect";
            this.numIndirect.Size = new System.Drawing.Size(100, 19);
            this.numIndirect.TabIndex = 4;
            this.numIndirect.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ttPrjBase.SetToolTip(this.numIndirect, "間接費（営業・宣伝等）の費用");
            this.numIndirect.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numIndirect_KeyUp);
            this.numIndirect.ValueChanged += new System.EventHandler(this.numIndirect_ValueChanged);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(59, 80);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(70, 16);
            this.label23.TabIndex = 3;
            this.label23.Text = "間接費：";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(235, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 14);
            this.label7.TabIndex = 24;
            this.label7.Text = "円";
            // 
            // lblPurOwn
            // 
            this.lblPurOwn.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPurOwn.Location = new System.Drawing.Point(133, 39);
            this.lblPurOwn.Name = "lblPurOwn";
            this.lblPurOwn.Size = new System.Drawing.Size(100, 16);
            this.lblPurOwn.TabIndex = 23;
            this.lblPurOwn.Text = "0";
            this.lblPurOwn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblPurOwn, "自社購入品の購入金額の合計");
            // 
            // ckPurOwn
            // 
            this.ckPurOwn.Location = new System.Drawing.Point(9, 39);
            this.ckPurOwn.Name = "ckPurOwn";
            this.ckPurOwn.Size = new System.Drawing.Size(122, 18);
            this.ckPurOwn.TabIndex = 1;
            this.ckPurOwn.Text = "購入費（自社）：";
            this.ckPurOwn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckPurOwn.CheckedChanged += new System.EventHandler(this.ckPurOwn_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(235, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 14);
            this.label2.TabIndex = 21;
            this.label2.Text = "円";
            // 
            // lblPurCust
            // 
            this.lblPurCust.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPurCust.Location = new System.Drawing.Point(133, 59);
            this.lblPurCust.Name = "lblPurCust";
            this.lblPurCust.Size = new System.Drawing.Size(100, 16);
            this.lblPurCust.TabIndex = 20;
            this.lblPurCust.Text = "0";
            this.lblPurCust.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblPurCust, "顧客購入品の購入金額合計");
            // 
            // ckPurCust
            // 
            this.ckPurCust.Location = new System.Drawing.Point(9, 60);
            this.ckPurCust.Name = "ckPurCust";
            this.ckPurCust.Size = new System.Drawing.Size(122, 18);
            this.ckPurCust.TabIndex = 2;
            this.ckPurCust.Text = "購入費（顧客）：";
            this.ckPurCust.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckPurCust.CheckedChanged += new System.EventHandler(this.ckPurCust_CheckedChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(235, 21);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(24, 14);
            this.label19.TabIndex = 15;
            this.label19.Text = "円";
            // 
            // lblManCost
            // 
            this.lblManCost.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblManCost.Location = new System.Drawing.Point(133, 19);
            this.lblManCost.Name = "lblManCost";
            this.lblManCost.Size = new System.Drawing.Size(100, 16);
            this.lblManCost.TabIndex = 14;
            this.lblManCost.Text = "0";
            this.lblManCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblManCost, "作業メンバを占有するための費用の合計");
            // 
            // ckManCost
            // 
            this.ckManCost.Location = new System.Drawing.Point(9, 19);
            this.ckManCost.Name = "ckManCost";
            this.ckManCost.Size = new System.Drawing.Size(122, 18);
            this.ckManCost.TabIndex = 0;
            this.ckManCost.Text = "人件費計：";
            this.ckManCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckManCost.CheckedChanged += new System.EventHandler(this.ckManCost_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.lblProfitRate);
            this.groupBox4.Controls.Add(this.label36);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.lblProfit);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Location = new System.Drawing.Point(4, 339);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(584, 46);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "利益";
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label34.Location = new System.Drawing.Point(436, 20);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(24, 20);
            this.label34.TabIndex = 39;
            this.label34.Text = "％";
            // 
            // lblProfitRate
            // 
            this.lblProfitRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblProfitRate.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblProfitRate.Location = new System.Drawing.Point(346, 18);
            this.lblProfitRate.Name = "lblProfitRate";
            this.lblProfitRate.Size = new System.Drawing.Size(88, 22);
            this.lblProfitRate.TabIndex = 38;
            this.lblProfitRate.Text = "0";
            this.lblProfitRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label36.Location = new System.Drawing.Point(270, 20);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(74, 20);
            this.label36.TabIndex = 37;
            this.label36.Text = "利益率：";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label32.Location = new System.Drawing.Point(230, 21);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(24, 20);
            this.label32.TabIndex = 36;
            this.label32.Text = "円";
            // 
            // lblProfit
            // 
            this.lblProfit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblProfit.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblProfit.Location = new System.Drawing.Point(84, 19);
            this.lblProfit.Name = "lblProfit";
            this.lblProfit.Size = new System.Drawing.Size(144, 22);
            this.lblProfit.TabIndex = 35;
            this.lblProfit.Text = "0";
            this.lblProfit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblProfit, "受注額 - 出費額");
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label31.Location = new System.Drawing.Point(8, 20);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(74, 20);
            this.label31.TabIndex = 34;
            this.label31.Text = "純利益：";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.txtOutline);
            this.groupBox5.Location = new System.Drawing.Point(4, 392);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(588, 96);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "プロジェクト概要";
            // 
            // txtOutline
            // 
            this.txtOutline.AcceptsReturn = true;
            this.txtOutline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.txtOutline.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOutline.Location = new System.Drawing.Point(6, 16);
            this.txtOutline.Multiline = true;
            this.txtOutline.Name = "txtOutline";
            this.txtOutline.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutline.Size = new System.Drawing.Size(578, 76);
            this.txtOutline.TabIndex = 0;
            this.txtOutline.Text = "";
            this.ttPrjBase.SetToolTip(this.txtOutline, "プロジェクトの目的や実現する内容");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(482, 494);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.ttPrjBase.SetToolTip(this.btnCancel, "変更内容を破棄して閉じます。");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnOK.Location = new System.Drawing.Point(482, 520);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(108, 30);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "保存して閉じる";
            this.ttPrjBase.SetToolTip(this.btnOK, "変更内容を保存して閉じます。");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.txtSpecial);
            this.groupBox6.Location = new System.Drawing.Point(4, 494);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(474, 56);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "特記事項";
            // 
            // txtSpecial
            // 
            this.txtSpecial.AcceptsReturn = true;
            this.txtSpecial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.txtSpecial.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSpecial.Location = new System.Drawing.Point(6, 18);
            this.txtSpecial.Multiline = true;
            this.txtSpecial.Name = "txtSpecial";
            this.txtSpecial.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSpecial.Size = new System.Drawing.Size(464, 34);
            this.txtSpecial.TabIndex = 0;
            this.txtSpecial.Text = "";
            this.ttPrjBase.SetToolTip(this.txtSpecial, "プロジェクト遂行にあたり留意すべき事項");
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label33);
            this.groupBox7.Controls.Add(this.lblTotalHour);
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.lblTotalLoc);
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Location = new System.Drawing.Point(4, 66);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(212, 60);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "予想開発規模";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(174, 40);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(32, 15);
            this.label33.TabIndex = 5;
            this.label33.Text = "時間";
            // 
            // lblTotalHour
            // 
            this.lblTotalHour.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalHour.Location = new System.Drawing.Point(82, 38);
            this.lblTotalHour.Name = "lblTotalHour";
            this.lblTotalHour.Size = new System.Drawing.Size(90, 16);
            this.lblTotalHour.TabIndex = 4;
            this.lblTotalHour.Text = "0";
            this.lblTotalHour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblTotalHour, "機能毎に設定した工数の合計");
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 40);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(74, 14);
            this.label28.TabIndex = 3;
            this.label28.Text = "工数計：";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(174, 18);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(32, 15);
            this.label24.TabIndex = 2;
            this.label24.Text = "Step";
            // 
            // lblTotalLoc
            // 
            this.lblTotalLoc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalLoc.Location = new System.Drawing.Point(82, 17);
            this.lblTotalLoc.Name = "lblTotalLoc";
            this.lblTotalLoc.Size = new System.Drawing.Size(90, 16);
            this.lblTotalLoc.TabIndex = 1;
            this.lblTotalLoc.Text = "0";
            this.lblTotalLoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblTotalLoc, "機能毎の予想ステップ数の合計");
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(7, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 14);
            this.label9.TabIndex = 0;
            this.label9.Text = "ｽﾃｯﾌﾟ数計：";
            // 
            // lblUFP
            // 
            this.lblUFP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUFP.Location = new System.Drawing.Point(60, 18);
            this.lblUFP.Name = "lblUFP";
            this.lblUFP.Size = new System.Drawing.Size(75, 16);
            this.lblUFP.TabIndex = 2;
            this.lblUFP.Text = "0";
            this.lblUFP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblUFP, "機能毎の未調整ファンクションポイントの合計");
            // 
            // lblFP
            // 
            this.lblFP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFP.Location = new System.Drawing.Point(147, 18);
            this.lblFP.Name = "lblFP";
            this.lblFP.Size = new System.Drawing.Size(75, 16);
            this.lblFP.TabIndex = 5;
            this.lblFP.Text = "0";
            this.lblFP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblFP, "機能毎の調整済ファンクションポイントの合計");
            // 
            // lblCalcHour
            // 
            this.lblCalcHour.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCalcHour.Location = new System.Drawing.Point(74, 38);
            this.lblCalcHour.Name = "lblCalcHour";
            this.lblCalcHour.Size = new System.Drawing.Size(90, 16);
            this.lblCalcHour.TabIndex = 8;
            this.lblCalcHour.Text = "0";
            this.lblCalcHour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPrjBase.SetToolTip(this.lblCalcHour, "COCOMOⅡによりｽﾃｯﾌﾟ数から試算した工数");
            // 
            // llblCocomo2
            // 
            this.llblCocomo2.Location = new System.Drawing.Point(200, 40);
            this.llblCocomo2.Name = "llblCocomo2";
            this.llblCocomo2.Size = new System.Drawing.Size(100, 16);
            this.llblCocomo2.TabIndex = 10;
            this.llblCocomo2.TabStop = true;
            this.llblCocomo2.Text = "要因係数編集...";
            this.ttPrjBase.SetToolTip(this.llblCocomo2, "試算工数計算に使用するCOCOMOII要因係数を設定します。");
            this.llblCocomo2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCocomo2_LinkClicked);
            // 
            // hlpPrjBase
            // 
            this.hlpPrjBase.HelpNamespace = "SeldeVel.chm";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.llblCocomo2);
            this.groupBox8.Controls.Add(this.label42);
            this.groupBox8.Controls.Add(this.lblCalcHour);
            this.groupBox8.Controls.Add(this.label44);
            this.groupBox8.Controls.Add(this.label39);
            this.groupBox8.Controls.Add(this.lblFP);
            this.groupBox8.Controls.Add(this.label41);
            this.groupBox8.Controls.Add(this.lblUFP);
            this.groupBox8.Controls.Add(this.label35);
            this.groupBox8.Location = new System.Drawing.Point(220, 66);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(366, 60);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "参考値";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(166, 40);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(30, 15);
            this.label42.TabIndex = 9;
            this.label42.Text = "時間";
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(6, 40);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(68, 14);
            this.label44.TabIndex = 7;
            this.label44.Text = "試算工数：";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(223, 20);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(137, 15);
            this.label39.TabIndex = 6;
            this.label39.Text = "ﾎﾟｲﾝﾄ (未調整/調整済)";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(136, 20);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(14, 14);
            this.label41.TabIndex = 4;
            this.label41.Text = "/";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(6, 20);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(54, 14);
            this.label35.TabIndex = 1;
            this.label35.Text = "ＦＰ計：";
            // 
            // frmPrjBase
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(594, 553);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.hlpPrjBase.SetHelpKeyword(this, "_RESOURCE/hlp_prjbase.htm");
            this.hlpPrjBase.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(598, 534);
            this.Name = "frmPrjBase";
            this.hlpPrjBase.SetShowHelp(this, true);
            this.Text = "プロジェクト基本情報編集";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPrjBase_Closing);
            this.Load += new System.EventHandler(this.frmPrjBase_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.numPrice.EndInit();
            this.numDiscount.EndInit();
            this.groupBox3.ResumeLayout(false);
            this.numCost.EndInit();
            this.numIndirect.EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		// 画面初期化
		private void frmPrjBase_Load(object sender, System.EventArgs e)
		{
			double PribaseVal = 0;
			double funcDiscount = 0;
			double TotalSprice = 0;
			double funcPri = 0;
			int priFlg;
			int totalHour = 0;
			double manCost = 0;
			double purOwnCost = 0;
			double purCustCost = 0;
			double otherPri = 0;
			double otherCost = 0;
			int costFlg;
			// These accumulators start at zero and the calc methods below fill them through ref
			// parameters.
			long totalLoc = 0;

			// 画面値設定
			cCom.calcFuncTotals(cCom.projID,	// 機能の合計
				ref funcPri, ref funcDiscount, ref totalHour, ref totalLoc);
			// The purchase totals split own-company and customer purchase costs, plus the total
			// sale price to the customer that lblSelPri shows.
			cCom.calcPurchase(cCom.projID,		// 購入品の合計
				ref purOwnCost, ref purCustCost, ref TotalSprice);
			cCom.calcOtherItem(cCom.projID,	// その他の合計
				ref otherPri, ref otherCost);

			lblPriBasis.Text = cCom.getDivName(18, cCom.pribasis);
			lblPriKind.Text = cCom.rdOneClmStr("MPRIBASE", "CPRINAME", "NPRIKIND = " + cCom.priKind);
			lblProcess.Text = cCom.rdOneClmStr("MPROCESS", "CPROCESS", 
				"NPROCID = " + cCom.projRow["NPROCID"]);
			ckIndCost.Checked = cCom.IndCost;
			ckIndEst.Checked = cCom.IndEst;

			// 予想開発規模
			lblTotalLoc.Text = totalLoc.ToString("#,##0");
			lblTotalHour.Text = totalHour.ToString("#,##0");
			// Unadjusted FP is shown as a whole number and adjusted FP with two decimals.
			lblUFP.Text = cCom.UFP.ToString("#0");
			lblFP.Text = cCom.FP.ToString("#0.00");

			// COCOMOを使用した時間を計算する
			double funcHour = cCom.calcCcmHour("0", totalLoc);
			lblCalcHour.Text = funcHour.ToString("#,##0");

			// 利益に関する
			priFlg = CommCls.ToInt(cCom.projRow["NPRIFLG"]);
			// NPRIFLG is a bit set: 1 base fee, 2 work fee, 4 purchase sales, 8 extra charges.
			// btnOK_Click writes the same bits, so both places must change together.
			ckBasePri.Checked	= CommCls.ItoB(priFlg & 1);
			// Setting these boxes raises CheckedChanged while the amount labels below still hold
			// their designer text "0", so any total computed here is provisional until
			// calcTotalPrice runs after all labels are filled.
			ckWorkPri.Checked	= CommCls.ItoB(priFlg & 2);
			ckSelPri.Checked	= CommCls.ItoB(priFlg & 4);
			ckOptPri.Checked	= CommCls.ItoB(priFlg & 8);

			// 基本料金の補正
			String bPriSQL = "NPRIKIND = " + cCom.priKind;
			// The master base fee for the price kind is compared with the value stored on the
			// project; if the project has none stored, the master value is used without asking.
			PribaseVal = CommCls.ToDouble(cCom.rdOneClm("MPRIBASE", "NBASE", bPriSQL));
			if (!CommCls.IsNull(cCom.projRow["NBASE"])) {
				double curBaseVal = CommCls.ToDouble(cCom.projRow["NBASE"]);
				if (PribaseVal != curBaseVal) {
					String sBuf;
					sBuf = "マスタの基本料金が現在の設定値と異なります。\r\n";
					sBuf += "現在値：" + curBaseVal.ToString("#,##0円") + "\r\n";
					sBuf += "マスタ値：" + PribaseVal.ToString("#,##0円") + "\r\n";
					sBuf += "「はい」を選ぶとマスタ値に変更します。";
					DialogResult retv = cCom.MsgBoxYN(sBuf, null);
					// Any answer other than Yes keeps the stored value, e.g. stored 50,000 and
					// master 60,000 with No shows 50,000, and btnOK_Click saves that label back to
					// NBASE.
					if (retv != DialogResult.Yes) {
						PribaseVal = curBaseVal;
					}
				}
			}
			lblBasePri.Text 	= PribaseVal.ToString("#,##0");
			lblWorkPri.Text 	= funcPri.ToString("#,##0");
			// 金額の出所
			String strTT;
			// Only the tooltip wording depends on the billing basis: 2 unadjusted FP, 3 adjusted
			// FP, anything else estimated hours.
			switch (cCom.pribasis) {
				case 2: strTT = "未調整ＦＰ"; break;
				case 3: strTT = "調整済ＦＰ"; break;
				default: strTT = "見積り工数"; break;
			}
			strTT = "機能毎の" + strTT + "から算出した請求額の計（" +
				funcDiscount.ToString("#,##0") + "円の値引き済み）";
			ttPrjBase.SetToolTip(lblWorkPri, strTT);
			lblSelPri.Text		= TotalSprice.ToString("#,##0");
			lblOptPri.Text		= cCom.calcOutputTotalPri(cCom.projID).ToString("#,##0");
			lblOtherPri.Text	= otherPri.ToString("#,##0");
			// A change of value here raises numDiscount_ValueChanged, which already recomputes the
			// total; all price labels are set by this point.
			numDiscount.Value	= CommCls.ToDecimal(cCom.projRow["NDISCOUNT"]);
			// The total is computed here too, because no CheckedChanged or ValueChanged fires when
			// no box was checked and the stored discount is 0.
			calcTotalPrice(true);
			numPrice.Value 		= CommCls.ToDecimal(cCom.projRow["NPRICE"]);

			// 出費に関する
			costFlg = CommCls.ToInt(cCom.projRow["NCOSTFLG"]);
			// Cost flag bits are 1 staff cost, 2 own purchases, 4 customer purchases; btnOK_Click
			// writes the same bits.
			ckManCost.Checked	= CommCls.ItoB(costFlg & 1);
			ckPurOwn.Checked	= CommCls.ItoB(costFlg & 2);
			ckPurCust.Checked	= CommCls.ItoB(costFlg & 4);
			// calcCost must run before p_totalCost is read, because it fills that field.
			cCom.calcCost();		// 人件費は稼働検索があるので簡略化クラス使用
			manCost = cCom.p_totalCost;
			lblManCost.Text 		= manCost.ToString("#,##0");
			lblPurOwn.Text 		= purOwnCost.ToString("#,##0");
			lblPurCust.Text 		= purCustCost.ToString("#,##0");
			// numIndirect's ValueChanged can fire before lblOtherCost is filled, so calcTotalCost
			// is called again once every cost label is set.
			numIndirect.Value	= CommCls.ToDecimal(cCom.projRow["NINDCOST"]);
			lblOtherCost.Text 	= otherCost.ToString("#,##0");
			calcTotalCost(true);
			numCost.Value 		= CommCls.ToDecimal(cCom.projRow["NCOST"]);
			// Called explicitly because neither numPrice nor numCost raises ValueChanged when the
			// stored value equals the current one, such as 0.
			calcProfit();

			// そのほか
			txtOutline.Text 		= cCom.projRow["COUTLINE"].ToString();
			txtSpecial.Text 		= cCom.projRow["CSPECIAL"].ToString();

			// 終了
			cCom.addFrmTitle(this, false);	// 案件名・プロジェクト名を入れたタイトルに
		}

		// 金額の集計
		private double calcTotalPrice(bool bPrint)
		{
			// 金額集計
			double TotalPri = 0;

			// Each checked item adds its label amount; other charges are always added and the
			// discount always subtracted. Example: base 100,000 and work 500,000 checked, sales
			// and extras unchecked, other 20,000, discount 30,000 gives 590,000.
			if (ckBasePri.Checked) 	// 基本料金
				TotalPri += CommCls.ToDouble(lblBasePri.Text);
			if (ckWorkPri.Checked) 	// 作業費
				TotalPri += CommCls.ToDouble(lblWorkPri.Text);
			if (ckSelPri.Checked)	// 購入品販売
				TotalPri += CommCls.ToDouble(lblSelPri.Text);
			if (ckOptPri.Checked)	// 追加請求
				TotalPri += CommCls.ToDouble(lblOptPri.Text);
			TotalPri += CommCls.ToDouble(lblOtherPri.Text);		// その他
			// The result can go below zero when the discount exceeds the charges.
			TotalPri -= CommCls.ToDouble(numDiscount.Value);	// 値引額

			// 結果表示
			if (bPrint) {
				lblTotalPri.Text = TotalPri.ToString("#,##0");
			}

			return(TotalPri);
		}

		// 出費の集計
		private double calcTotalCost(bool bPrint)
		{
			// 金額集計
			double totalCost = 0;

			// Checked items add their amounts, while indirect and other costs are always counted.
			// Example: staff 400,000 checked, own purchases 100,000 unchecked, indirect 50,000,
			// other 10,000 gives 460,000.
			if (ckManCost.Checked) 						// 人件費
				totalCost += CommCls.ToDouble(lblManCost.Text);
			if (ckPurOwn.Checked) 						// 購入費（自社）
				totalCost += CommCls.ToDouble(lblPurOwn.Text);
			if (ckPurCust.Checked)						// 購入（顧客）
				totalCost += CommCls.ToDouble(lblPurCust.Text);
			totalCost += CommCls.ToDouble(numIndirect.Value);	// 間接費
			totalCost += CommCls.ToDouble(lblOtherCost.Text);	// その他

			// 結果表示
			if (bPrint) {
				lblTotalCost.Text = totalCost.ToString("#,##0");
			}

			return(totalCost);
		}
		// 利益の計算
		private void calcProfit(bool bPrint, ref double profit, ref double profitRate)
		{
			double basis;
			String rateTT = "";
			// 利益計算
			double dPrice = CommCls.ToDouble(numPrice.Value);
			double dCost  = CommCls.ToDouble(numCost.Value);
			// Profit is always the order amount minus the spend amount, whatever totals the labels
			// show.
			profit = dPrice - dCost;
			// The rate divides profit by a basis chosen by ProfitRateType. Example: price
			// 1,000,000, cost 800,000, profit 200,000 gives 20% for type 1, 25% for the default,
			// and 40% for type 2 with work fee 500,000.
			switch (cCom.ProfitRateType) {
				case 1: // 受注額
					basis = dPrice;
					rateTT = "純利益 × 100 ÷ 受注額";
					break;
				case 2: // 作業費
					basis = CommCls.ToDouble(lblWorkPri.Text);
					rateTT = "純利益 × 100 ÷ 作業費";
					break;
				default: // 出費額
					basis = dCost;
					rateTT = "純利益 × 100 ÷ 出費額";
					break;
			}
			// A zero or negative basis gives rate 0 and a tooltip saying it cannot be computed, so
			// the division never runs on zero.
			if (basis > 0) {
				profitRate = profit * 100 / basis;
			}
			else {
				profitRate = 0;
				rateTT = "計算できません。";
			}

			// 結果表示
			if (bPrint) {
				lblProfit.Text = profit.ToString("#,##0");
				// The "#0" format shows the rate rounded to a whole percent.
				lblProfitRate.Text = profitRate.ToString("#0");
				ttPrjBase.SetToolTip(lblProfitRate, rateTT);
			}

			return ;
		}
		/// <summary>
		/// Convenience form for event handlers that only need the labels updated and ignore the
		/// returned figures.
		/// </summary>
		private void calcProfit()
		{
			double profit = 0;
			double profitRate = 0;
			calcProfit(true, ref profit, ref profitRate);
		}

		// 受注額のコピー
		private void btnCopyPri_Click(object sender, System.EventArgs e)
		{
			// A negative total (discount above the charges) is copied as the minimum, 0.
			numPrice.Value = Math.Max(numPrice.Minimum, CommCls.ToDecimal(lblTotalPri.Text));
		}

		// 出費額のコピー
		private void btnCopyCost_Click(object sender, System.EventArgs e)
		{
			// Copies the displayed cost total, parsed back from its formatted text, into the spend
			// amount, which in turn recomputes profit.
			numCost.Value = CommCls.ToDecimal(lblTotalCost.Text);
		}

		// 値引額の再計算
		private void numOtherPri_ValueChanged(object sender, System.EventArgs e)
		{
			calcTotalPrice(true);
		}
		private void numOtherPri_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			calcTotalPrice(true);
		}
		private void numDiscount_ValueChanged(object sender, System.EventArgs e)
		{
			calcTotalPrice(true);
		}
		/// <summary>
		/// KeyUp recomputes while the user types, so the total follows the edit box before the
		/// value is committed.
		/// </summary>
		private void numDiscount_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			calcTotalPrice(true);
		}
		private void numIndirect_ValueChanged(object sender, System.EventArgs e)
		{
			calcTotalCost(true);
		}
		/// <summary>
		/// Same pairing as the discount box: ValueChanged for spins and commits, KeyUp for typing.
		/// </summary>
		private void numIndirect_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			calcTotalCost(true);
		}

		private void ckBasePri_CheckedChanged(object sender, System.EventArgs e)
		{
			calcTotalPrice(true);
		}
		private void ckWorkPri_CheckedChanged(object sender, System.EventArgs e)
		{
			calcTotalPrice(true);
		}
		private void ckSelPri_CheckedChanged(object sender, System.EventArgs e)
		{
			calcTotalPrice(true);
		}
		private void ckOptPri_CheckedChanged(object sender, System.EventArgs e)
		{
			calcTotalPrice(true);
		}
		private void ckManCost_CheckedChanged(object sender, System.EventArgs e)
		{
			calcTotalCost(true);
		}
		private void ckPurOwn_CheckedChanged(object sender, System.EventArgs e)
		{
			calcTotalCost(true);
		}
		private void ckPurCust_CheckedChanged(object sender, System.EventArgs e)
		{
			calcTotalCost(true);
		}
		/// <summary>
		/// The order amount and spend amount feed only the profit, not the price or cost totals.
		/// </summary>
		private void numPrice_ValueChanged(object sender, System.EventArgs e)
		{
			calcProfit();
		}
		private void numCost_ValueChanged(object sender, System.EventArgs e)
		{
			calcProfit();
		}

		// プロジェクト基本情報の保存
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			int PrjFlg = 0;

			// 請求項目のフラグを集める
			if (ckBasePri.Checked)	PrjFlg += 1;
			if (ckWorkPri.Checked) 	PrjFlg += 2;
			if (ckSelPri.Checked) 	PrjFlg += 4;
			if (ckOptPri.Checked) 	PrjFlg += 8;
			// Bit values must match those decoded in frmPrjBase_Load: 1 base, 2 work, 4 purchase
			// sales, 8 extra charges.
			cCom.projRow["NPRIFLG"] = PrjFlg;
			// The base fee saved is the label value, so the master-or-stored choice made at load
			// is kept and compared again next time.
			cCom.projRow["NBASE"] 	= CommCls.ToDouble(lblBasePri.Text);
			cCom.projRow["NDISCOUNT"]	= CommCls.ToDouble(numDiscount.Value);
			cCom.projRow["NPRICE"] 		= CommCls.ToDouble(numPrice.Value);

			// The counter is reused for the cost flags, so it is reset before collecting those
			// bits.
			PrjFlg = 0;
			if (ckManCost.Checked) PrjFlg += 1;
			if (ckPurOwn.Checked) PrjFlg += 2;
			if (ckPurCust.Checked) PrjFlg += 4;
			cCom.projRow["NCOSTFLG"] 	= PrjFlg;
			cCom.projRow["NINDCOST"]	= CommCls.ToDouble(numIndirect.Value);
			cCom.projRow["NCOST"] 		= CommCls.ToDouble(numCost.Value);

			cCom.projRow["COUTLINE"] 	= txtOutline.Text;
			cCom.projRow["CSPECIAL"] 	= txtSpecial.Text;

			// Values are written only into projRow here; the OK result tells the caller that the
			// row was changed.
			DialogResult = DialogResult.OK;
			this.Close();
		}
		// キャンセルボタン
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		// その他追加請求の編集
		private void llblOtherPri_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The same totalPri property is read for extra charges and for other costs.
			using (frmOther fC = new frmOther(cCom, (int)mOtherItem.Price)) {
				fC.ShowDialog();
				// The label is refreshed from totalPri however the dialog was closed, then the
				// price total is recomputed.
				lblOtherPri.Text = fC.totalPri.ToString("#,##0");
				// その他項目の再計算
				calcTotalPrice(true);
			}
		}

		// その他費用の編集
		private void llblOtherCost_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The same dialog type is opened in cost mode, and the result goes to the cost side
			// instead.
			using (frmOther fC = new frmOther(cCom, (int)mOtherItem.Cost)) {
				fC.ShowDialog();
				lblOtherCost.Text = fC.totalPri.ToString("#,##0");
				// その他項目の再計算
				calcTotalCost(true);
			}
		}

		// COCOMOの実行
		private void llblCocomo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The HTML sheet is written next to the current path, replacing any earlier cocomo.htm
			// there.
			String fullPath = cCom.getCurPath() + @"\" + "cocomo.htm";

			// 添付用COCOMO計算表ファイルの生成
			long Loc = CommCls.ToLong(lblTotalLoc.Text);
			bool rc = cCom.mkCocomoHtml(fullPath, Loc,
					cCom.projFullName, "【全機能計】");
			// Each failure, file creation or browser start, shows a system error and stops.
			if (!rc) {
				String ErrMsg = "COCOMO試算結果ファイルの作成に失敗しました。";
				cCom.MsgBoxSysErr(ErrMsg, null);
				return;
			}

			// IE起動
			if (!cCom.startIE("file://" + fullPath)) {
				String ErrMsg = "ＩＥの起動に失敗しました。";
				cCom.MsgBoxSysErr(ErrMsg, null);
				return;
			}
		}

		// 終了
		private void frmPrjBase_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The confirmation result decides whether closing is stopped; this runs for the OK and
			// Cancel buttons as well as the window's close box.
			e.Cancel = cCom.CanceConfirm(this);
		}

		private void llblCocomo2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The current step count is passed for the reference calculation.
			using (frmCocomo fC = new frmCocomo(cCom, true,
				CommCls.ToLong(lblTotalLoc.Text))) {	// 参考計算
				if (fC.ShowDialog() == DialogResult.OK) {	// 更新されていたら画面をやり直し
					// After an OK the factor table is saved first, then the estimated hours are
					// recomputed with the same "0" argument used at load.
					cCom.DaUpdate(cCom.daCocomo, "TCOCOMO");
					// COCOMOを使用した時間を計算する
					double funcHour = cCom.calcCcmHour("0", CommCls.ToLong(lblTotalLoc.Text));
					lblCalcHour.Text = funcHour.ToString("#,##0");
				}
			}
		}
	}
}
