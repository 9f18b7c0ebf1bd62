/*
 * xUnit tests of frmMain itself: loading the tree and status bar, selecting functions, sum mode,
 * held functions, reload, recording totals, saving position on close, the version and debug
 * dialogs, re-login and the SEXCL lock. Open resets project P0001's rows above 90 to a fixed
 * parent 91 with a child 92, one FP row each and 10 charged hours on 92, logs in and shows the
 * window; Dispose removes those rows and zeroes the totals mnFileRec writes. Dialogs opened by a
 * click are handled by OnModal, which must be armed before the click because the click blocks
 * inside the dialog's modal loop.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SeldeVel.Tests
{
	public class MainTests : IDisposable
	{
		static readonly string sv = TestDb.Server;

		//P0001 に機能91(親)と92(子)、FP、担当を用意してログインし、メイン画面を開く
		CommCls cc;
		/// <summary>
		/// Keeps the CommCls in cc so Dispose can clean up with the last login; a test that calls
		/// Open twice leaves only the second in cc.
		/// </summary>
		frmMain Open(out CommCls c)
		{
			c = cc = new CommCls();
			Assert.True(new frmLogin(c).Login("admin", "admin", sv, "", false));
			// SEXCL is emptied first so the window opens without a lock held by an earlier run.
			Sql(c, "DELETE FROM SEXCL; DELETE FROM TCHARGE WHERE CPROJID = 'P0001' AND NFUNCID > 90; DELETE FROM TFUNCTION WHERE CPROJID = 'P0001' AND NFUNCID > 90;"
				+ " INSERT INTO TFUNCTION (CPROJID, NFUNCID, NSORT, CPPROJID, NPFUNCID, CVALID, NNUP, NIMP, NDIF, NRSK, NTRM, NLNG, CSFUNC, CLFUNC, NLOUFP, NLOC)"
				+ " VALUES ('P0001', 91, 91, NULL, NULL, '0', 1, 2, 2, 2, 2, 1, '試験管理', '受注の全体', 50, 3000), ('P0001', 92, 92, 'P0001', 91, '0', 1, 2, 2, 2, 2, 1, '試験登録', '受注を登録する', 50, 1500);"
				+ " INSERT INTO TFP (CPROJID, NFUNCID, NADD, CVALID, CTITLE, NKIND, NCOMPLEX) VALUES ('P0001', 91, 1, '0', '受注', 3, 1), ('P0001', 92, 1, '0', '入力', 3, 2);"
				+ " INSERT IGNORE INTO TMEMBER VALUES ('P0001', 'admin', 1, 1, 0, 3000, 100, 0);"
				+ " INSERT INTO TCHARGE (CPROJID, NFUNCID, NPHASE, CUSERID, NSORT, NHOUR) VALUES ('P0001', 92, 1, 'admin', 1, 10)");
			c.funcSum = c.ccmSumLoc = false;
			c.svFuncSum();
			var f = new frmMain(c);
			f.Show();
			Application.DoEvents();
			return f;
		}
		public void Dispose()
		{
			Sql(cc, "DELETE FROM TCHARGE WHERE CPROJID = 'P0001' AND NFUNCID > 90; DELETE FROM TFUNCTION WHERE CPROJID = 'P0001' AND NFUNCID > 90;"
				+ " DELETE FROM TMEMBER WHERE CPROJID = 'P0001' AND CUSERID = 'admin'; DELETE FROM SEXCL;"
				+ " UPDATE TFUNCTION SET NHTOTAL = 0, NTOTAL = 0, NPRICE = 0, NLOCSUM = 0 WHERE CPROJID = 'P0001'");
		}
		static object Sql(CommCls c, string sql)
		{
			return c.RunScalar(sql);
		}
		static T Fld<T>(frmMain f, string name)
		{
			return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
		}
		static string Txt(frmMain f, string name)
		{
			return Fld<Control>(f, name).Text;
		}
		//モーダル画面が出たら act を実行する
		static void OnModal(Action<Form> act)
		{
			// Acts on the first modal form found and stops the timer before act, so act runs once;
			// the 200 ms interval is only how often it looks.
			var t = new Timer { Interval = 200 };
			t.Tick += (s, e) => {
				foreach(Form m in Application.OpenForms) {
					if(m.Modal) {
						t.Stop();
						act(m);
						return;
					}
				}
			};
			t.Start();
		}

		static TreeNode Node(frmMain f, string text)
		{
			// Matches top-level function nodes by text and throws if none matches.
			return Fld<TreeView>(f, "tvProj").Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == text);
		}

		[Fact]
		public void LoadFillsTreeAndStatusBar()
		{
			CommCls c;
			using(var f = Open(out c)) {
				TreeNode pn = Fld<TreeView>(f, "tvProj").Nodes[0];
				Assert.Equal("P0001 サンプルプロジェクト", pn.Text);
				Assert.Equal("試験登録", Node(f, "試験管理").Nodes[0].Text);
				Assert.Equal(sv, Fld<StatusBarPanel>(f, "spServer").Text);
				Assert.Equal(c.username, Fld<StatusBarPanel>(f, "spUser").Text);
				f.Close();
			}
		}

		[Fact]
		public void SelectingFillsProjectAndFigures()
		{
			CommCls c;
			using(var f = Open(out c)) {
				// Setting SelectedNode raises the tree's selection events, which fill the project
				// and function fields of c.
				Fld<TreeView>(f, "tvProj").SelectedNode = Node(f, "試験管理").Nodes[0];
				Assert.Equal("P0001", c.projID);
				Assert.Equal("92", c.funcID);
				Assert.Equal("91", c.parentfuncID);
				Assert.Equal("試験登録", c.funcName);
				Assert.Equal("G02", Txt(f, "lblMainGrpID"));
				Assert.Equal(Fld<DataView>(f, "dvFunc").Count, CommCls.ToInt(Sql(c, "SELECT COUNT(*) FROM TFUNCTION WHERE CPROJID = 'P0001'")));
				// Shown in thousands of lines with one decimal, summing only valid functions
				// (CVALID '0').
				double kstep = CommCls.ToDouble(Sql(c, "SELECT SUM(NLOC) FROM TFUNCTION WHERE CPROJID = 'P0001' AND CVALID = '0'")) / 1000;
				Assert.Equal(kstep.ToString("#,##0.0"), Txt(f, "lblTotalLOC"));
				Assert.Equal("4", Txt(f, "lblUFP"));
				Assert.Equal("200", Txt(f, "lblLOC"));
				Assert.Equal("10", Txt(f, "lblManHour"));
				Assert.Equal("100,000", Txt(f, "lblDemand"));
				f.Close();
			}
		}

		[Fact]
		public void SumModeAddsTheFunctionsBelow()
		{
			CommCls c;
			using(var f = Open(out c)) {
				f.selProjFunc("P0001", "91");
				// 91 alone has one FP row (kind 3 complexity 1) giving UFP 3 and no hours, since
				// the charge is on 92; sum mode adds 92, giving 3 + 4 = 7 and 0 + 10 = 10.
				Assert.Equal("3", Txt(f, "lblUFP"));
				Assert.Equal("0", Txt(f, "lblManHour"));
				var sp = Fld<StatusBarPanel>(f, "spFuncSum");
				// The panel-click handler is invoked directly with a left click on spFuncSum.
				typeof(frmMain).GetMethod("sbMain_PanelClick", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(f, new object[] { null, new StatusBarPanelClickEventArgs(sp, MouseButtons.Left, 1, 0, 0) });
				Assert.True(c.funcSum);
				Assert.Equal("機能集計", sp.Text);
				Assert.Equal("7", Txt(f, "lblUFP"));
				Assert.Equal("10", Txt(f, "lblManHour"));
				f.Close();
			}
		}

		[Fact]
		public void HeldFunctionCountsOnlyWhenSelected()
		{
			CommCls c;
			using(var f = Open(out c)) {
				Sql(c, "UPDATE TFUNCTION SET CVALID = '1' WHERE CPROJID = 'P0001' AND NFUNCID = 92");
				c.funcSum = true;
				Fld<MenuItem>(f, "mnFileReload").PerformClick();
				// With 92 held, sum mode on 91 leaves out 92's UFP 4 and 10 hours, while selecting
				// 92 itself still shows them.
				f.selProjFunc("P0001", "91");
				Assert.Equal("3", Txt(f, "lblUFP"));
				Assert.Equal("0", Txt(f, "lblManHour"));
				f.selProjFunc("P0001", "92");
				Assert.Equal("4", Txt(f, "lblUFP"));
				Assert.Equal("10", Txt(f, "lblManHour"));
				Fld<MenuItem>(f, "mnFileRec").PerformClick();
				// Recording with 92 held gives 91 an NLOCSUM of only its own 3000 LOC.
				Assert.Equal(3000, CommCls.ToInt(Sql(c, "SELECT NLOCSUM FROM TFUNCTION WHERE CPROJID = 'P0001' AND NFUNCID = 91")));
				f.Close();
			}
		}

		[Fact]
		public void ReloadReadsChangesAndKeepsSelection()
		{
			CommCls c;
			using(var f = Open(out c)) {
				f.selProjFunc("P0001", "92");
				Sql(c, "UPDATE TFUNCTION SET CSFUNC = '試験入力' WHERE CPROJID = 'P0001' AND NFUNCID = 92");
				Fld<MenuItem>(f, "mnFileReload").PerformClick();
				Assert.Equal("試験入力", Node(f, "試験管理").Nodes[0].Text);
				Assert.Equal("92", c.funcID);
				Assert.Equal("試験管理 - 試験入力", Txt(f, "lblFuncName"));
				f.Close();
			}
		}

		[Fact]
		public void RecordStoresFunctionTotals()
		{
			CommCls c;
			using(var f = Open(out c)) {
				f.selProjFunc("P0001", null);
				Fld<MenuItem>(f, "mnFileRec").PerformClick();
				Assert.Equal(10, CommCls.ToInt(Sql(c, "SELECT NHTOTAL FROM TFUNCTION WHERE CPROJID = 'P0001' AND NFUNCID = 92")));
				Assert.Equal(100000.0, CommCls.ToDouble(Sql(c, "SELECT NPRICE FROM TFUNCTION WHERE CPROJID = 'P0001' AND NFUNCID = 92")));
				// 91's NLOCSUM is its own 3000 plus child 92's 1500.
				Assert.Equal(4500, CommCls.ToInt(Sql(c, "SELECT NLOCSUM FROM TFUNCTION WHERE CPROJID = 'P0001' AND NFUNCID = 91")));
				// With NPRIBASIS 2 the recorded total is UFP 4 times the project's FP price; the
				// finally block sets it back to 1 even when the assertion fails.
				Sql(c, "UPDATE TPROJECT SET NPRIBASIS = 2 WHERE CPROJID = 'P0001'");
				try {
					Fld<MenuItem>(f, "mnFileReload").PerformClick();
					Fld<MenuItem>(f, "mnFileRec").PerformClick();
					double fppri = CommCls.ToDouble(Sql(c, "SELECT B.NFPPRI FROM MPRIBASE B JOIN TPROJECT P ON P.NPRIKIND = B.NPRIKIND WHERE P.CPROJID = 'P0001'"));
					Assert.Equal(4 * fppri, CommCls.ToDouble(Sql(c, "SELECT NTOTAL FROM TFUNCTION WHERE CPROJID = 'P0001' AND NFUNCID = 92")));
				}
				finally {
					Sql(c, "UPDATE TPROJECT SET NPRIBASIS = 1 WHERE CPROJID = 'P0001'");
				}
				f.Close();
			}
		}

		[Fact]
		public void ClosingSavesPositionAndSelection()
		{
			CommCls c;
			using(var f = Open(out c)) {
				f.selProjFunc("P0001", "92");
				f.Location = new Point(40, 30);
				f.Close();
				// Closing the window leaves SEXCL empty.
				Assert.Equal(0, CommCls.ToInt(Sql(c, "SELECT COUNT(*) FROM SEXCL")));
			}
			using(var f = Open(out c)) {
				Assert.Equal("92", c.funcID);
				// The second Open must restore the function selected and the location set before
				// the first window closed.
				Assert.Equal(new Point(40, 30), f.DesktopLocation);
				f.Close();
			}
		}

		[Fact]
		public void VersionShowsProgramDatabaseAndHolder()
		{
			CommCls c;
			string msg = null;
			using(var f = Open(out c)) {
				OnModal(m => {
					// The version message box is read through its private msgbox_text field, as in
					// the other test files.
					msg = (string)m.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m);
					m.Close();
				});
				Fld<MenuItem>(f, "mnHelpVer").PerformClick();
				f.Close();
			}
			Assert.Contains("データベース : " + c.dbVerMajor + "." + c.dbVerMinor, msg);
			Assert.Contains("プログラム : 1.0.0.0", msg);
		}

		[Fact]
		public void DebugKeyShowsLastSql()
		{
			CommCls c;
			string txt = null;
			using(var f = Open(out c)) {
				OnModal(m => {
					txt = m.Controls["txtSQL"].Text;
					m.Close();
				});
				// Control+Shift+D is sent straight to the KeyDown handler; the dialog's txtSQL
				// must contain c.strSQL.
				typeof(frmMain).GetMethod("frmMain_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(f, new object[] { f, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.D) });
				f.Close();
			}
			Assert.Contains(c.strSQL, txt);
		}

		[Fact]
		public void ReloginReloads()
		{
			CommCls c;
			using(var f = Open(out c)) {
				f.selProjFunc("P0001", "92");
				OnModal(m => {
					// The login form shown by mnFileRelogin is logged in directly and accepted;
					// afterwards no project is selected, the tree is rebuilt and one SEXCL row
					// exists.
					Assert.True(((frmLogin)m).Login("admin", "admin", sv, "", false));
					m.DialogResult = DialogResult.OK;
				});
				Fld<MenuItem>(f, "mnFileRelogin").PerformClick();
				Assert.Null(c.projID);
				Assert.Equal("試験管理", Node(f, "試験管理").Text);
				Assert.Equal(1, CommCls.ToInt(Sql(c, "SELECT COUNT(*) FROM SEXCL")));
				f.Close();
			}
		}

		[Fact]
		public void RefusedLicenceLockClosesWindow()
		{
			CommCls c;
			using(var f0 = Open(out c)) {
				f0.selProjFunc("P0001", null);
				f0.Close();
			}
			// An SEXCL row for another user makes the new window ask; answering No must dispose
			// the window and leave that user's row in place.
			Sql(c, "INSERT INTO SEXCL (NLICID, CNAME, CUSERID, DDATE) VALUES (0, 'x', 'sato', NOW())");
			OnModal(m => m.DialogResult = DialogResult.No);
			var f = new frmMain(c);
			f.Show();
			// Show does not block, so the loop pumps messages to let Load and the OnModal timer
			// run.
			for(int i = 0; i < 10; i++) {
				Application.DoEvents();
			}
			Assert.True(f.IsDisposed);
			Assert.Equal("sato", Sql(c, "SELECT CUSERID FROM SEXCL"));
			c.ldCur();
			// ldCur reads back P0001, the project selected when f0 closed.
			Assert.Equal("P0001", c.startProjID);
		}
	}
}
