using System;
using System.Windows.Forms;

namespace SeldeVel
{
	public class frmStep : System.Windows.Forms.Form
	{
		public frmStep(CommCls ccom, double locpfp)
		{
		}
		public long loc;
	}
}
