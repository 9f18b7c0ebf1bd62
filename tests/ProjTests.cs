/*
 * Drives the project windows of the main screen end to end. Each test logs in as admin against the
 * test database, opens the main window on project P0001 and clicks a button that shows a modal
 * dialog. A timer that polls the open forms fills in and confirms that dialog. Private controls
 * and handlers are reached by reflection, and a second timer answers message boxes and records
 * their first lines. Results are checked on screen and again after closing and reopening, which
 * reloads from the database; the constructor resets the database before every test.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SeldeVel.Tests
{
	public class ProjTests
	{
		const BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;

		public ProjTests()
		{
			TestDb.Reset();
		}
		//ログインしてメイン画面で P0001 を選ぶ
		static frmMain Open(out CommCls c)
		{
			c = new CommCls();
			// The login result is asserted so that a failed login stops the test here rather than
			// somewhere inside the main window.
			Assert.True(new frmLogin(c).Login("admin", "admin", TestDb.Server, "", false));
			var f = new frmMain(c);
			f.Show();
			// DoEvents processes the messages queued by Show before P0001 is selected.
			Application.DoEvents();
			f.selProjFunc("P0001", null);
			return f;
		}
		//画面を閉じてもう一度開く(読み直し)
		static frmMain Reopen(frmMain f, out CommCls c)
		{
			// The old window is closed and disposed, and Open builds a new CommCls, so the
			// reopened window loads afresh; callers must go on with the returned form and the new
			// c.
			f.Close();
			f.Dispose();
			return Open(out c);
		}
		static T Fld<T>(object o, string name)
		{
			// Reads a private instance field by name; a wrong name makes GetField return null and
			// the cast call throws, failing the test.
			return (T)o.GetType().GetField(name, bf).GetValue(o);
		}
		static void Click(object o, string name)
		{
			Fld<Button>(o, name).PerformClick();
		}
		static void Link(object o, string name)
		{
			// Calls the private link handler directly with a null sender and null event args, so
			// this works only while that handler uses neither.
			o.GetType().GetMethod(name + "_LinkClicked", bf).Invoke(o, new object[] { null, null });
		}
		static object Sql(CommCls c, string sql)
		{
			return c.RunScalar(sql);
		}
		//型名 name の画面が出たら act を実行する
		static void OnModal(string name, Action<Form> act)
		{
			// The 100 ms timer ticks inside the modal loop of the dialog opened by the next click,
			// so OnModal must be called before that click. It stops at its first match, so each
			// call handles exactly one dialog. Calls made inside act register for dialogs opened
			// from that dialog.
			var t = new Timer { Interval = 100 };
			t.Tick += (s, e) => {
				foreach(Form m in Application.OpenForms) {
					if(m.Modal && m.GetType().Name == name) {
						t.Stop();
						act(m);
						return;
					}
				}
			};
			t.Start();
		}
		//止めるまで、出たメッセージボックスの文を msgs に控えて ret で閉じる
		static Timer OnMsgs(System.Collections.Generic.List<string> msgs, DialogResult ret)
		{
			// Unlike OnModal, this timer keeps running and answers every message box until the
			// caller stops it, so several boxes in one test are recorded in order.
			var t = new Timer { Interval = 100 };
			t.Tick += (s, e) => {
				foreach(Form m in Application.OpenForms) {
					if(m.GetType().Name == "MessageBoxForm" && m.Visible) {
						// Only the first line of the private message text is kept; setting
						// DialogResult closes the box with ret.
						msgs.Add(((string)m.GetType().GetField("msgbox_text", bf).GetValue(m)).Split('\n')[0]);
						m.DialogResult = ret;
						return;
					}
				}
			};
			t.Start();
			return t;
		}

		[Fact]
		public void BaseSavesPricingAndOtherItems()
		{
			CommCls c;
			string size = null, other = null, total = null;
			decimal negCopy = -1;
			var f = Open(out c);
			// The pricing kind, total LOC and UFP labels are read before any change; their
			// expected values come from the test database.
			OnModal("frmPrjBase", p => {
				size = Fld<Label>(p, "lblPriKind").Text + " " + Fld<Label>(p, "lblTotalLoc").Text + " " + Fld<Label>(p, "lblUFP").Text;
				// Each frmOther handler is registered just before its link is clicked: the first
				// adds a 30,000 other-price item, the second a 20,000 other-cost item.
				OnModal("frmOther", o => {
					Fld<TextBox>(o, "txtTitle").Text = "交通費";
					Fld<NumericUpDown>(o, "numPrice").Value = 30000;
					Click(o, "btnInsert");
					Click(o, "btnOK");
				});
				Link(p, "llblOtherPri");
				OnModal("frmOther", o => {
					Fld<TextBox>(o, "txtTitle").Text = "検証機材";
					Fld<NumericUpDown>(o, "numPrice").Value = 20000;
					Click(o, "btnInsert");
					Click(o, "btnOK");
				});
				Link(p, "llblOtherCost");
				other = Fld<Label>(p, "lblOtherPri").Text + " " + Fld<Label>(p, "lblOtherCost").Text;
				//値引きが請求を上回る合計(負)は 0 でコピーされる
				Fld<NumericUpDown>(p, "numDiscount").Value = 1000000;
				// The price copied with a 1,000,000 discount is kept to check that a negative
				// total becomes 0; the discount is then set to 10,000 for the values that are
				// saved.
				Click(p, "btnCopyPri");
				negCopy = Fld<NumericUpDown>(p, "numPrice").Value;
				Fld<NumericUpDown>(p, "numDiscount").Value = 10000;
				total = Fld<Label>(p, "lblTotalPri").Text + " " + Fld<Label>(p, "lblTotalCost").Text;
				// Both totals are copied into the base fields before OK; after reopening, NCOST
				// and NDISCOUNT are checked on the reloaded project row.
				Click(p, "btnCopyPri");
				Click(p, "btnCopyCost");
				Click(p, "btnOK");
			});
			// This click returns only after frmPrjBase closes, so every captured string is set
			// when the asserts run.
			Click(f, "btnProjBase");
			Assert.Equal("標準 1,500 28", size);
			Assert.Equal("30,000 20,000", other);
			Assert.Equal("120,000 20,000", total);
			Assert.Equal(0, negCopy);
			Assert.Equal("120,000", Fld<Label>(f, "lblPrice").Text);
			f = Reopen(f, out c);
			Assert.Equal("120,000", Fld<Label>(f, "lblPrice").Text);
			Assert.Equal(20000, CommCls.ToInt(c.projRow["NCOST"]));
			Assert.Equal(10000, CommCls.ToInt(c.projRow["NDISCOUNT"]));
			f.Close();
		}

		[Fact]
		public void MembersGiveLabourCost()
		{
			CommCls c;
			string cost = null;
			var f = Open(out c);
			OnModal("frmMember", m => {
				// The second insert leaves numIndirect at the 10 set for the first one, which is
				// why both members have 10 indirect hours.
				Fld<ComboBox>(m, "cmbGrp").SelectedValue = "G02";
				Fld<NumericUpDown>(m, "numOccu").Value = 100;
				Fld<NumericUpDown>(m, "numIndirect").Value = 10;
				Click(m, "btnInsert");
				Fld<ComboBox>(m, "cmbGrp").SelectedValue = "G03";
				Fld<NumericUpDown>(m, "numOccu").Value = 50;
				Click(m, "btnInsert");
				cost = Fld<Label>(m, "lblCost").Text;
				Click(m, "btnOK");
			});
			Click(f, "btnMember");
			//佐藤 5000円×(100-10)時間 + 鈴木 4000円×(50-10)時間 (間接時間は原価に含めないプロジェクト)
			Assert.Equal("610,000", cost);
			f = Reopen(f, out c);
			// After reloading, calcCost must give the same 450,000 + 160,000 = 610,000 that the
			// window showed.
			Assert.Equal(610000, c.calcCost());
			f.Close();
		}

		[Fact]
		public void OutputsGiveOutputCharges()
		{
			CommCls c;
			string pri = null, total = null;
			var f = Open(out c);
			// Marks master output 1 of P0001 as made and held directly in the database; the reopen
			// that follows makes the window load that state.
			Sql(c, "UPDATE TOUTPUT SET CMAKE = '1', CHAVE = '1' WHERE CPROJID = 'P0001' AND CMFLG = '1' AND NOUTPUT = 1");
			f = Reopen(f, out c);
			OnModal("frmOutput", o => {
				// The expected 100,000 total is the 50,000 shown when the window opens plus the
				// 50,000 inserted.
				pri = Fld<NumericUpDown>(o, "numPri").Value.ToString("#,##0");
				Fld<CheckBox>(o, "ckDema").Checked = true;
				Click(o, "btnUpdate");
				Fld<TextBox>(o, "txtOutput").Text = "操作説明書";
				Fld<NumericUpDown>(o, "numPri").Value = 50000;
				Click(o, "btnInsert");
				total = Fld<Label>(o, "lblTotal").Text;
				Click(o, "btnOK");
			});
			Click(f, "btnOutput");
			Assert.Equal("50,000", pri);
			Assert.Equal("100,000", total);
			f = Reopen(f, out c);
			Assert.Equal(100000, c.calcOutputTotalPri("P0001"));
			f.Close();
		}

		[Fact]
		public void PurchasesOwnAndCustomerIntoLibrary()
		{
			CommCls c;
			var msgs = new System.Collections.Generic.List<string>();
			var f = Open(out c);
			// Every message box in this test is answered Yes, including the one that adds the
			// second item to the library.
			var t = OnMsgs(msgs, DialogResult.Yes);
			OnModal("frmPurchase", p => {
				Fld<ComboBox>(p, "cmbPurchase").Text = "ノートPC";
				Fld<CheckBox>(p, "ckBuy").Checked = true;
				Fld<NumericUpDown>(p, "numNum").Value = 2;
				Fld<NumericUpDown>(p, "numPurOne").Value = 150000;
				Click(p, "btnInsert");
				Fld<ComboBox>(p, "cmbPurchase").Text = "サーバ";
				Fld<CheckBox>(p, "ckBuy").Checked = false;
				Fld<NumericUpDown>(p, "numNum").Value = 1;
				Fld<NumericUpDown>(p, "numPurOne").Value = 300000;
				Fld<NumericUpDown>(p, "numSelOne").Value = 360000;
				// ckMaster on the second item raises the only expected message; after the Yes
				// answer, MPURCHASE holds that item alone.
				Fld<CheckBox>(p, "ckMaster").Checked = true;
				Click(p, "btnInsert");
				Click(p, "btnOK");
			});
			Click(f, "btnPurchase");
			t.Stop();
			Assert.Equal(new[] { "ライブラリに品目を新規登録します。" }, msgs);
			f = Reopen(f, out c);
			double own = 0, cust = 0, sel = 0;
			// own, cust and sel are filled through ref. The expected totals are 2 × 150,000 =
			// 300,000 for the first item, 1 × 300,000 for the second, and the second item's
			// 360,000 sale price.
			c.calcPurchase("P0001", ref own, ref cust, ref sel);
			Assert.Equal(new double[] { 300000, 300000, 360000 }, new double[] { own, cust, sel });
			Assert.Equal("サーバ", Sql(c, "SELECT CPURCHASE FROM MPURCHASE"));
			// The first item was inserted with ckBuy checked, and its stored row must have NBUY =
			// 0.
			Assert.Equal(1, CommCls.ToInt(Sql(c, "SELECT COUNT(*) FROM TPURCHASE WHERE CPURCHASE = 'ノートPC' AND NBUY = 0")));
			f.Close();
		}

		[Fact]
		public void PurchaseRefusesEmptyNameAndUpdateOnEmptyList()
		{
			CommCls c;
			var msgs = new System.Collections.Generic.List<string>();
			var f = Open(out c);
			var t = OnMsgs(msgs, DialogResult.OK);
			OnModal("frmPurchase", p => {
				// An insert with an empty name gives the first message, and an update with a name
				// but no selected row gives the second; Cancel then closes the dialog.
				Click(p, "btnInsert");
				Fld<ComboBox>(p, "cmbPurchase").Text = "ノートPC";
				Click(p, "btnUpdate");
				Click(p, "btnCancel");
			});
			Click(f, "btnPurchase");
			t.Stop();
			Assert.Equal(new[] { "品目が入力されていません。", "品目が選択されていません。" }, msgs);
			f.Close();
		}

		[Fact]
		public void LibraryItemWithoutSalePrice()
		{
			CommCls c;
			int n = -1;
			var f = Open(out c);
			// A library item whose NSELONE is NULL; inserting it by name with ckMaster must still
			// add exactly one row to the list.
			Sql(c, "INSERT INTO MPURCHASE (NKIND, CPURCHASE, NPURONE, NSELONE) VALUES (1, 'ライセンス', 10000, NULL)");
			f = Reopen(f, out c);
			OnModal("frmPurchase", p => {
				Fld<ComboBox>(p, "cmbPurchase").Text = "ライセンス";
				Fld<CheckBox>(p, "ckMaster").Checked = true;
				Click(p, "btnInsert");
				n = Fld<System.Data.DataView>(p, "dvPurchase").Count;
				Click(p, "btnOK");
			});
			Click(f, "btnPurchase");
			Assert.Equal(1, n);
			f.Close();
		}

		//一覧の行 upd を選んで set の変更を更新し、行 del を選んで削除する
		static void PickUpdateDelete(Form d, string grid, int upd, Action set, int del)
		{
			// set runs after the row click so that it edits the selected row; del counts rows in
			// the list as it stands after the update.
			TestGrid.ClickRow(Fld<DataGrid>(d, grid), upd);
			set();
			Click(d, "btnUpdate");
			TestGrid.ClickRow(Fld<DataGrid>(d, grid), del);
			Click(d, "btnDelete");
		}

		[Fact]
		public void ClickedRowIsUpdatedOrDeleted()
		{
			CommCls c;
			var f = Open(out c);
			// Seeds two members by column order. Row 1 gets NOCCU 60 and row 0 is deleted, so one
			// member with 60 must remain.
			Sql(c, "INSERT INTO TMEMBER VALUES ('P0001', 'sato', 2, 2, 0, 5000, 100, 10), ('P0001', 'suzuki', 3, 3, 0, 4000, 50, 10)");
			f = Reopen(f, out c);
			OnModal("frmMember", m => {
				PickUpdateDelete(m, "dgMemb", 1, () => Fld<NumericUpDown>(m, "numOccu").Value = 60, 0);
				Click(m, "btnOK");
			});
			Click(f, "btnMember");
			//その他請求は空の一覧に2行追加してから
			OnModal("frmPrjBase", p => {
				OnModal("frmOther", o => {
					foreach(string t in new[] { "交通費", "宿泊費" }) {
						Fld<TextBox>(o, "txtTitle").Text = t;
						Click(o, "btnInsert");
					}
					// Row 1, the second added item, is priced at 25,000, and row 0 is deleted.
					PickUpdateDelete(o, "dgOther", 1, () => Fld<NumericUpDown>(o, "numPrice").Value = 25000, 0);
					Click(o, "btnOK");
				});
				Link(p, "llblOtherPri");
				Click(p, "btnOK");
			});
			Click(f, "btnProjBase");
			//作成物はマスタの5行の後に追加した2行(最後の行を削除してから選び直す)
			OnModal("frmOutput", o => {
				foreach(string t in new[] { "議事録", "操作説明書" }) {
					Fld<TextBox>(o, "txtOutput").Text = t;
					Click(o, "btnInsert");
				}
				// Rows 0 to 4 are the master outputs, so the added ones are rows 5 and 6. Row 5 is
				// repriced to 60,000 and row 6 is deleted; the check looks only at added rows
				// (CMFLG '0').
				PickUpdateDelete(o, "dgOutput", 5, () => Fld<NumericUpDown>(o, "numPri").Value = 60000, 6);
				// Row 5, now the last row, is clicked again so a remaining row is selected before
				// OK.
				TestGrid.ClickRow(Fld<DataGrid>(o, "dgOutput"), 5);
				Click(o, "btnOK");
			});
			Click(f, "btnOutput");
			// These asserts query the database directly, so they check what each dialog's OK
			// stored, not what the windows display.
			Assert.Equal("suzuki 60", Sql(c, "SELECT GROUP_CONCAT(CUSERID, ' ', NOCCU) FROM TMEMBER WHERE CPROJID = 'P0001'"));
			Assert.Equal("宿泊費 25000", Sql(c, "SELECT GROUP_CONCAT(CTITLE, ' ', ROUND(NPRICE)) FROM TOTHERITEM WHERE CPROJID = 'P0001'"));
			Assert.Equal("議事録 60000", Sql(c, "SELECT GROUP_CONCAT(COUTPUT, ' ', ROUND(NPRI)) FROM TOUTPUT WHERE CPROJID = 'P0001' AND CMFLG = '0'"));
			f.Close();
		}

		[Fact]
		public void PurchaseDeletesThePickedRow()
		{
			CommCls c;
			var f = Open(out c);
			//空の一覧に3行追加し、最後の行をそのまま削除
			OnModal("frmPurchase", p => {
				foreach(string t in new[] { "サーバ", "ケーブル", "マウス" }) {
					Fld<ComboBox>(p, "cmbPurchase").Text = t;
					// Only the first item leaves ckBuy unchecked; each unit cost is the name's
					// length times 1,000.
					Fld<CheckBox>(p, "ckBuy").Checked = t != "サーバ";
					Fld<NumericUpDown>(p, "numPurOne").Value = t.Length * 1000;
					Click(p, "btnInsert");
				}
				// btnDelete without a row click must remove the last inserted row, as the next
				// assert expects.
				Click(p, "btnDelete");
				Click(p, "btnOK");
			});
			Click(f, "btnPurchase");
			Assert.Equal("ケーブル,サーバ", Sql(c, "SELECT GROUP_CONCAT(CPURCHASE ORDER BY CPURCHASE) FROM TPURCHASE WHERE CPROJID = 'P0001'"));
			//開き直して2行目(ケーブル)を選んで削除
			OnModal("frmPurchase", p => {
				TestGrid.ClickRow(Fld<DataGrid>(p, "dgPurchase"), 1);
				Click(p, "btnDelete");
				// Row 0 is clicked after the delete so the remaining row is selected before OK.
				TestGrid.ClickRow(Fld<DataGrid>(p, "dgPurchase"), 0);
				Click(p, "btnOK");
			});
			Click(f, "btnPurchase");
			Assert.Equal("サーバ", Sql(c, "SELECT GROUP_CONCAT(CPURCHASE) FROM TPURCHASE WHERE CPROJID = 'P0001'"));
			f.Close();
		}
	}
}
