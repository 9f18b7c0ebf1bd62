/*
 * Builds a DataSet whose tables come from the schema embedded as resource SeldeVel.dsEst.xsd, with
 * shortcuts to two of those tables.
 */
using System;
using System.Data;

namespace SeldeVel
{
	/// <summary>
	/// frmMain のデータセット(テーブル定義は dsEst.xsd)
	/// </summary>
	public class dsEst : DataSet
	{
		public dsEst()
		{
			using(System.IO.Stream s = GetType().Assembly.GetManifestResourceStream("SeldeVel.dsEst.xsd")) {
				ReadXmlSchema(s);
			}
		}
		public DataTable TFUNCTION
		{
			// The name indexer returns null when the schema defines no table with this name.
			get { return Tables["TFUNCTION"]; }
		}
		public DataTable VCHARGESUM
		{
			get { return Tables["VCHARGESUM"]; }
		}
	}
}
