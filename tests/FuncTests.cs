/*
 * xUnit tests that drive the main window's function commands (create, edit, delete, LOC proposal,
 * FP editing, data-FP modes, COCOMO) through the same buttons and dialogs a user works, then check
 * the database, the shared CommCls dataset and the labels. Private controls and handlers are
 * reached by reflection through F, Click and Call. A click that opens a modal dialog does not
 * return until the dialog closes, so Modal and MsgBox must be armed before the click; their Forms
 * timers tick inside that modal loop and operate the dialog. Every test starts from a window on
 * project P0001 with no FT functions, and Clean runs again on disposal.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SeldeVel.Tests
{
	// 機能の新規・編集・削除、UFPからのLOC、FP編集、反映、データFP、COCOMO: 主画面のボタンから開いたダイアログを操作する
	public class FuncTests : IDisposable
	{
		/// <summary>
		/// Shared with every form the tests open; after each dialog the tests read the selection
		/// (funcID, funcName) and the dsEst tables back from it.
		/// </summary>
		readonly CommCls c = new CommCls();
		readonly frmMain m;

		// 名前が FT で始まる機能はこのテストのもの
		public FuncTests()
		{
			Assert.True(new frmLogin(c).Login("admin", "admin", TestDb.Server, "", false));
			// Runs before the window is built, so rows left by an earlier failed run cannot leak
			// into the tree or the counts.
			Clean();
			// Both modes are switched off and svFuncSum is called before frmMain exists, so the
			// figures the tests expect are those of the selected function alone.
			c.funcSum = c.ccmSumLoc = false;
			c.svFuncSum();
			m = new frmMain(c);
			m.Show();
			// Lets the newly shown window handle its pending messages before the project is
			// selected.
			Application.DoEvents();
			m.selProjFunc("P0001", null);
		}

		public void Dispose()
		{
			m.Close();
			m.Dispose();
			Clean();
		}

		void Clean()
		{
			// Charge and COCOMO rows are found through a join on their FT function, so they must
			// go before the functions themselves; child functions (NPFUNCID set) are deleted
			// before the remaining FT rows, and NDATAFP goes back to 0 because
			// DataFpModesDistributeDataFunctions changes it.
			c.RunScalar("DELETE FROM SEXCL; UPDATE TPROJECT SET NDATAFP = 0 WHERE CPROJID = 'P0001';"
				+ " DELETE C FROM TCHARGE C JOIN TFUNCTION F ON F.CPROJID = C.CPROJID AND F.NFUNCID = C.NFUNCID WHERE F.CSFUNC LIKE 'FT%';"
				+ " DELETE C FROM TCOCOMO C JOIN TFUNCTION F ON F.CPROJID = C.CPROJID AND F.NFUNCID = C.NFUNCID WHERE F.CSFUNC LIKE 'FT%';"
				+ " DELETE FROM TFUNCTION WHERE CSFUNC LIKE 'FT%' AND NPFUNCID IS NOT NULL; DELETE FROM TFUNCTION WHERE CSFUNC LIKE 'FT%'");
		}

		static T F<T>(object o, string name)
		{
			// GetField with NonPublic | Instance only sees fields declared on the runtime type
			// itself; a wrong name gives null and then a NullReferenceException here.
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static void Call(object o, string name)
		{
			// Private handlers are invoked with null sender and null event args, so only handlers
			// that ignore both can be driven this way.
			o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] {null, null});
		}

		static void Click(object o, string name)
		{
			F<Button>(o, name).PerformClick();
		}

		// 次に開くモーダル画面 T が表示されたら act で操作する
		static void Modal<T>(Action<T> act) where T : Form
		{
			// Forms timers tick on the UI thread, including inside ShowDialog's loop; the timer is
			// stopped and disposed before act runs, so a Modal armed inside act for a nested
			// dialog is not confused with this one, and LastOrDefault picks the newest visible T.
			var t = new Timer { Interval = 50 };
			t.Tick += (s, e) => {
				var f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
				if (f != null) {
					t.Stop();
					t.Dispose();
					act(f);
				}
			};
			t.Start();
		}

		// 次のメッセージボックスを ret で閉じる; 戻り値はその本文を返す
		static Func<string> MsgBox(DialogResult ret)
		{
			string text = null;
			var t = new Timer { Interval = 50 };
			t.Tick += (s, e) => {
				// Message boxes are found by the runtime type name MessageBoxForm; the text comes
				// from its private msgbox_text field, and setting DialogResult ends the box's
				// modal loop.
				var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == "MessageBoxForm");
				if (f != null) {
					t.Stop();
					t.Dispose();
					text = F<string>(f, "msgbox_text");
					f.DialogResult = ret;
				}
			};
			t.Start();
			// The returned function reads text when called, so it gives null if no message box
			// appeared before the assertion.
			return () => text;
		}

		object Db(string sql)
		{
			return c.RunScalar(sql);
		}

		string DbStr(string col, string fid)
		{
			// A NULL column comes back as "", which NewTopLevelAndChild relies on for NPFUNCID of
			// a top-level function.
			return CommCls.ToStr(Db("SELECT " + col + " FROM TFUNCTION WHERE CPROJID = 'P0001' AND NFUNCID = " + fid));
		}

		// 選択中の機能の子(プロジェクト選択時は最上位)として新規作成し、作った機能を選択中にする
		string NewFunc(string name, int lang)
		{
			Modal<frmFuncBase>(f => {
				F<TextBox>(f, "txtFName").Text = name;
				// The stored language follows the list index: index 0 gives "C", 1 gives "C++",
				// and index 3 stores NLNG 4 shown as "COBOL".
				F<ComboBox>(f, "cmbLang").SelectedIndex = lang;
				Click(f, "btnOK");
			});
			Click(m, "btnNew");
			Assert.Equal(name, c.funcName);
			return c.funcID;
		}

		TreeNode Node(string fid)
		{
			// Searches only two levels, the project node's children and their children, comparing
			// Tag with the function id; a deeper function or a deleted one gives null.
			return F<TreeView>(m, "tvProj").Nodes[0].Nodes.Cast<TreeNode>()
				.SelectMany(n => new[] {n}.Concat(n.Nodes.Cast<TreeNode>())).FirstOrDefault(n => (string)n.Tag == fid);
		}

		DataRow Row(string fid)
		{
			// Throws IndexOutOfRangeException when dsEst has no such row, so the function must
			// already be loaded.
			return c.dsEst.Tables["TFUNCTION"].Select("CPROJID = 'P0001' AND NFUNCID = " + fid)[0];
		}

		[Fact]
		public void NewTopLevelAndChild()
		{
			string p = NewFunc("FT親", 0);
			// NewFunc leaves the new function selected, so this second call creates a child of p.
			string ch = NewFunc("FT子", 1);
			Assert.Equal("", DbStr("NPFUNCID", p));
			Assert.Equal(p, DbStr("NPFUNCID", ch));
			Assert.Equal("FT子", Node(p).Nodes[0].Text);
			Assert.Equal("C", Row(p)["CLANG"]);
			Assert.Equal("C++", Row(ch)["CLANG"]);
			Assert.Equal("新規", Row(ch)["CNUP"]);
			Assert.Equal(ch, c.funcID);
		}

		[Fact]
		public void NewFunctionHoursUseItsCocomoDrivers()
		{
			Modal<frmFuncBase>(f => {
				F<TextBox>(f, "txtFName").Text = "FTCOCOMO";
				F<NumericUpDown>(f, "numLoc").Value = 1200;
				Click(f, "btnOK");
			});
			Click(m, "btnNew");
			string hours = F<Label>(m, "lblCcm").Text;
			F<MenuItem>(m, "mnFileReload").PerformClick();
			// The hours shown right after creation must equal those recomputed after a reload from
			// the database.
			Assert.Equal(F<Label>(m, "lblCcm").Text, hours);
		}

		[Fact]
		public void EmptyNameRefused()
		{
			object n = Db("SELECT COUNT(*) FROM TFUNCTION");
			Func<string> msg = null;
			bool stays = false;
			Modal<frmFuncBase>(f => {
				// Armed inside the dialog's handler, so its timer only starts once frmFuncBase is
				// up; OK with an empty name must show the message and keep the dialog visible,
				// after which Cancel closes it.
				msg = MsgBox(DialogResult.OK);
				Click(f, "btnOK");
				stays = f.Visible;
				Click(f, "btnCancel");
			});
			Click(m, "btnNew");
			Assert.Equal("機能名称が入力されていません。", msg());
			Assert.True(stays);
			Assert.Equal(n, Db("SELECT COUNT(*) FROM TFUNCTION"));
		}

		[Fact]
		public void EditChangesNameLanguageLoc()
		{
			string id = NewFunc("FT編集前", 0);
			Modal<frmFuncBase>(f => {
				F<TextBox>(f, "txtFName").Text = "FT編集後";
				F<ComboBox>(f, "cmbLang").SelectedIndex = 3;
				F<NumericUpDown>(f, "numLoc").Value = 1234;
				Click(f, "btnOK");
			});
			Click(m, "btnUpdate");
			Assert.Equal("FT編集後", DbStr("CSFUNC", id));
			Assert.Equal("4", DbStr("NLNG", id));
			Assert.Equal("1234", DbStr("NLOC", id));
			Assert.Equal("COBOL", Row(id)["CLANG"]);
			Assert.Equal("FT編集後", Node(id).Text);
		}

		[Fact]
		public void StepProposesUfpTimesCoefficient()
		{
			string id = NewFunc("FTステップ", 2);
			// Two FP rows (kind 3 complexity 2, kind 4 complexity 3) are written straight to TFP
			// so the step dialog has a UFP to multiply by the coefficient of language index 2.
			Db("INSERT INTO TFP VALUES ('P0001', " + id + ", 1, '0', 'EI', 3, 2), ('P0001', " + id + ", 2, '0', 'EO', 4, 3)");
			string proposed = null;
			Modal<frmFuncBase>(f => {
				// Armed before the link handler runs, because that handler blocks while frmStep is
				// shown.
				Modal<frmStep>(s => {
					proposed = F<Label>(s, "lblLoc").Text;
					Click(s, "btnOK");
				});
				Call(f, "llblStep_LinkClicked");
				Click(f, "btnOK");
			});
			Click(m, "btnUpdate");
			Assert.Equal("583", proposed);
			Assert.Equal("583", DbStr("NLOC", id));
		}

		[Fact]
		public void FpRowsAndFactorsChangeFigures()
		{
			NewFunc("FTFP", 2);
			Modal<frmFP>(f => {
				Action<string, int, int, bool> add = (title, kind, cpx, held) => {
					Click(f, "btnAdd");
					F<TextBox>(f, "txtTitle").Text = title;
					F<ComboBox>(f, "cmbKind").SelectedValue = kind;
					F<ComboBox>(f, "cmbComplex").SelectedValue = cpx;
					F<CheckBox>(f, "ckValid").Checked = held;
				};
				// The held row adds nothing, so lblUFP 11 comes from the other two rows: 4 for the
				// kind 3 complexity 2 row (the UFP the later tests see for a single such row) plus
				// 7.
				add("入力", 3, 2, false);
				add("出力", 4, 3, false);
				add("保留ファイル", 1, 1, true);
				F<DataGrid>(f, "dgAdj").CurrentRowIndex = 0;
				F<NumericUpDown>(f, "numAdj").Value = 5;
				F<DataGrid>(f, "dgAdj").CurrentRowIndex = 1;
				F<NumericUpDown>(f, "numAdj").Value = 0;
				Assert.Equal("11", F<Label>(f, "lblUFP").Text);
				Click(f, "btnOK");
			});
			Click(m, "btnFP");
			Assert.Equal("11", F<Label>(m, "lblUFP").Text);
			// The other twelve factors stay at 3, so FP = 11 × (5 + 0 + 36 + 65) / 100 = 11.66.
			Assert.Equal((11 * (5 + 0 + 12 * 3 + 65) / 100.0).ToString("#,##0.00"), F<Label>(m, "lblFP").Text);
			Assert.Equal(3L, Convert.ToInt64(Db("SELECT COUNT(*) FROM TFP WHERE CPROJID = 'P0001' AND NFUNCID = " + c.funcID)));
			Assert.Equal(5, Convert.ToInt32(Db("SELECT NFPADJ FROM TFPADJ WHERE CPROJID = 'P0001' AND NKIND = 1 AND NFUNCID = " + c.funcID)));
		}

		[Fact]
		public void FactorsCopiedFromAnotherFunction()
		{
			string a = NewFunc("FT複写元", 2);
			// Re-selecting the project makes b a second top-level function instead of a child of
			// a.
			m.selProjFunc("P0001", null);
			string b = NewFunc("FT複写先", 2);
			Db("INSERT INTO TFPADJ VALUES ('P0001', " + a + ", 1, 0), ('P0001', " + a + ", 2, 5)");
			Modal<frmFP>(f => {
				F<ComboBox>(f, "cmbRef").SelectedValue = int.Parse(a);
				Click(f, "btnRef");
				// Copied factors 0 and 5 plus twelve factors at 3 give (0 + 5 + 36 + 65) / 100 =
				// 1.06.
				Assert.Equal("1.06", F<Label>(f, "lblAdj").Text);
				Click(f, "btnOK");
			});
			Click(m, "btnFP");
			Assert.Equal(0, Convert.ToInt32(Db("SELECT NFPADJ FROM TFPADJ WHERE CPROJID = 'P0001' AND NKIND = 1 AND NFUNCID = " + b)));
			Assert.Equal(5, Convert.ToInt32(Db("SELECT NFPADJ FROM TFPADJ WHERE CPROJID = 'P0001' AND NKIND = 2 AND NFUNCID = " + b)));
		}

		[Fact]
		public void SetStoresTrialLoc()
		{
			string id = NewFunc("FT反映", 2);
			Db("INSERT INTO TFP VALUES ('P0001', " + id + ", 1, '0', 'EI', 3, 2)");
			m.selProjFunc("P0001", id);
			// A single kind 3 complexity 2 row with language index 2 shows a trial LOC of 212;
			// answering Yes to the confirmation stores it in NLOC.
			Assert.Equal("212", F<Label>(m, "lblLOC").Text);
			Func<string> msg = MsgBox(DialogResult.Yes);
			Click(m, "btnSet");
			Assert.Contains("212", msg());
			Assert.Equal("212", DbStr("NLOC", id));
		}

		[Fact]
		public void DataFpModesDistributeDataFunctions()
		{
			string p = NewFunc("FTデータ親", 2);
			string ch = NewFunc("FTデータ子", 2);
			Db("INSERT INTO TFP VALUES ('P0001', " + p + ", 1, '0', 'ILF', 1, 1), ('P0001', " + ch + ", 1, '0', 'EI', 3, 2)");
			m.selProjFunc("P0001", ch);
			var cmb = F<ComboBox>(m, "cmbDataFP");
			Assert.Equal(4.0, c.UFP);
			cmb.SelectedIndex = 2;
			// Mode 2 adds half of the parent's ILF row (7) to the child's own 4, giving 7.5, and
			// stores 2 in TPROJECT.NDATAFP; mode 1 must match calcUFP with its last argument true.
			Assert.Equal(4 + 7 / 2.0, c.UFP);
			Assert.Equal("2", CommCls.ToStr(Db("SELECT NDATAFP FROM TPROJECT WHERE CPROJID = 'P0001'")));
			cmb.SelectedIndex = 1;
			Assert.Equal(c.calcUFP("P0001", ch, 1, true), c.UFP);
			Assert.NotEqual(4.0, c.UFP);
			cmb.SelectedIndex = 0;
			Assert.Equal(4.0, c.UFP);
			Assert.Equal("0", CommCls.ToStr(Db("SELECT NDATAFP FROM TPROJECT WHERE CPROJID = 'P0001'")));
		}

		[Fact]
		public void DeleteRemovesFunctionChargesAndCocomo()
		{
			string id = NewFunc("FT削除", 2);
			Db("INSERT IGNORE INTO TMEMBER VALUES ('P0001', 'admin', 1, 1, 0, 3000, 100, 0);"
				+ " INSERT INTO TCHARGE (CPROJID, NFUNCID, NPHASE, CUSERID, NSORT, NHOUR) VALUES ('P0001', " + id + ", 1, 'admin', 1, 10);"
				+ " INSERT INTO TCOCOMO VALUES ('P0001', " + id + ", 1, 1, 3, 3.72);"
				+ " INSERT INTO TFP VALUES ('P0001', " + id + ", 1, '0', 'EI', 3, 2)");
			// ReLoadTable is called by reflection with the main window's daCharge so the charge
			// inserted above is in the loaded TCHARGE table when the delete runs.
			typeof(CommCls).GetMethod("ReLoadTable").Invoke(c, new[] {F<object>(m, "daCharge"), "TCHARGE"});
			m.selProjFunc("P0001", id);
			// Deleting first shows frmFuncBase, which OK confirms.
			Modal<frmFuncBase>(f => Click(f, "btnOK"));
			Click(m, "btnDelete");
			string w = " WHERE CPROJID = 'P0001' AND NFUNCID = " + id;
			foreach (string t in new[] {"TFUNCTION", "TCHARGE", "TCOCOMO", "TFP"})
				Assert.Equal(0L, Convert.ToInt64(Db("SELECT COUNT(*) FROM " + t + w)));
			Assert.Null(c.funcID);
			Assert.Null(Node(id));
			Assert.Equal("【未選択】", F<Label>(m, "lblFuncName").Text);
		}

		[Fact]
		public void CocomoSavedForFunction()
		{
			string id = NewFunc("FTCOCOMO", 2);
			string rank = null;
			Modal<frmCocomo>(f => {
				// Rank index 0 is stored as NDRANK 1 and index 4 as NDRANK 5, so the stored rank
				// is the list index plus one; the dataset row keeps the rank's text.
				var cmb = F<ComboBox>(f, "cmbDriver");
				cmb.SelectedIndex = 0;
				rank = cmb.Text;
				Click(f, "btnUpdate");
				//コスト要因の3行目 CPLX を選んで「非常に高い」に
				TestGrid.ClickRow(F<DataGrid>(f, "dgCost"), 2);
				cmb.SelectedIndex = 4;
				Click(f, "btnUpdate");
				Click(f, "btnOK");
			});
			Call(m, "btnCocomo_Click");
			string w = " FROM TCOCOMO WHERE CPROJID = 'P0001' AND NFUNCID = " + id;
			// One TCOCOMO row is expected per MCOCOMO driver whose CDEF is '1'.
			Assert.Equal(Convert.ToInt64(Db("SELECT COUNT(*) FROM MCOCOMO WHERE CDEF = '1'")), Convert.ToInt64(Db("SELECT COUNT(*)" + w)));
			Assert.Equal(1, Convert.ToInt32(Db("SELECT NDRANK" + w + " AND NDKIND = 1 AND NDRIVER = 1")));
			Assert.Equal(5, Convert.ToInt32(Db("SELECT NDRANK" + w + " AND NDKIND = 2 AND NDRIVER = 3")));
			Assert.Equal("非常に低い", rank);
			Assert.Equal(rank, c.dsEst.Tables["TCOCOMO"].Select("CPROJID = 'P0001' AND NFUNCID = " + id + " AND NDKIND = 1 AND NDRIVER = 1")[0]["CDRANK"]);
		}
	}
}
