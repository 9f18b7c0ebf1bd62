/*
 * Tests the tool and option menus of the main window: options saved in the registry, the web
 * launch URL, the function list window and the CSV export of tasks, resources and assignments. The
 * database is reset once for the whole class. Open clears SEXCL and can run seed SQL before the
 * main window loads P0001. Click presses a menu item and hands each modal window to the next given
 * action, closing and reporting any extra window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SeldeVel.Tests
{
	public class ToolTests
	{
		const string optKey = CommCls.REG_ROOT + CommCls.REG_OPT;

		/// <summary>
		/// Runs once per class rather than per test, so each test that needs particular data seeds
		/// it through Open.
		/// </summary>
		static ToolTests()
		{
			TestDb.Reset();
		}

		//メンバ2人、工程2つ、機能2と3に時間を入れる
		const string Hours = "DELETE FROM TCHARGE WHERE CPROJID = 'P0001'; DELETE FROM TPHASE WHERE CPROJID = 'P0001'; DELETE FROM TMEMBER WHERE CPROJID = 'P0001';"
			+ " INSERT INTO TMEMBER (CPROJID, CUSERID, NSORT, NJOBTYPE, NFIXCOST, NHOURCOST, NOCCU, NINDIRECT) VALUES ('P0001', 'sato', 1, 2, 0, 5000, 160, 16), ('P0001', 'suzuki', 2, 3, 0, 4000, 160, 8);"
			+ " INSERT INTO TPHASE (CPROJID, NPHASE, NPROCID, NPHASEID, CPHASE, NRATIO, CRATIO, DDATES, DDATEE) VALUES ('P0001', 1, 1, 2, '基本設計', 40, '0', '2026-04-01', '2026-04-30'),"
			+ " ('P0001', 2, 1, 4, '製造・単体テスト', 60, '0', '2026-05-01', '2026-06-30');"
			+ " INSERT INTO TCHARGE (CPROJID, NFUNCID, NPHASE, CUSERID, NSORT, NHOUR) VALUES ('P0001', 2, 1, 'sato', 1, 24), ('P0001', 2, 2, 'sato', 1, 16),"
			+ " ('P0001', 2, 2, 'suzuki', 2, 60), ('P0001', 3, 2, 'suzuki', 2, 40)";

		static frmMain Open(CommCls c, string sql = null)
		{
			Assert.True(new frmLogin(c).Login("admin", "admin", TestDb.Server, "", false));
			// SEXCL is emptied after login, and the seed SQL runs before frmMain is built, so the
			// window loads the seeded rows.
			c.RunScalar("DELETE FROM SEXCL");
			if(sql != null) c.RunScalar(sql);
			var f = new frmMain(c);
			f.Show();
			Application.DoEvents();
			f.selProjFunc("P0001", null);
			return f;
		}
		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}
		static T Ctl<T>(Form f, string name) where T : Control
		{
			// Searches the whole control tree by name; a missing name throws on the index.
			return (T)f.Controls.Find(name, true)[0];
		}
		// Clicks a menu item of the main window; each modal window it opens goes in turn to the next of acts.
		static void Click(frmMain f, string menu, params Action<Form>[] acts)
		{
			// seen stops a window from being handed out twice while its action runs; the window is
			// removed again once the action finishes.
			var seen = new HashSet<Form>();
			var extra = new List<string>();
			int i = 0;
			using(var t = new System.Windows.Forms.Timer { Interval = 100 }) {
				t.Tick += (s, e) => {
					// The list is copied because actions and Close change OpenForms during the
					// loop.
					foreach(Form m in Application.OpenForms.Cast<Form>().ToList()) {
						if(!m.Modal || !m.Visible || !seen.Add(m)) continue;
						if(i < acts.Length) {
							var a = acts[i++];
							// BeginInvoke runs the action after the tick returns, so a dialog the
							// action opens does not run nested inside the timer handler.
							m.BeginInvoke((Action)(() => { a(m); seen.Remove(m); }));
						}
						else {
							extra.Add(m.Text);
							m.Close();
						}
					}
				};
				t.Start();
				// PerformClick returns only after every modal window has closed, and the timer is
				// disposed before the asserts.
				Field<MenuItem>(f, menu).PerformClick();
			}
			// Fails if a window appeared with no action left for it, or if fewer windows appeared
			// than actions were given.
			Assert.Empty(extra);
			Assert.Equal(acts.Length, i);
		}
		static void Ok(Form m)
		{
			m.AcceptButton.PerformClick();
		}
		static void Cancel(Form m)
		{
			((Button)m.CancelButton).PerformClick();
		}

		[Fact]
		public void OptionsSavedReadBackAndGridStyled()
		{
			Dictionary<string, object> snap = null;
			// Existing option values are snapshotted so the finally block can restore them after
			// deleting the key.
			using(var k = Registry.CurrentUser.OpenSubKey(optKey))
				if(k != null) snap = k.GetValueNames().ToDictionary(n => n, n => k.GetValue(n));
			try {
				var c = new CommCls();
				var f = Open(c);
				// Picks the grid style with the highest NCONFKEY that is not the current one, so
				// the change shows in the header colour.
				DataRow style = c.dsXml.Tables["GridConf"].Select("NCONFKEY <> " + c.gvID, "NCONFKEY DESC")[0];
				Click(f, "mnConfOpt", m => {
					Ctl<CheckBox>(m, "ckNumMax").Checked = true;
					Ctl<NumericUpDown>(m, "numMax").Value = 37;
					Ctl<CheckBox>(m, "ckFuncSum").Checked = true;
					Ctl<ComboBox>(m, "cmbGrid").SelectedValue = style["NCONFKEY"];
					Ctl<TextBox>(m, "txtUrl").Text = "http://%SERVER%/est?u=%LOGINUSER%";
					Ok(m);
				});
				Color head = c.StrToColor(style["HeaderBackColor"].ToString());
				Assert.Equal(head, Field<DataGrid>(f, "dgFunc").HeaderBackColor);
				f.Close();

				// A new CommCls reads the options back from the registry; b_dmake, which the
				// dialog never set, is expected to be false.
				var c2 = new CommCls();
				c2.ldOptInfo();
				Assert.Equal(37, c2.numMax);
				Assert.True(c2.b_numMax);
				Assert.True(c2.funcSum);
				Assert.False(c2.b_dmake);
				Assert.Equal((int)style["NCONFKEY"], c2.gvID);
				Assert.Equal("http://%SERVER%/est?u=%LOGINUSER%", c2.url);
				// A second main window on a fresh CommCls must also show the saved style, here on
				// dgCharge.
				var f2 = Open(new CommCls());
				Assert.Equal(head, Field<DataGrid>(f2, "dgCharge").HeaderBackColor);
				f2.Close();
			}
			finally {
				Registry.CurrentUser.DeleteSubKeyTree(optKey, false);
				if(snap != null)
					using(var k = Registry.CurrentUser.CreateSubKey(optKey))
						foreach(var p in snap) k.SetValue(p.Key, p.Value);
			}
		}

		[Fact]
		public void WebHandsStandInTheUrl()
		{
			string log = Path.GetTempFileName();
			Environment.SetEnvironmentVariable("IEXPLORE_LOG", log);
			// The stubs folder goes first on PATH. The test then waits up to 50 × 100 ms for the
			// file named in IEXPLORE_LOG to be written and reads the launched URL from it.
			Environment.SetEnvironmentVariable("PATH", Path.Combine(TestDb.Root, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
			var f = Open(new CommCls());
			Click(f, "mnToolWeb");
			for(int i = 0; i < 50 && new FileInfo(log).Length == 0; i++) Thread.Sleep(100);
			string url = File.ReadAllText(log).Trim();
			Assert.StartsWith("http://" + TestDb.Server + "/", url);
			Assert.EndsWith("uid=admin", url);
			f.Close();
		}

		[Fact]
		public void FunctionListShowsTreeAndPickSelects()
		{
			var c = new CommCls();
			var f = Open(c);
			Click(f, "mnToolFLst");
			var w = Field<frmFunctv>(f, "FrmFunctv");
			var nodes = new List<TreeNode>();
			Action<TreeNodeCollection> walk = null;
			// Flattens the tree recursively. Every node must match one P0001 row by the NFUNCID in
			// its Tag, with CSFUNC as its text and NPFUNCID as its parent's Tag; root nodes
			// compare with an empty string.
			walk = ns => { foreach(TreeNode n in ns) { nodes.Add(n); walk(n.Nodes); } };
			walk(Ctl<TreeView>(w, "tvFunc").Nodes);
			DataRow[] rows = c.dsEst.Tables["TFUNCTION"].Select("CPROJID = 'P0001'");
			Assert.Equal(rows.Length, nodes.Count);
			foreach(TreeNode n in nodes) {
				DataRow r = rows.Single(x => x["NFUNCID"].ToString() == (string)n.Tag);
				Assert.Equal(r["CSFUNC"].ToString(), n.Text);
				Assert.Equal(r["NPFUNCID"].ToString(), n.Parent == null ? "" : (string)n.Parent.Tag);
			}
			// The last child node is clicked by invoking the TreeView's protected mouse handlers 4
			// pixels inside its bounds, which must set funcID.
			TreeNode pick = nodes.Last(n => n.Parent != null);
			var at = new MouseEventArgs(MouseButtons.Left, 1, pick.Bounds.X + 4, pick.Bounds.Y + 4, 0);
			foreach(string ev in new[] { "OnMouseDown", "OnMouseUp" })
				typeof(Control).GetMethod(ev, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pick.TreeView, new object[] { at });
			Assert.Equal((string)pick.Tag, c.funcID);
			f.Close();
			// Closing the main window must also dispose the list window.
			Assert.True(w.IsDisposed);
		}

		static Action<Form> SaveIn(string dir)
		{
			return m => {
				var all = new List<Control>();
				Action<Control> walk = null;
				walk = p => { foreach(Control x in p.Controls) { all.Add(x); walk(x); } };
				walk(m);
				// The file-name box is the only combo box whose text starts with P0001_; the
				// default name is kept and the temp folder is put in front of it.
				Control name = all.OfType<ComboBox>().Single(x => x.Text.StartsWith("P0001_"));
				name.Text = Path.Combine(dir, name.Text);
				Ok(m);
			};
		}
		static Action<Form> CsvForm(int kind, string sep, bool head)
		{
			return m => {
				Ctl<ComboBox>(m, "cmbKind").SelectedIndex = kind;
				Ctl<RadioButton>(m, sep).Checked = true;
				Ctl<CheckBox>(m, "ckHead").Checked = head;
				Ok(m);
			};
		}
		static string NewDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		static string Rows(string sep, params string[] rows)
		{
			// Each '|' becomes sep and each row ends with CRLF, so after decoding the expected
			// text must equal the file exactly.
			return string.Concat(rows.Select(r => r.Replace("|", sep) + "\r\n"));
		}
		/// <summary>
		/// The resource rows for both members; the unit price is quoted because it contains a
		/// comma.
		/// </summary>
		const string Memb1 = "1|佐藤|\"\\5,000/時間\"|\\0|開発一部|E002|", Memb2 = "2|鈴木|\"\\4,000/時間\"|\\0|開発二部|E003|";
		//機能の中に工程、タブ区切り、ヘッダ付き
		static readonly string[] Expected0 = {
			Rows("\t", "_ID|タスク名|期間|作業時間|アウトライン_レベル|先行タスク|達成率|メモ|残存作業の優先ON|残存作業の優先OFF",
				"1|受注管理|0|0|1|||受注の管理|1|0", "2|受注登録|0|0|2|||受注の入力と訂正|1|0", "3|基本設計|3|24|3||0||1|0", "4|製造・単体テスト|7.5|76|3|3|0||1|0",
				"5|在庫照会|0|0|1|||在庫の照会|1|0", "6|製造・単体テスト|5|40|2||0||1|0", "7|帳票出力【保留】|0|0|2|||在庫帳票|1|0"),
			Rows("\t", "_ID|リソース名|標準単価|導入コスト|グループ名|コード|メモ", Memb1, Memb2),
			Rows("\t", "タスク_ID|リソース_ID|作業時間|実績作業時間|単位数", "3|1|24|0|100%", "4|2|60|0|100%", "4|1|16|0|27%", "6|2|40|0|100%") };
		//工程の中に機能、カンマ区切り、ヘッダなし
		static readonly string[] Expected1 = {
			Rows(",", "1|基本設計|0|0|1||||1|0", "2|受注管理|0|0|2|||受注の管理|1|0", "3|受注登録|3|24|3||0|受注の入力と訂正|1|0",
				"4|製造・単体テスト|0|0|1||||1|0", "5|受注管理|0|0|2|||受注の管理|1|0", "6|受注登録|7.5|76|3||0|受注の入力と訂正|1|0", "7|在庫照会|5|40|2||0|在庫の照会|1|0"),
			Rows(",", Memb1, Memb2),
			Rows(",", "3|1|24|0|100%", "6|2|60|0|100%", "6|1|16|0|27%", "7|2|40|0|100%") };

		/// <summary>
		/// With Hours, function 2 has 24 hours in phase 1 and 16 + 60 = 76 in phase 2, and function
		/// 3 has 40. The expected durations 3, 7.5 and 5 are 24/8, 60/8 and 40/8, and 27% is 16/60
		/// rounded. Kind 0 nests phases under functions in a tab-separated .txt file with a header;
		/// kind 1 nests functions under phases in a headerless .csv file.
		/// </summary>
		[Theory]
		[InlineData(0, "rbTab", true)]
		[InlineData(1, "rbCSV", false)]
		public void CsvWritesTheThreeFiles(int kind, string sep, bool head)
		{
			var f = Open(new CommCls(), Hours);
			string dir = NewDir();
			// The actions answer, in order, the CSV options window, three save windows (one per
			// file) and a final window confirmed with OK.
			Click(f, "mnToolCsv", CsvForm(kind, sep, head), SaveIn(dir), SaveIn(dir), SaveIn(dir), Ok);
			f.Close();
			string ext = kind == 0 ? ".txt" : ".csv";
			Func<string, string> read = n => File.ReadAllText(Path.Combine(dir, "P0001_" + n + ext), Encoding.GetEncoding("Shift-JIS"));
			string[] exp = kind == 0 ? Expected0 : Expected1;
			Assert.Equal(exp[0], read("TASK"));
			Assert.Equal(exp[1], read("RESOURCE"));
			Assert.Equal(exp[2], read("ASSIGNMENT"));
		}

		[Fact]
		public void CsvNoFileChosenWritesNothing()
		{
			var f = Open(new CommCls());
			string dir = NewDir();
			string cwd = Environment.CurrentDirectory;
			// The current directory is set to an empty folder so that a file written under a
			// default relative name would land there; it is restored even if Click fails.
			Environment.CurrentDirectory = dir;
			try {
				// Cancelling the first save window must end the export with no further window.
				Click(f, "mnToolCsv", CsvForm(0, "rbTab", true), Cancel);
			}
			finally {
				Environment.CurrentDirectory = cwd;
			}
			f.Close();
			Assert.Empty(Directory.GetFiles(dir));
		}

		[Fact]
		public void CsvQuotesFieldsStartingWithQuoteOrComma()
		{
			var c = new CommCls();
			var f = Open(c);
			DataRow r = c.dsEst.Tables["TFUNCTION"].Select("CPROJID = 'P0001' AND NFUNCID = 1")[0];
			// The in-memory row gets a leading quote in CSFUNC and a leading comma in CLFUNC;
			// RejectChanges undoes both after the export.
			r["CSFUNC"] = "\"特急\"受注";
			r["CLFUNC"] = ",受注の管理";
			// clsCsv is driven directly, without the menu. With sep 2 and no header, strFunc must
			// start with function 1's comma-separated row, where both fields are wrapped in quotes
			// and inner quotes are doubled.
			var csv = new clsCsv(c) { projid = "P0001", kind = 0, sep = 2, head = false };
			csv.mkCsv();
			c.dsEst.RejectChanges();
			f.Close();
			Assert.StartsWith("1,\"\"\"特急\"\"受注\",0,0,1,,,\",受注の管理\",1,0\r\n", csv.strFunc);
		}
	}
}
