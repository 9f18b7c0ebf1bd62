using System;
using System.Windows.Forms;

namespace SeldeVel
{
	public class frmFunctv : System.Windows.Forms.Form
	{
		public frmFunctv()
		{
		}

	}
}
