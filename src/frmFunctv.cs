/*
 * Shows the functions of the currently selected project as a tree in a tool window docked beside
 * the owner form. Clicking or moving to a node with the keyboard asks the owner frmMain to select
 * that project and function.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SeldeVel
{
	/// <summary>
	/// frmFunctv : 選択中プロジェクトの機能一覧(ツリー)
	/// </summary>
	public class frmFunctv : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView tvFunc;
		private System.ComponentModel.Container components = null;
		private CommCls cCom;
		private string g_projID;

		public frmFunctv(CommCls ccom)
		{
			InitializeComponent();
			cCom = ccom;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.tvFunc = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			// 
			// tvFunc
			// 
			this.tvFunc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvFunc.HideSelection = false;
			this.tvFunc.Name = "tvFunc";
			this.tvFunc.TabIndex = 0;
			this.tvFunc.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFunc_AfterSelect);
			this.tvFunc.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFunc_NodeMouseClick);
			// 
			// frmFunctv
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.ClientSize = new System.Drawing.Size(240, 400);
			this.Controls.Add(this.tvFunc);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "frmFunctv";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "機能一覧";
			this.Activated += new System.EventHandler(this.frmFunctv_Activated);
			this.Load += new System.EventHandler(this.frmFunctv_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmFunctv_Load(object sender, System.EventArgs e)
		{
			// Places the window against the owner's right edge and matches its height, so Owner
			// must be set before the form loads.
			Location = new System.Drawing.Point(Owner.Right, Owner.Top);
			Height = Owner.Height;
			mkTree();
		}

		private void frmFunctv_Activated(object sender, System.EventArgs e)
		{
			// Rebuilds the tree only when the shared project ID has changed since the last build.
			if(g_projID != cCom.projID) {
				mkTree();
			}
		}

		//機能ツリーの作成
		public void mkTree()
		{
			// Records the project being shown so that the check in frmFunctv_Activated can detect
			// a later change.
			g_projID = cCom.projID;
			Text = "機能一覧";
			cCom.addFrmTitle(this, false);
			tvFunc.BeginUpdate();
			tvFunc.Nodes.Clear();
			if(g_projID != null) {
				// Single quotes in the ID are doubled for the filter expression, and rows are
				// ordered by NSORT, then NFUNCID.
				frmMain.addFuncNodes(tvFunc.Nodes, new DataView(cCom.dsEst.Tables["TFUNCTION"],
					"CPROJID = '" + g_projID.Replace("'", "''") + "'", "NSORT,NFUNCID", DataViewRowState.CurrentRows), "");
				// Reselects the function that is current in cCom after the rebuild.
				tvFunc.SelectedNode = frmMain.fndNode(tvFunc.Nodes, cCom.funcID, true);
			}
			tvFunc.ExpandAll();
			tvFunc.EndUpdate();
		}

		//選んだ機能をメイン画面で選択する
		private void tvFunc_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			((frmMain)Owner).selProjFunc(g_projID, (string)e.Node.Tag);
		}
		private void tvFunc_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Mouse selections are handled in tvFunc_NodeMouseClick, so only keyboard selections
			// are passed on here, and a click does not trigger the owner twice.
			if(e.Action == TreeViewAction.ByKeyboard) {
				((frmMain)Owner).selProjFunc(g_projID, (string)e.Node.Tag);
			}
		}
	}
}
