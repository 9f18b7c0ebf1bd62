/*
 * Tests CommCls's database functions against the sample estdb, which the static constructor
 * reloads once for the whole class through TestDb.Reset. Each test instance sets connObj by
 * reflection, copies MCONFIG rows into a fresh dsEst, closes the connection and then calls
 * getDbConf, so configuration values are loaded before any test runs.
 */
using Xunit;

namespace SeldeVel.Tests
{
	// The database functions as CommCls calls them, on the sample data of stubs/webapp.sql.
	public class DbTests
	{
		readonly CommCls c = new CommCls();

		static DbTests()
		{
			TestDb.Reset();
		}

		public DbTests()
		{
			// the program's SqlConnection (a stand-in type the test project cannot name)
			var p = typeof(CommCls).GetProperty("connObj");
			p.SetValue(c, System.Activator.CreateInstance(p.PropertyType, c.MkConnStr(true, TestDb.Server, "estdb", "admin", "admin")));
			c.dsEst = new dsEst();
			Assert.True(c.StartSQL());
			// Rows.Add fills columns by position, so only the key, NINT and CSTR columns get
			// values and the rest stay null.
			using (var r = c.RunSelect("SELECT NCONFKEY, NINT, CSTR FROM MCONFIG"))
				while (r.Read())
					c.dsEst.Tables["MCONFIG"].Rows.Add(r["NCONFKEY"], null, null, r["NINT"], null, r["CSTR"]);
			c.EndSQL(true);
			c.getDbConf();
		}

		[Fact]
		public void DbConf()
		{
			Assert.Equal("dbo", c.fuser);
			Assert.Equal(152, c.HofMonth);
			Assert.Equal(1, c.ProfitRateType);
		}

		[Fact]
		public void FullFuncName()
		{
			Assert.Equal("在庫照会 - 帳票出力", c.getFullFuncName("P0001", "4"));
			Assert.Equal("【機能名称の取得に失敗しました】", c.getFullFuncName("P0001", "9"));
		}

		[Fact]
		public void UnderGrps()
		{
			Assert.Equal("'G01','G02','G03'", c.getUnderGrps("G01"));
			Assert.Equal("'G02'", c.getUnderGrps("G02"));
		}

		// Functions: 1 (ILF 7, EO 5) > 2 (EI 4, EI 3, on-hold EQ 3); 3 (EIF 5, EQ 4) > 4 on hold (ILF 10).
		[Theory]
		[InlineData(0, true, "2", 7)]
		[InlineData(0, false, "2", 10)]
		[InlineData(1, true, "2", 11)]
		[InlineData(1, false, "2", 15.5)]
		[InlineData(1, true, "4", 0)]
		[InlineData(2, true, "1", 8.5)]
		[InlineData(2, false, "3", 11.5)]
		public void UFP(int dfpType, bool valid, string fid, double ufp)
		{
			// For type 0 and function 2, the valid total is 7 (EI 4 + EI 3). Without it the total
			// is 10, which adds the on-hold EQ 3.
			Assert.Equal(ufp, c.calcUFP("P0001", fid, dfpType, valid));
		}

		[Theory]
		[InlineData(1)]
		[InlineData(2)]
		public void DataFPKeepsTheProjectTotal(int dfpType)
		{
			double sum = 0;
			foreach (string fid in new[] { "1", "2", "3" })
				sum += c.calcUFP("P0001", fid, dfpType, true);
			// The 28 is 7 + 5 + 4 + 3 + 5 + 4, every listed item except on-hold ones.
			Assert.Equal(28, sum);
		}
	}
}
