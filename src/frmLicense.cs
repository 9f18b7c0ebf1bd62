using System;
using System.Windows.Forms;

namespace SeldeVel
{
	public class frmLicense : System.Windows.Forms.Form
	{
		public frmLicense(CommCls ccom)
		{
		}

	}
}
