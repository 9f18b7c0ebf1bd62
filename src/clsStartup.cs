/*
 * Program entry point. It refuses a second instance, checks the license and, if the stored
 * agreement version is out of date, asks the user to accept the agreement. It then logs in,
 * automatically with saved credentials or through the login dialog, and runs the main form until
 * it closes. A license failure opens the purchase form or shows an error. The wait cursor is
 * restored before each dialog and at exit, and any unexpected exception is shown in a dialog
 * before the program ends.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SeldeVel
{
	/// <summary>
	/// このプロジェクトのメイン
	/// </summary>
	public class clsStartup
	{
		[STAThread]
		static void Main()
		{
			bool bRet= false;
			bool bFirst = false;
			DialogResult bres;
			string strMsg;
			Cursor crsSv = Cursor.Current;
			Cursor.Current = Cursors.AppStarting;

			try
			{
				CommCls myAP = new CommCls();

				if (CommCls.PrevInstance())
				{
					//２重起動
					myAP.MsgBoxInfo("ＳＥエストproは既に起動しています。", null);
				}
				else if (myAP.chkLicense() )
				{
					//ライセンスＯＫの場合、同意書チェック
					bFirst = true;
					// The agreement form appears only when the stored agreement version is not
					// current. Accepting saves the new version; declining clears bFirst so nothing
					// more starts.
					if (! myAP.chkAgrVer())
					{
						using (frmAgr frmA = new frmAgr())
						{
							//同意書文面表示
							DialogResult ansA = frmA.ShowDialog();
							if (ansA == DialogResult.OK)
							{
								//同意した場合更新
								myAP.svAgrVer();
							} else {
								//同意なしなら終了
								bFirst = false;
							}
						}
					}

					//同意ＯＫ、ライセンスＯＫならシステム起動
					if (bFirst)
					{
						myAP.ldLoginInfo();
						frmLogin frmLog = new frmLogin(myAP);
						try{
							//前回ログイン情報ともにここに記載。
							if (myAP.autologin){
								// Uses the credentials loaded by ldLoginInfo. On failure it shows
								// the reason and falls through to the login dialog.
								bRet = frmLog.Login(myAP.userid, myAP.passwd, myAP.svname, myAP.connstr, myAP.autologin);
								if (!bRet) {
									strMsg = "自動ログインできませんでした。\r\n" + frmLog.strLoginErr;
									myAP.MsgBoxErr(strMsg, (string)null);
								}
							}
							if (! bRet){
								Cursor.Current = crsSv;
								bres = frmLog.ShowDialog();
								if (bres == DialogResult.OK)
								{
									bRet = true;
								}
							}
							if (bRet) {
								Cursor.Current = Cursors.AppStarting;
								// Application.Run blocks until the main form closes; frmLog is
								// disposed afterwards in the finally.
								Application.Run(new frmMain(myAP));
							}
						}
						finally
						{
							if (frmLog != null)
								frmLog.Dispose();
						}
					}
				} else {
					//ライセンスエラー時、購入用に起動
					Cursor.Current = crsSv;
					// lic_buy decides between the purchase form and an error message.
					if (myAP.lic_buy)
					{
						using (frmLicense frmBuy = new frmLicense(myAP))
						{
							//更新用に起動
							frmBuy.ShowDialog();
						}
					}
					else
					{
						myAP.MsgBoxErr((string)null);
					}
				}
			}
			catch (System.Security.SecurityException e)
			{
				strMsg = "セキュリティエラーです。\r\n" + e.Message;
				strMsg += "\r\n補足：.NET Frameworkアプリですので、他ホストの共有フォルダで実行しようとした場合にもこのエラーになります。";
				MessageBox.Show(strMsg, "中断終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (SqlException e)
			{
				strMsg = "予期せぬＤＢアクセス例外で終了しました。\r\n" + e.Message;
				MessageBox.Show(strMsg, "中断終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception e)
			{
				strMsg = "ＳＥエストproが予期せぬ例外で終了しました。\r\n" + e.Message;
				MessageBox.Show(strMsg, "中断終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally{
				//起動失敗後OR終了時何か知らんがカーソル戻しとく。
				if (Cursor.Current == Cursors.AppStarting ){
					Cursor.Current = crsSv;
				}
			}
		}
	}
}
