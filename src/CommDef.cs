/*
 * Holds shared code values and small helpers: the numeric codes stored in MCONFIG, TOTHERITEM and
 * TPROJHST columns, the license limit flags, the insert/update/delete mode, a list item that shows
 * one string while carrying up to three values, and an empty Form base for the estimate screens.
 */
using System;
using System.Windows.Forms;

namespace SeldeVel
{
	/// <summary>
	/// MCONFIG.NCONFKEY の値
	/// </summary>
	public enum dmConf
	{
		v_major = 1,	//DBバージョン(メジャー)
		v_minor = 2,	//DBバージョン(マイナー)
		funcbit = 3,	//管理ビット
		fuser = 4,		//DB関数の所有者
		HofMonth = 5,	//人月あたりの時間
		ProfitRate = 6	//利益率の基準
	}
	/// <summary>
	/// ライセンスの制限フラグ
	/// </summary>
	public enum dmLicFlg
	{
		/// <summary>
		/// The values are distinct bits (1, 2, 4), so several limits can be combined in one
		/// integer; for example, 5 is d_ plus k_t.
		/// </summary>
		d_ = 1,			//期限日
		k_2 = 2,		//初回起動からの日数
		k_t = 4			//起動回数
	}
	/// <summary>
	/// TOTHERITEM.CKIND
	/// </summary>
	public enum mOtherItem
	{
		Price = 0,		//その他請求
		Cost = 1		//その他費用
	}
	/// <summary>
	/// TPROJHST.NKIND
	/// </summary>
	public enum Kind_TProjHst
	{
		Deliv_P = 1,	//納品予定日
		Accept_E = 2,	//検収予定日
		Deliv_E = 3		//完了予定日
	}
	/// <summary>
	/// 更新の種類
	/// </summary>
	public enum Mode
	{
		ctInsert = 1,
		ctUpdate = 2,
		ctDelete = 3
	}
	/// <summary>
	/// コンボボックス等の項目(表示文字列と値)
	/// </summary>
	public class ItemData
	{
		private string p_text;
		/// <summary>
		/// Only data is set by the constructor; data2 and data3 stay null until a caller fills
		/// them.
		/// </summary>
		public object data;
		public object data2;
		public object data3;

		public ItemData(string text, object data)
		{
			p_text = text;
			this.data = data;
		}
		/// <summary>
		/// ComboBox and ListBox show this string for an item when no DisplayMember is set.
		/// </summary>
		public override string ToString()
		{
			return p_text;
		}
	}
	/// <summary>
	/// 見積り系フォームの基底
	/// </summary>
	public class estForm : System.Windows.Forms.Form
	{
	}
}
