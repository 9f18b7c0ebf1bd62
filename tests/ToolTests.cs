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

		static frmMain Open(CommCls c)
		{
			Assert.True(new frmLogin(c).Login("admin", "admin", TestDb.Server, "", false));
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
			return (T)f.Controls.Find(name, true)[0];
		}
		// Clicks a menu item of the main window; each modal window it opens goes in turn to the next of acts.
		static void Click(frmMain f, string menu, params Action<Form>[] acts)
		{
			var seen = new HashSet<Form>();
			var extra = new List<string>();
			int i = 0;
			using(var t = new System.Windows.Forms.Timer { Interval = 100 }) {
				t.Tick += (s, e) => {
					foreach(Form m in Application.OpenForms.Cast<Form>().ToList()) {
						if(!m.Modal || !m.Visible || !seen.Add(m)) continue;
						if(i < acts.Length) {
							var a = acts[i++];
							m.BeginInvoke((Action)(() => a(m)));
						}
						else {
							extra.Add(m.Text);
							m.Close();
						}
					}
				};
				t.Start();
				Field<MenuItem>(f, menu).PerformClick();
			}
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
			using(var k = Registry.CurrentUser.OpenSubKey(optKey))
				if(k != null) snap = k.GetValueNames().ToDictionary(n => n, n => k.GetValue(n));
			try {
				var c = new CommCls();
				var f = Open(c);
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

				var c2 = new CommCls();
				c2.ldOptInfo();
				Assert.Equal(37, c2.numMax);
				Assert.True(c2.b_numMax);
				Assert.True(c2.funcSum);
				Assert.False(c2.b_dmake);
				Assert.Equal((int)style["NCONFKEY"], c2.gvID);
				Assert.Equal("http://%SERVER%/est?u=%LOGINUSER%", c2.url);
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
			walk = ns => { foreach(TreeNode n in ns) { nodes.Add(n); walk(n.Nodes); } };
			walk(Ctl<TreeView>(w, "tvFunc").Nodes);
			DataRow[] rows = c.dsEst.Tables["TFUNCTION"].Select("CPROJID = 'P0001'");
			Assert.Equal(rows.Length, nodes.Count);
			foreach(TreeNode n in nodes) {
				DataRow r = rows.Single(x => x["NFUNCID"].ToString() == (string)n.Tag);
				Assert.Equal(r["CSFUNC"].ToString(), n.Text);
				Assert.Equal(r["NPFUNCID"].ToString(), n.Parent == null ? "" : (string)n.Parent.Tag);
			}
			TreeNode pick = nodes.Last(n => n.Parent != null);
			pick.TreeView.SelectedNode = pick;
			Assert.Equal((string)pick.Tag, c.funcID);
			f.Close();
			Assert.True(w.IsDisposed);
		}

		static Action<Form> SaveIn(string dir)
		{
			return m => {
				var all = new List<Control>();
				Action<Control> walk = null;
				walk = p => { foreach(Control x in p.Controls) { all.Add(x); walk(x); } };
				walk(m);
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

		static readonly string[] Expected0 = { "", "", "" };
		static readonly string[] Expected1 = { "", "", "" };

		[Theory]
		[InlineData(0, "rbTab", true)]
		[InlineData(1, "rbCSV", false)]
		public void CsvWritesTheThreeFiles(int kind, string sep, bool head)
		{
			var f = Open(new CommCls());
			string dir = NewDir();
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
			Environment.CurrentDirectory = dir;
			try {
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
			r["CSFUNC"] = "\"特急\"受注";
			r["CLFUNC"] = ",受注の管理";
			var csv = new clsCsv(c) { projid = "P0001", kind = 0, sep = 2, head = false };
			csv.mkCsv();
			c.dsEst.RejectChanges();
			f.Close();
			Assert.StartsWith("1,\"\"\"特急\"\"受注\",0,0,1,,,\",受注の管理\",1,0\r\n", csv.strFunc);
		}
	}
}
