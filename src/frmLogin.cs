using System;
using System.Windows.Forms;

namespace SeldeVel
{
	public class frmLogin : System.Windows.Forms.Form
	{
		public frmLogin(CommCls ccom)
		{
		}
		public string strLoginErr;
		public bool Login(string userid, string passwd, string svname, string connstr, bool autologin) { return false; }
	}
}
