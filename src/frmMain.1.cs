using System;
using System.Windows.Forms;

namespace SeldeVel
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
		}
	}
}
