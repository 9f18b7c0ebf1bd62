using System;
using System.Windows.Forms;

namespace SeldeVel
{
	public class frmAgr : System.Windows.Forms.Form
	{
		public frmAgr()
		{
		}

	}
}
