/*
 * Checks startup: licence file handling and login against the test database, including the lock
 * row that a licence check writes. The licence file sits beside the assembly holding CommCls, and
 * licence tests remove it so later tests start without one.
 */
using System;
using System.IO;
using Xunit;

namespace SeldeVel.Tests
{
	public class StartTests
	{
		static readonly string sv = TestDb.Server;
		static readonly string licFile = Path.Combine(Path.GetDirectoryName(typeof(CommCls).Assembly.Location), "SeldeVel.lic");

		[Fact]
		public void LicenceRefusedWithoutFile()
		{
			// Deleting first guarantees the check sees no file; the failure must also leave
			// lic_buy false.
			File.Delete(licFile);
			var c = new CommCls();
			Assert.False(c.chkLicense());
			Assert.Contains("見つかりません", c.strErr);
			Assert.False(c.lic_buy);
		}

		[Fact]
		public void LicenceRefusedWithWrongKey()
		{
			string xml = "<license><id>7</id><username>山田</username><company>テスト</company><level>1</level><flag>0</flag>"
				+ "<limit>2099/1/1</limit><span>0</span><time>0</time><func>0</func><key>0123456789abcdef0123456789abcdef</key></license>";
			// The file holds the licence XML encrypted by clsCrypt's DesEncode; the username must
			// be read even though the key check fails.
			File.WriteAllBytes(licFile, new clsCrypt("SeldeVelEstPro").DesEncode(xml));
			try {
				var c = new CommCls();
				Assert.False(c.chkLicense());
				Assert.Contains("ライセンスキーが正しくありません", c.strErr);
				Assert.Equal("山田", c.lic_username);
			}
			finally {
				File.Delete(licFile);
			}
		}

		[Fact]
		public void LoginGoodAndBadPassword()
		{
			var c = new CommCls();
			var f = new frmLogin(c);
			// A wrong password must fail without setting userid; a good one fills grpid and projs,
			// where project ids appear as quoted literals.
			Assert.False(f.Login("admin", "wrong", sv, "", false));
			Assert.NotEmpty(f.strLoginErr);
			Assert.Null(c.userid);
			Assert.True(f.Login("admin", "admin", sv, "", false), f.strLoginErr);
			Assert.Equal("G01", c.grpid);
			Assert.Contains("'P0001'", c.projs);
		}

		[Fact]
		public void LicenceLockWrittenAndRemoved()
		{
			var c = new CommCls();
			Assert.True(new frmLogin(c).Login("admin", "admin", sv, "", false));
			Func<long> count = () => Convert.ToInt64(c.RunScalar("select count(*) from SEXCL where NLICID = 0"));
			Assert.Equal(0L, count());
			// chkLicExcl must write one SEXCL row for licence 0, and delLicExcl must remove it;
			// both are counted with a direct query.
			Assert.True(c.chkLicExcl(c.connObj));
			Assert.Equal(1L, count());
			c.delLicExcl();
			Assert.Equal(0L, count());
		}
	}
}
