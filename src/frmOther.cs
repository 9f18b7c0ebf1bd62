using System;
using System.Windows.Forms;

namespace SeldeVel
{
	public class frmOther : System.Windows.Forms.Form
	{
		public frmOther(CommCls ccom, int mode)
		{
		}
		public decimal totalPri { get { return 0; } }
	}
}
