using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SeldeVel.Tests
{
	// 機能の新規・編集・削除、UFPからのLOC、FP編集、反映、データFP、COCOMO: 主画面のボタンから開いたダイアログを操作する
	public class FuncTests : IDisposable
	{
		readonly CommCls c = new CommCls();
		readonly frmMain m;

		public FuncTests()
		{
			Assert.True(new frmLogin(c).Login("admin", "admin", TestDb.Server, "", false));
			m = new frmMain(c);
			m.Show();
			Application.DoEvents();
			m.selProjFunc("P0001", null);
		}

		public void Dispose()
		{
			m.Close();
			m.Dispose();
		}

		static T F<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static void Call(object o, string name, params object[] args)
		{
			o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		// 次に開くモーダル画面 T が表示されたら act で操作する
		static void Modal<T>(Action<T> act) where T : Form
		{
			var t = new Timer { Interval = 50 };
			t.Tick += (s, e) => {
				var f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible && x.GetType() == typeof(T));
				if (f != null) {
					t.Stop();
					t.Dispose();
					act(f);
				}
			};
			t.Start();
		}

		// 次のメッセージボックスを ret で閉じ、その本文を返す
		static Func<string> MsgBox(DialogResult ret)
		{
			string text = null;
			var t = new Timer { Interval = 50 };
			t.Tick += (s, e) => {
				var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == "MessageBoxForm");
				if (f != null) {
					t.Stop();
					t.Dispose();
					text = F<string>(f, "msgbox_text");
					f.DialogResult = ret;
				}
			};
			t.Start();
			return () => text;
		}

		object Scalar(string sql)
		{
			using (var conn = new SqlConnection(c.connstr)) {
				conn.Open();
				return new SqlCommand(sql, conn).ExecuteScalar();
			}
		}

		// 新規で機能を作る(親は選択中の機能)
		string NewFunc(string name, int lang)
		{
			Modal<frmFuncBase>(f => {
				F<TextBox>(f, "txtFName").Text = name;
				F<ComboBox>(f, "cmbLang").SelectedIndex = lang;
				F<Button>(f, "btnOK").PerformClick();
			});
			F<Button>(m, "btnNew").PerformClick();
			return c.funcID;
		}
	}
}
