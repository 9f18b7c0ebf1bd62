using System;
using System.Windows.Forms;

namespace SeldeVel
{
	public class frmMilestone : System.Windows.Forms.Form
	{
		public frmMilestone(int nphase, CommCls ccom)
		{
		}

	}
}
