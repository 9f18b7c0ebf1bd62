/*
 * xUnit tests of the phase and man-hour estimate editing reached from the main window: phases,
 * milestones, outputs per phase, per-phase estimates, hours per member and the 100% ratio limit.
 * Each test resets the test database, adds two members and an output, and opens frmMain on
 * function 2 of P0001. Dialogs are driven through When, armed before the click that opens them,
 * and a running timer records and closes every message box, so tests assert on msgs instead of
 * answering boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SeldeVel.Tests
{
	// 大工程 and 工数見積り 編集 of the main window, driven through the dialogs it opens.
	public class PhaseTests : IDisposable
	{
		readonly CommCls c = new CommCls();
		readonly frmMain m;
		readonly List<string> msgs = new List<string>();
		readonly Timer msgWatch = new Timer { Interval = 100 };
		/// <summary>
		/// Holds the first failure seen inside a dialog handler; Press rethrows it once the click
		/// returns.
		/// </summary>
		Exception err;

		public PhaseTests()
		{
			TestDb.Reset();
			Assert.True(new frmLogin(c).Login("admin", "admin", TestDb.Server, "", false));
			c.RunScalar("INSERT INTO TMEMBER VALUES ('P0001', 'sato', 1, 2, 0, 5000, 100, 0), ('P0001', 'suzuki', 2, 3, 0, 4000, 100, 0);"
				+ " INSERT INTO TOUTPUT (CPROJID, CMFLG, NOUTPUT, CMAKE, COUTPUT) VALUES ('P0001', '0', 1, '1', '操作説明書')");
			m = new frmMain(c);
			m.Show();
			m.selProjFunc("P0001", "2");
			// Message boxes are recorded and closed.
			msgWatch.Tick += (s, e) => {
				Form b = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
				if (b != null) {
					msgs.Add((string)Fld(b, "msgbox_text"));
					b.Close();
				}
			};
			msgWatch.Start();
		}

		public void Dispose()
		{
			msgWatch.Dispose();
			m.Close();
		}

		static object Fld(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}
		static void Click(object o, string button)
		{
			((Button)Fld(o, button)).PerformClick();
		}
		long Count(string sql)
		{
			return CommCls.ToLong(c.RunScalar("SELECT COUNT(*) FROM " + sql));
		}

		// Runs act on dialog T once it is shown, inside the modal loop of the click that opens it;
		// a dialog still open 3 seconds later is recorded as an error and disposed.
		void When<T>(Action<T> act) where T : Form
		{
			// The watcher timer is disposed before act, so a When armed inside act for a nested
			// dialog sees only its own dialog; a later exception never replaces the first one in
			// err.
			var t = new Timer { Interval = 100 };
			t.Tick += (s, e) => {
				T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
				if (f == null)
					return;
				t.Dispose();
				var w = new Timer { Interval = 3000 };
				w.Tick += (s2, e2) => {
					w.Dispose();
					if (!f.IsDisposed && f.Visible) {
						err = err ?? new Exception(typeof(T).Name + " stayed open");
						f.Dispose();
					}
				};
				w.Start();
				try {
					act(f);
				}
				catch (Exception x) {
					err = err ?? x;
					f.Close();
				}
			};
			t.Start();
		}
		// Clicks a button of the main window and waits for its dialogs.
		void Press(string button)
		{
			// Dialog handlers run inside this click, so err is only known after PerformClick
			// returns.
			Click(m, button);
			if (err != null)
				throw err;
		}

		// 工程種別 from the master, a ratio and dates, then 追加.
		static void AddPhase(frmPhase f, int type, decimal ratio)
		{
			((ComboBox)Fld(f, "cmbPhase")).SelectedIndex = type;
			((NumericUpDown)Fld(f, "numRatio")).Value = ratio;
			((DateTimePicker)Fld(f, "dtpDateS")).Value = new DateTime(2027, 1, 4 + type * 7);
			((DateTimePicker)Fld(f, "dtpDateE")).Value = new DateTime(2027, 1, 8 + type * 7);
			// Dates move forward seven days per type index, so the phases added in one test never
			// overlap.
			Click(f, "btnInsert");
		}
		// Types a number into a cell's spin box as a user does.
		static void Type(DataGrid g, int row, int col, string text)
		{
			// CurrentCell must be set first so the column's numObj spin box edits that cell.
			g.CurrentCell = new DataGridCell(row, col);
			((NumericUpDown)Fld(g.TableStyles[0].GridColumnStyles[col], "numObj")).Text = text;
		}
		/// <summary>
		/// Moves frmPhase's private CurrencyManager, which selects the phase row its controls edit.
		/// </summary>
		static void Select(frmPhase f, int row)
		{
			((CurrencyManager)Fld(f, "cm")).Position = row;
		}

		[Fact]
		public void PhasesAddedEditedAndDeleted()
		{
			decimal back = 0;
			When<frmPhase>(f => {
				AddPhase(f, 0, 12.5m);
				AddPhase(f, 1, 20m);
				AddPhase(f, 2, 20m);
				Select(f, 0);
				back = ((NumericUpDown)Fld(f, "numRatio")).Value;
				((TextBox)Fld(f, "txtPhase")).Text = "要件定義(改)";
				Click(f, "btnUpdate");
				Select(f, 2);
				Click(f, "btnDelete");
				Click(f, "btnOK");
			});
			// Three phases added, the first renamed and the third deleted leave two TPHASE rows,
			// four milestones and three history rows of kinds 1 to 3.
			Press("btnSchedule");
			Assert.Empty(msgs);
			Assert.Equal(12.5m, back);
			Assert.Equal(1, Count("TPHASE WHERE CPROJID = 'P0001' AND CPHASE = '要件定義(改)' AND NRATIO = 12.5 AND DDATES = '2027-01-04'"));
			Assert.Equal(2, Count("TPHASE WHERE CPROJID = 'P0001'"));
			Assert.Equal(4, Count("TMILESTONE WHERE CPROJID = 'P0001'"));
			Assert.Equal(3, Count("TPROJHST WHERE CPROJID = 'P0001' AND NKIND IN (1, 2, 3)"));
		}

		[Fact]
		public void MilestonesEditedAndOutputAssigned()
		{
			When<frmPhase>(f => {
				AddPhase(f, 0, 10m);
				When<frmMilestone>(ms => {
					var dv = (DataView)Fld(ms, "dvMS");
					dv[0]["CMS"] = "要件定義書 初版";
					dv[1]["NPROGRESS"] = 90;
					Click(ms, "btnAdd");
					dv[2]["CMS"] = "顧客承認";
					Click(ms, "btnOK");
				});
				Click(f, "btnMS");
				When<frmPhaseOP>(op => {
					((CheckedListBox)Fld(op, "cblOutput")).SetItemChecked(0, true);
					Click(op, "btnOK");
				});
				Click(f, "btnOutput");
				Click(f, "btnOK");
			});
			Press("btnSchedule");
			Assert.Empty(msgs);
			// Type 0 comes with two milestones, changed here to 50 and 90 progress; btnAdd appends
			// a third whose progress stays 0.
			Assert.Equal("要件定義書 初版:50,要件定義書 承認:90,顧客承認:0",
				c.RunScalar("SELECT GROUP_CONCAT(CMS, ':', NPROGRESS ORDER BY NADD) FROM TMILESTONE WHERE CPROJID = 'P0001' AND NPHASE = 1"));
			Assert.Equal(1, Count("TOUTPUT WHERE CPROJID = 'P0001' AND NPHASE = 1"));
		}

		[Fact]
		public void EstimatePerPhaseBeforeAnyHours()
		{
			DataTable est = null;
			When<frmPhase>(f => {
				AddPhase(f, 0, 40m);
				When<frmPhaseEst>(e => {
					est = (DataTable)((DataGrid)Fld(e, "dgPhaseEst")).DataSource;
					e.Close();
				});
				typeof(frmPhase).GetMethod("llblPhaseEst_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
				Click(f, "btnOK");
			});
			Press("btnSchedule");
			Assert.Empty(msgs);
			Assert.Equal(1, est.Rows.Count);
			// Before any hours are entered the per-phase estimate shows NRATIO2 as 0.
			Assert.Equal(0m, est.Rows[0]["NRATIO2"]);
		}

		[Fact]
		public void HoursPerPhaseAndMemberSurviveReload()
		{
			When<frmPhase>(f => {
				AddPhase(f, 0, 10m);
				AddPhase(f, 1, 15m);
				Click(f, "btnOK");
			});
			Press("btnSchedule");
			When<frmCharge>(f => {
				// Grid rows are phases and columns 1 and 2 are the members' H0 and H1, so sato
				// gets 8 + 12 = 20 hours and suzuki 5, 25 in all.
				Type((DataGrid)Fld(f, "dgHour"), 0, 1, "8");
				Type((DataGrid)Fld(f, "dgHour"), 1, 1, "12");
				Type((DataGrid)Fld(f, "dgHour"), 1, 2, "5");
				Click(f, "btnOK");
			});
			Press("btnEst");
			Assert.Empty(msgs);
			Assert.Equal("25", ((Label)Fld(m, "lblManHour")).Text);
			Assert.Equal("190,000", ((Label)Fld(m, "lblDemand")).Text);
			((MenuItem)Fld(m, "mnFileReload")).PerformClick();
			Assert.Equal("佐藤:20,鈴木:5", string.Join(",", ((DataView)Fld(m, "dvVChargeSum")).Cast<DataRowView>().Select(r => r["CUSERNAME"] + ":" + r["NHOURSUMM"])));
			When<frmCharge>(f => {
				// An edit aborted in the grid hides its spin box and keeps the stored hours.
				var g = (DataGrid)Fld(f, "dgHour");
				Type(g, 0, 1, "7");
				// Ending the edit with abort true must hide the spin box and leave the 8 already
				// stored.
				g.EndEdit(g.TableStyles[0].GridColumnStyles[1], 0, true);
				Assert.False(((NumericUpDown)Fld(g.TableStyles[0].GridColumnStyles[1], "numObj")).Visible);
				DataTable t = ((DataView)Fld(f, "dvHour")).Table;
				Assert.Equal("8,0;12,5", string.Join(";", t.Rows.Cast<DataRow>().Select(r => r["H0"] + "," + r["H1"])));
				// Zeroing suzuki's 5 hours leaves two TCHARGE rows, the 8 and the 12.
				t.Rows[1]["H1"] = 0;
				Click(f, "btnOK");
			});
			Press("btnEst");
			Assert.Equal(2, Count("TCHARGE WHERE CPROJID = 'P0001' AND NFUNCID = 2"));
		}

		[Fact]
		public void RatioTotalOverHundredRefused()
		{
			When<frmPhase>(f => {
				AddPhase(f, 0, 89.4m);
				AddPhase(f, 1, 0.4m);
				AddPhase(f, 2, 10.2m);
				AddPhase(f, 3, 0.1m);
				// Ratios 89.4 + 0.4 + 10.2 + 0.1 = 100.1 exceed 100, so this OK is refused with a
				// message; deleting the 0.1 phase brings the total to 100.0, which the second OK
				// accepts, storing three phases.
				Click(f, "btnOK");
				Select(f, 3);
				Click(f, "btnDelete");
				Click(f, "btnOK");
			});
			Press("btnSchedule");
			Assert.Equal(new[] { "工程比率計が100%を超えています。" }, msgs);
			Assert.Equal(3, Count("TPHASE WHERE CPROJID = 'P0001'"));
		}
	}
}
