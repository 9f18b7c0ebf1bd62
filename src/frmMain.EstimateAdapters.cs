/*
 * Sets up SQL data adapters, a grid-settings table and form properties, then ends deferred
 * initialization.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Xml.Serialization;
using System.Management;
using System.Globalization;

namespace SeldeVel
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// The EndInit and ResumeLayout calls stay last, so the batched settings take effect
		/// together.
		/// </summary>
		private void InitializeComponentPart5()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.sqlDeleteCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter(
				"@Original_CTITLE",
				System.Data.SqlDbType.VarChar,
				100,
				System.Data.ParameterDirection.Input,
				false,
				0,
				0,
				"CTITLE",
				System.Data.DataRowVersion.Original,
				null));
			this.sqlDeleteCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter(
				"@Original_CVALID",
				System.Data.SqlDbType.VarChar,
				1,
				System.Data.ParameterDirection.Input,
				false,
				0,
				0,
				"CVALID",
				System.Data.DataRowVersion.Original,
				null));
			this.sqlDeleteCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter(
				"@Original_NCOMPLEX",
				System.Data.SqlDbType.Int,
				4,
				System.Data.ParameterDirection.Input,
				false,
				0,
				0,
				"NCOMPLEX",
				System.Data.DataRowVersion.Original,
				null));
			this.sqlDeleteCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter(
				"@Original_NKIND",
				System.Data.SqlDbType.Int,
				4,
				System.Data.ParameterDirection.Input,
				false,
				0,
				0,
				"NKIND",
				System.Data.DataRowVersion.Original,
				null));
			this.sqlInsertCommand10.CommandText = "INSERT INTO dbo.TFP (CPROJID, NFUNCID, NADD, CVALID, CTITLE, NKIND, NCOMPLEX) VALUE" +
				"S (@CPROJID, @NFUNCID, @NADD, @CVALID, @CTITLE, @NKIND, @NCOMPLEX); SELECT CPROJI" +
				"D, NFUNCID, NADD, CVALID, CTITLE, NKIND, NCOMPLEX FROM dbo.TFP WHERE (CPROJID = @" +
				"CPROJID) AND (NADD = @NADD) AND (NFUNCID = @NFUNCID)";
			this.sqlInsertCommand10.Connection = this.sqlConn;
			this.sqlInsertCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlInsertCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFUNCID", System.Data.SqlDbType.Int, 4, "NFUNCID"));
			this.sqlInsertCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NADD", System.Data.SqlDbType.Int, 4, "NADD"));
			this.sqlInsertCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CVALID", System.Data.SqlDbType.VarChar, 1, "CVALID"));
			this.sqlInsertCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CTITLE", System.Data.SqlDbType.VarChar, 100, "CTITLE"));
			this.sqlInsertCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NKIND", System.Data.SqlDbType.Int, 4, "NKIND"));
			this.sqlInsertCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NCOMPLEX", System.Data.SqlDbType.Int, 4, "NCOMPLEX"));
			this.sqlSelectCommand21.CommandText = "SELECT CPROJID, NFUNCID, NADD, CVALID, CTITLE, NKIND, CKIND, NCOMPLEX, CCOMPLEX, " +
				"NFP FROM VFP";
			this.sqlSelectCommand21.Connection = this.sqlConn;
			this.sqlUpdateCommand10.CommandText = @"UPDATE dbo.TFP SET CPROJID = @CPROJID, NFUNCID = @NFUNCID, NADD = @NADD, CVALID = @CVALID, CTITLE = @CTITLE, NKIND = @NKIND, NCOMPLEX = @NCOMPLEX WHERE (CPROJID = @Original_CPROJID) AND (NADD = @Original_NADD) AND (NFUNCID = @Original_NFUNCID) AND (CTITLE = @Original_CTITLE OR @Original_CTITLE IS NULL AND CTITLE IS NULL) AND (CVALID = @Original_CVALID OR @Original_CVALID IS NULL AND CVALID IS NULL) AND (NCOMPLEX = @Original_NCOMPLEX) AND (NKIND = @Original_NKIND); SELECT CPROJID, NFUNCID, NADD, CVALID, CTITLE, NKIND, NCOMPLEX FROM dbo.TFP WHERE (CPROJID = @CPROJID) AND (NADD = @NADD) AND (NFUNCID = @NFUNCID)";
			this.sqlUpdateCommand10.Connection = this.sqlConn;
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFUNCID", System.Data.SqlDbType.Int, 4, "NFUNCID"));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NADD", System.Data.SqlDbType.Int, 4, "NADD"));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CVALID", System.Data.SqlDbType.VarChar, 1, "CVALID"));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CTITLE", System.Data.SqlDbType.VarChar, 100, "CTITLE"));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NKIND", System.Data.SqlDbType.Int, 4, "NKIND"));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NCOMPLEX", System.Data.SqlDbType.Int, 4, "NCOMPLEX"));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NADD", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NADD", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFUNCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFUNCID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CTITLE", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "CTITLE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CVALID", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CVALID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NCOMPLEX", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NCOMPLEX", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NKIND", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NKIND", System.Data.DataRowVersion.Original, null));
			this.daFpMatrix.SelectCommand = this.sqlSelectCommand22;
			this.daFpMatrix.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								 new System.Data.Common.DataTableMapping("Table", "MFPMATRIX", new System.Data.Common.DataColumnMapping[] {
																																																	   new System.Data.Common.DataColumnMapping("NKIND", "NKIND"),
																																																	   new System.Data.Common.DataColumnMapping("NCOMPLEX", "NCOMPLEX"),
																																																	   new System.Data.Common.DataColumnMapping("NFP", "NFP")})});
			this.sqlSelectCommand22.CommandText = "SELECT NKIND, NCOMPLEX, NFP FROM MFPMATRIX";
			this.sqlSelectCommand22.Connection = this.sqlConn;
			this.daFpAdj.DeleteCommand = this.sqlDeleteCommand11;
			this.daFpAdj.InsertCommand = this.sqlInsertCommand11;
			this.daFpAdj.SelectCommand = this.sqlSelectCommand23;
			this.daFpAdj.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							  new System.Data.Common.DataTableMapping("Table", "TFPADJ", new System.Data.Common.DataColumnMapping[] {
																																																		 new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
																																																		 new System.Data.Common.DataColumnMapping("NFUNCID", "NFUNCID"),
																																																		 new System.Data.Common.DataColumnMapping("NKIND", "NKIND"),
																																																		 new System.Data.Common.DataColumnMapping("NFPADJ", "NFPADJ")})});
			this.daFpAdj.UpdateCommand = this.sqlUpdateCommand11;
			this.sqlDeleteCommand11.CommandText = "DELETE FROM TFPADJ WHERE (CPROJID = @Original_CPROJID) AND (NFUNCID = @Original_N" +
				"FUNCID) AND (NKIND = @Original_NKIND) AND (NFPADJ = @Original_NFPADJ)";
			this.sqlDeleteCommand11.Connection = this.sqlConn;
			this.sqlDeleteCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFUNCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFUNCID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NKIND", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NKIND", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFPADJ", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFPADJ", System.Data.DataRowVersion.Original, null));
			this.sqlInsertCommand11.CommandText = "INSERT INTO TFPADJ(CPROJID, NFUNCID, NKIND, NFPADJ) VALUES (@CPROJID, @NFUNCID," +
				" @NKIND, @NFPADJ); SELECT CPROJID, NFUNCID, NKIND, NFPADJ FROM TFPADJ WHERE (CPR" +
				"OJID = @CPROJID) AND (NFUNCID = @NFUNCID) AND (NKIND = @NKIND)";
			this.sqlInsertCommand11.Connection = this.sqlConn;
			this.sqlInsertCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlInsertCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFUNCID", System.Data.SqlDbType.Int, 4, "NFUNCID"));
			this.sqlInsertCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NKIND", System.Data.SqlDbType.Int, 4, "NKIND"));
			this.sqlInsertCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFPADJ", System.Data.SqlDbType.Int, 4, "NFPADJ"));
			this.sqlSelectCommand23.CommandText = "SELECT CPROJID, NFUNCID, NSORT, NKIND, CKIND, NFPADJ, NFPADJDEF FROM VFPADJ";
			this.sqlSelectCommand23.Connection = this.sqlConn;
			this.sqlUpdateCommand11.CommandText = @"DELETE FROM TFPADJ WHERE (CPROJID = @Original_CPROJID) AND (NFUNCID = @Original_NFUNCID) AND (NKIND = @Original_NKIND) AND (NFPADJ = @Original_NFPADJ); INSERT INTO TFPADJ(CPROJID, NFUNCID, NKIND, NFPADJ) VALUES (@CPROJID, @NFUNCID, @NKIND, @NFPADJ); SELECT CPROJID, NFUNCID, NKIND, NFPADJ FROM TFPADJ WHERE (CPROJID = @CPROJID) AND (NFUNCID = @NFUNCID) AND (NKIND = @NKIND)";
			this.sqlUpdateCommand11.Connection = this.sqlConn;
			this.sqlUpdateCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFUNCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFUNCID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NKIND", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NKIND", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFPADJ", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFPADJ", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlUpdateCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFUNCID", System.Data.SqlDbType.Int, 4, "NFUNCID"));
			this.sqlUpdateCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NKIND", System.Data.SqlDbType.Int, 4, "NKIND"));
			this.sqlUpdateCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFPADJ", System.Data.SqlDbType.Int, 4, "NFPADJ"));
			this.daMCocomo.SelectCommand = this.sqlSelectCommand24;
			this.daMCocomo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								 new System.Data.Common.DataTableMapping("Table", "MCOCOMO", new System.Data.Common.DataColumnMapping[] {
																																																		new System.Data.Common.DataColumnMapping("NDKIND", "NDKIND"),
																																																		new System.Data.Common.DataColumnMapping("NDRIVER", "NDRIVER"),
																																																		new System.Data.Common.DataColumnMapping("NDRANK", "NDRANK"),
																																																		new System.Data.Common.DataColumnMapping("NVALUE", "NVALUE"),
																																																		new System.Data.Common.DataColumnMapping("CDEF", "CDEF"),
																																																		new System.Data.Common.DataColumnMapping("CNAME", "CNAME")})});
			this.sqlSelectCommand24.CommandText = "SELECT MCOCOMO.NDKIND, MCOCOMO.NDRIVER, MCOCOMO.NDRANK, MCOCOMO.NVALUE, MDIV.CNAME" +
				" FROM MCOCOMO INNER JOIN MDIV ON MDIV.NDID = 15 AND MCOCOMO.NDRANK = MDIV.NVAL";
			this.sqlSelectCommand24.Connection = this.sqlConn;
			this.daCocomo.DeleteCommand = this.sqlDeleteCommand12;
			this.daCocomo.InsertCommand = this.sqlInsertCommand12;
			this.daCocomo.SelectCommand = this.sqlSelectCommand25;
			this.daCocomo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							   new System.Data.Common.DataTableMapping("Table", "TCOCOMO", new System.Data.Common.DataColumnMapping[] {
																																																		  new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
																																																		  new System.Data.Common.DataColumnMapping("NFUNCID", "NFUNCID"),
																																																		  new System.Data.Common.DataColumnMapping("NDKIND", "NDKIND"),
																																																		  new System.Data.Common.DataColumnMapping("NDRIVER", "NDRIVER"),
																																																		  new System.Data.Common.DataColumnMapping("NDRANK", "NDRANK"),
																																																		  new System.Data.Common.DataColumnMapping("NVALUE", "NVALUE")})});
			this.daCocomo.UpdateCommand = this.sqlUpdateCommand12;
			this.sqlDeleteCommand12.CommandText = "DELETE FROM TCOCOMO WHERE (CPROJID = @Original_CPROJID) AND (NDKIND = @Original_N" +
				"DKIND) AND (NDRIVER = @Original_NDRIVER) AND (NFUNCID = @Original_NFUNCID) AND " +
				"(NDRANK = @Original_NDRANK) AND (NVALUE = @Original_NVALUE)";
			this.sqlDeleteCommand12.Connection = this.sqlConn;
			this.sqlDeleteCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NDKIND", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NDKIND", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NDRIVER", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NDRIVER", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFUNCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFUNCID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NDRANK", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NDRANK", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NVALUE", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NVALUE", System.Data.DataRowVersion.Original, null));
			this.sqlInsertCommand12.CommandText = "INSERT INTO TCOCOMO(CPROJID, NFUNCID, NDKIND, NDRIVER, NDRANK, NVALUE) VALUES (@C" +
				"PROJID, @NFUNCID, @NDKIND, @NDRIVER, @NDRANK, @NVALUE); SELECT CPROJID, NFUNCID," +
				" NDKIND, NDRIVER, NDRANK, NVALUE FROM TCOCOMO WHERE (CPROJID = @CPROJID) AND (NDK" +
				"IND = @NDKIND) AND (NDRIVER = @NDRIVER) AND (NFUNCID = @NFUNCID)";
			this.sqlInsertCommand12.Connection = this.sqlConn;
			this.sqlInsertCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlInsertCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFUNCID", System.Data.SqlDbType.Int, 4, "NFUNCID"));
			this.sqlInsertCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDKIND", System.Data.SqlDbType.Int, 4, "NDKIND"));
			this.sqlInsertCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDRIVER", System.Data.SqlDbType.Int, 4, "NDRIVER"));
			this.sqlInsertCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDRANK", System.Data.SqlDbType.Int, 4, "NDRANK"));
			this.sqlInsertCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NVALUE", System.Data.SqlDbType.Float, 8, "NVALUE"));
			this.sqlSelectCommand25.CommandText = @"SELECT VCOCOMO.CPROJID, VCOCOMO.NFUNCID, VCOCOMO.NDKIND, VCOCOMO.NDRIVER, VCOCOMO.NDRANK, VCOCOMO.NDRANK2, VCOCOMO.NVALUE, VCOCOMO.NVALUE2, VCOCOMO.CABB, VCOCOMO.CINFO, VCOCOMO.NDRANKDEF, VCOCOMO.NVALUEDEF, MDIV.CNAME AS CDRANK FROM VCOCOMO INNER JOIN MDIV ON MDIV.NDID = 15 AND MDIV.NVAL = VCOCOMO.NDRANK2";
			this.sqlSelectCommand25.Connection = this.sqlConn;
			this.sqlUpdateCommand12.CommandText = "DELETE FROM TCOCOMO WHERE (CPROJID = @Original_CPROJID) AND (NDKIND = @Original_N" +
				"DKIND) AND (NDRIVER = @Original_NDRIVER) AND (NFUNCID = @Original_NFUNCID) AND (" +
				"NDRANK = @Original_NDRANK) AND (NVALUE = @Original_NVALUE); INSERT INTO TCOCOMO(" +
				"CPROJID, NFUNCID, NDKIND, NDRIVER, NDRANK, NVALUE) VALUES (@CPROJID, @NFUNCID, @N" +
				"DKIND, @NDRIVER, @NDRANK, @NVALUE); SELECT CPROJID, NFUNCID, NDKIND, NDRIVER, NDR" +
				"ANK, NVALUE FROM TCOCOMO WHERE (CPROJID = @CPROJID) AND (NDKIND = @NDKIND) AND (ND" +
				"RIVER = @NDRIVER) AND (NFUNCID = @NFUNCID)";
			this.sqlUpdateCommand12.Connection = this.sqlConn;
			this.sqlUpdateCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NDKIND", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NDKIND", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NDRIVER", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NDRIVER", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFUNCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFUNCID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NDRANK", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NDRANK", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NVALUE", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NVALUE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlUpdateCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFUNCID", System.Data.SqlDbType.Int, 4, "NFUNCID"));
			this.sqlUpdateCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDKIND", System.Data.SqlDbType.Int, 4, "NDKIND"));
			this.sqlUpdateCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDRIVER", System.Data.SqlDbType.Int, 4, "NDRIVER"));
			this.sqlUpdateCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDRANK", System.Data.SqlDbType.Int, 4, "NDRANK"));
			this.sqlUpdateCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NVALUE", System.Data.SqlDbType.Float, 8, "NVALUE"));
			this.dsXml1.DataSetName = "dsXml";
			this.dsXml1.Locale = new System.Globalization.CultureInfo("ja-JP");
			this.dsXml1.Tables.AddRange(new System.Data.DataTable[] {
																		this.dataTable1});
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn1,
																			  this.dataColumn2,
																			  this.dataColumn3,
																			  this.dataColumn4,
																			  this.dataColumn5,
																			  this.dataColumn6,
																			  this.dataColumn7,
																			  this.dataColumn8,
																			  this.dataColumn9,
																			  this.dataColumn10,
																			  this.dataColumn11,
																			  this.dataColumn12,
																			  this.dataColumn13,
																			  this.dataColumn14});
			this.dataTable1.Constraints.AddRange(new System.Data.Constraint[] {
																				   new System.Data.UniqueConstraint("Constraint1", new string[] {
																																					"NCONFKEY"}, true)});
			this.dataTable1.PrimaryKey = new System.Data.DataColumn[] {
																		  this.dataColumn1};
			this.dataTable1.TableName = "GridConf";
			this.dataColumn1.AllowDBNull = false;
			this.dataColumn1.ColumnName = "NCONFKEY";
			this.dataColumn1.DataType = typeof(int);
			this.dataColumn2.AllowDBNull = false;
			this.dataColumn2.ColumnName = "CTITLE";
			this.dataColumn3.ColumnName = "AlternatingBackColor";
			this.dataColumn4.ColumnName = "BackgroundColor";
			this.dataColumn5.ColumnName = "CaptionBackColor";
			this.dataColumn6.ColumnName = "CaptionForeColor";
			this.dataColumn7.ColumnName = "GridLineColor";
			this.dataColumn8.ColumnName = "GridLineStyle";
			this.dataColumn8.DataType = typeof(int);
			this.dataColumn9.ColumnName = "HeaderBackColor";
			this.dataColumn10.ColumnName = "HeaderForeColor";
			this.dataColumn11.ColumnName = "SelectionBackColor";
			this.dataColumn12.ColumnName = "SelectionForeColor";
			this.dataColumn13.ColumnName = "RowHeaderWidth";
			this.dataColumn13.DataType = typeof(int);
			this.dataColumn14.ColumnName = "BackColor";
			this.dvGridView.AllowDelete = false;
			this.dvGridView.AllowEdit = false;
			this.dvGridView.AllowNew = false;
			this.dvGridView.Sort = "NCONFKEY";
			this.dvGridView.Table = this.dataTable1;
			this.dvFuncTmp.AllowDelete = false;
			this.dvFuncTmp.AllowNew = false;
			this.dvFuncTmp.Sort = "NFUNCID";
			this.dvFuncTmp.Table = this.dsEst1.TFUNCTION;
			this.daFuncCocomo.SelectCommand = this.sqlSelectCommand26;
			this.daFuncCocomo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "VFUNCCOCOMO", new System.Data.Common.DataColumnMapping[] {
																																																				 new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
																																																				 new System.Data.Common.DataColumnMapping("NFUNCID", "NFUNCID"),
																																																				 new System.Data.Common.DataColumnMapping("NSORT", "NSORT"),
																																																				 new System.Data.Common.DataColumnMapping("CFULLNAME", "CFULLNAME")})});
			this.sqlSelectCommand26.CommandText = "SELECT CPROJID, NFUNCID, NSORT, CFULLNAME FROM VFUNCCOCOMO";
			this.sqlSelectCommand26.Connection = this.sqlConn;
			this.daFuncFpAdj.SelectCommand = this.sqlSelectCommand27;
			this.daFuncFpAdj.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								  new System.Data.Common.DataTableMapping("Table", "VFUNCFPADJ", new System.Data.Common.DataColumnMapping[] {
																																																				new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
																																																				new System.Data.Common.DataColumnMapping("NFUNCID", "NFUNCID"),
																																																				new System.Data.Common.DataColumnMapping("NSORT", "NSORT"),
																																																				new System.Data.Common.DataColumnMapping("CFULLNAME", "CFULLNAME")})});
			this.sqlSelectCommand27.CommandText = "SELECT CPROJID, NFUNCID, NSORT, CFULLNAME FROM VFUNCFPADJ";
			this.sqlSelectCommand27.Connection = this.sqlConn;
			this.daMPriBase.SelectCommand = this.sqlSelectCommand15;
			this.daMPriBase.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								 new System.Data.Common.DataTableMapping("Table", "MPRIBASE", new System.Data.Common.DataColumnMapping[] {
																																																			 new System.Data.Common.DataColumnMapping("NPRIKIND", "NPRIKIND"),
																																																			 new System.Data.Common.DataColumnMapping("NSORT", "NSORT"),
																																																			 new System.Data.Common.DataColumnMapping("CPRINAME", "CPRINAME"),
																																																			 new System.Data.Common.DataColumnMapping("NBASE", "NBASE"),
																																																			 new System.Data.Common.DataColumnMapping("NFBASE", "NFBASE"),
																																																			 new System.Data.Common.DataColumnMapping("NFPPRI", "NFPPRI")})});
			this.sqlSelectCommand15.CommandText = "SELECT NPRIKIND, NSORT, CPRINAME, NBASE, NFBASE, NFPPRI FROM MPRIBASE";
			this.sqlSelectCommand15.Connection = this.sqlConn;
			this.daMProcess.SelectCommand = this.sqlSelectCommand28;
			this.daMProcess.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								  new System.Data.Common.DataTableMapping("Table", "MPROCESS", new System.Data.Common.DataColumnMapping[] {
																																																			  new System.Data.Common.DataColumnMapping("NPROCID", "NPROCID"),
																																																			  new System.Data.Common.DataColumnMapping("NSORT", "NSORT"),
																																																			  new System.Data.Common.DataColumnMapping("CPROCESS", "CPROCESS"),
																																																			  new System.Data.Common.DataColumnMapping("CDEF", "CDEF")})});
			this.sqlSelectCommand28.CommandText = "SELECT NPROCID, NSORT, CPROCESS, CDEF FROM MPROCESS";
			this.sqlSelectCommand28.Connection = this.sqlConn;
			this.daOtherItem.DeleteCommand = this.sqlDeleteCommand7;
			this.daOtherItem.InsertCommand = this.sqlInsertCommand7;
			this.daOtherItem.SelectCommand = this.sqlSelectCommand29;
			this.daOtherItem.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								  new System.Data.Common.DataTableMapping("Table", "TOTHERITEM", new System.Data.Common.DataColumnMapping[] {
																																																				 new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
																																																				 new System.Data.Common.DataColumnMapping("CKIND", "CKIND"),
																																																				 new System.Data.Common.DataColumnMapping("NADD", "NADD"),
																																																				 new System.Data.Common.DataColumnMapping("NSORT", "NSORT"),
																																																				 new System.Data.Common.DataColumnMapping("CTITLE", "CTITLE"),
																																																				 new System.Data.Common.DataColumnMapping("NPRICE", "NPRICE"),
																																																				 new System.Data.Common.DataColumnMapping("CMEMO", "CMEMO")})});
			this.daOtherItem.UpdateCommand = this.sqlUpdateCommand7;
			this.sqlDeleteCommand7.CommandText = "DELETE FROM TOTHERITEM WHERE (CKIND = @Original_CKIND) AND (CPROJID = @Original_" +
				"CPROJID) AND (NADD = @Original_NADD) AND (CTITLE = @Original_CTITLE) AND (NPRICE " +
				"= @Original_NPRICE OR @Original_NPRICE IS NULL AND NPRICE IS NULL) AND (NSORT = " +
				"@Original_NSORT OR @Original_NSORT IS NULL AND NSORT IS NULL)";
			this.sqlDeleteCommand7.Connection = this.sqlConn;
			this.sqlDeleteCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CKIND", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CKIND", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NADD", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NADD", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CTITLE", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "CTITLE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPRICE", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPRICE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSORT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NSORT", System.Data.DataRowVersion.Original, null));
			this.sqlInsertCommand7.CommandText = "INSERT INTO TOTHERITEM(CPROJID, CKIND, NADD, NSORT, CTITLE, NPRICE, CMEMO) VALUES" +
				" (@CPROJID, @CKIND, @NADD, @NSORT, @CTITLE, @NPRICE, @CMEMO); SELECT CPROJID, CKI" +
				"ND, NADD, NSORT, CTITLE, NPRICE, CMEMO FROM TOTHERITEM WHERE (CKIND = @CKIND) AND" +
				" (CPROJID = @CPROJID) AND (NADD = @NADD)";
			this.sqlInsertCommand7.Connection = this.sqlConn;
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CKIND", System.Data.SqlDbType.VarChar, 1, "CKIND"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NADD", System.Data.SqlDbType.Int, 4, "NADD"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSORT", System.Data.SqlDbType.Int, 4, "NSORT"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CTITLE", System.Data.SqlDbType.VarChar, 100, "CTITLE"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRICE", System.Data.SqlDbType.Money, 8, "NPRICE"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CMEMO", System.Data.SqlDbType.VarChar, 2147483647, "CMEMO"));
			this.sqlSelectCommand29.CommandText = "SELECT CPROJID, CKIND, NADD, NSORT, CTITLE, NPRICE, CMEMO FROM TOTHERITEM";
			this.sqlSelectCommand29.Connection = this.sqlConn;
			this.sqlUpdateCommand7.CommandText = "UPDATE TOTHERITEM SET CPROJID = @CPROJID, CKIND = @CKIND, NADD = @NADD, NSORT = @" +
				"NSORT, CTITLE = @CTITLE, NPRICE = @NPRICE, CMEMO = @CMEMO WHERE (CKIND = @Origin" +
				"al_CKIND) AND (CPROJID = @Original_CPROJID) AND (NADD = @Original_NADD) AND (CTIT" +
				"LE = @Original_CTITLE) AND (NPRICE = @Original_NPRICE OR @Original_NPRICE IS NULL" +
				" AND NPRICE IS NULL) AND (NSORT = @Original_NSORT OR @Original_NSORT IS NULL AND " +
				"NSORT IS NULL); SELECT CPROJID, CKIND, NADD, NSORT, CTITLE, NPRICE, CMEMO FROM T" +
				"OTHERITEM WHERE (CKIND = @CKIND) AND (CPROJID = @CPROJID) AND (NADD = @NADD)";
			this.sqlUpdateCommand7.Connection = this.sqlConn;
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CKIND", System.Data.SqlDbType.VarChar, 1, "CKIND"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NADD", System.Data.SqlDbType.Int, 4, "NADD"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSORT", System.Data.SqlDbType.Int, 4, "NSORT"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CTITLE", System.Data.SqlDbType.VarChar, 100, "CTITLE"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRICE", System.Data.SqlDbType.Money, 8, "NPRICE"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CMEMO", System.Data.SqlDbType.VarChar, 2147483647, "CMEMO"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CKIND", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CKIND", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NADD", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NADD", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CTITLE", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "CTITLE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPRICE", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPRICE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSORT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NSORT", System.Data.DataRowVersion.Original, null));
			this.daPrjHst.DeleteCommand = this.sqlDeleteCommand14;
			this.daPrjHst.InsertCommand = this.sqlInsertCommand14;
			this.daPrjHst.SelectCommand = this.sqlSelectCommand30;
			this.daPrjHst.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								new System.Data.Common.DataTableMapping("Table", "TPROJHST", new System.Data.Common.DataColumnMapping[] {
																																																			 new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
																																																			 new System.Data.Common.DataColumnMapping("NKIND", "NKIND"),
																																																			 new System.Data.Common.DataColumnMapping("NADD", "NADD"),
																																																			 new System.Data.Common.DataColumnMapping("DDATE", "DDATE"),
																																																			 new System.Data.Common.DataColumnMapping("NNUM", "NNUM"),
																																																			 new System.Data.Common.DataColumnMapping("NMONEY", "NMONEY"),
																																																			 new System.Data.Common.DataColumnMapping("CTEXT", "CTEXT"),
																																																			 new System.Data.Common.DataColumnMapping("CNOTE", "CNOTE")})});
			this.daPrjHst.UpdateCommand = this.sqlUpdateCommand14;
			this.sqlDeleteCommand14.CommandText = "DELETE FROM TPROJHST WHERE (CPROJID = @Original_CPROJID) AND (NADD = @Original_NA" +
				"DD) AND (NKIND = @Original_NKIND) AND (CTEXT = @Original_CTEXT OR @Original_CTEXT" +
				" IS NULL AND CTEXT IS NULL) AND (DDATE = @Original_DDATE OR @Original_DDATE IS NU" +
				"LL AND DDATE IS NULL) AND (NMONEY = @Original_NMONEY OR @Original_NMONEY IS NULL " +
				"AND NMONEY IS NULL) AND (NNUM = @Original_NNUM OR @Original_NNUM IS NULL AND NNUM" +
				" IS NULL)";
			this.sqlDeleteCommand14.Connection = this.sqlConn;
			this.sqlDeleteCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NADD", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NADD", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NKIND", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NKIND", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CTEXT", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "CTEXT", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_DDATE", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "DDATE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NMONEY", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NMONEY", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NNUM", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NNUM", System.Data.DataRowVersion.Original, null));
			this.sqlInsertCommand14.CommandText = "INSERT INTO TPROJHST(CPROJID, NKIND, NADD, DDATE, NNUM, NMONEY, CTEXT, CNOTE) VALU" +
				"ES (@CPROJID, @NKIND, @NADD, @DDATE, @NNUM, @NMONEY, @CTEXT, @CNOTE); SELECT CPRO" +
				"JID, NKIND, NADD, DDATE, NNUM, NMONEY, CTEXT, CNOTE FROM TPROJHST WHERE (CPROJID " +
				"= @CPROJID) AND (NADD = @NADD) AND (NKIND = @NKIND)";
			this.sqlInsertCommand14.Connection = this.sqlConn;
			this.sqlInsertCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlInsertCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NKIND", System.Data.SqlDbType.Int, 4, "NKIND"));
			this.sqlInsertCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NADD", System.Data.SqlDbType.Int, 4, "NADD"));
			this.sqlInsertCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DDATE", System.Data.SqlDbType.DateTime, 8, "DDATE"));
			this.sqlInsertCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NNUM", System.Data.SqlDbType.Int, 4, "NNUM"));
			this.sqlInsertCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NMONEY", System.Data.SqlDbType.Money, 8, "NMONEY"));
			this.sqlInsertCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CTEXT", System.Data.SqlDbType.VarChar, 100, "CTEXT"));
			this.sqlInsertCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CNOTE", System.Data.SqlDbType.VarChar, 2147483647, "CNOTE"));
			this.sqlSelectCommand30.CommandText = "SELECT CPROJID, NKIND, NADD, DDATE, NNUM, NMONEY, CTEXT, CNOTE FROM TPROJHST";
			this.sqlSelectCommand30.Connection = this.sqlConn;
			this.sqlUpdateCommand14.CommandText = "UPDATE TPROJHST SET CPROJID = @CPROJID, NKIND = @NKIND, NADD = @NADD, DDATE = @DD" +
				"ATE, NNUM = @NNUM, NMONEY = @NMONEY, CTEXT = @CTEXT, CNOTE = @CNOTE WHERE (CPROJID" +
				" = @Original_CPROJID) AND (NADD = @Original_NADD) AND (NKIND = @Original_NKIND) A" +
				"ND (CTEXT = @Original_CTEXT OR @Original_CTEXT IS NULL AND CTEXT IS NULL) AND (DDA" +
				"TE = @Original_DDATE OR @Original_DDATE IS NULL AND DDATE IS NULL) AND (NMONEY = @" +
				"Original_NMONEY OR @Original_NMONEY IS NULL AND NMONEY IS NULL) AND (NNUM = @Orig" +
				"inal_NNUM OR @Original_NNUM IS NULL AND NNUM IS NULL); SELECT CPROJID, NKIND, NAD" +
				"D, DDATE, NNUM, NMONEY, CTEXT, CNOTE FROM TPROJHST WHERE (CPROJID = @CPROJID) AND" +
				" (NADD = @NADD) AND (NKIND = @NKIND)";
			this.sqlUpdateCommand14.Connection = this.sqlConn;
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NKIND", System.Data.SqlDbType.Int, 4, "NKIND"));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NADD", System.Data.SqlDbType.Int, 4, "NADD"));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DDATE", System.Data.SqlDbType.DateTime, 8, "DDATE"));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NNUM", System.Data.SqlDbType.Int, 4, "NNUM"));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NMONEY", System.Data.SqlDbType.Money, 8, "NMONEY"));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CTEXT", System.Data.SqlDbType.VarChar, 100, "CTEXT"));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CNOTE", System.Data.SqlDbType.VarChar, 2147483647, "CNOTE"));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NADD", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NADD", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NKIND", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NKIND", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CTEXT", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "CTEXT", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_DDATE", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "DDATE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NMONEY", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NMONEY", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand14.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NNUM", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NNUM", System.Data.DataRowVersion.Original, null));
			this.daMConf.SelectCommand = this.sqlSelectCommand31;
			this.daMConf.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							  new System.Data.Common.DataTableMapping("Table", "MCONFIG", new System.Data.Common.DataColumnMapping[] {
																																																		  new System.Data.Common.DataColumnMapping("NCONFKEY", "NCONFKEY"),
																																																		  new System.Data.Common.DataColumnMapping("CCONF", "CCONF"),
																																																		  new System.Data.Common.DataColumnMapping("CFLG", "CFLG"),
																																																		  new System.Data.Common.DataColumnMapping("NINT", "NINT"),
																																																		  new System.Data.Common.DataColumnMapping("NPRI", "NPRI"),
																																																		  new System.Data.Common.DataColumnMapping("CSTR", "CSTR")})});
			this.sqlSelectCommand31.CommandText = "SELECT NCONFKEY, CCONF, CFLG, NINT, NPRI, CSTR FROM MCONFIG";
			this.sqlSelectCommand31.Connection = this.sqlConn;
			this.hlpMain.HelpNamespace = "SeldeVel.chm";
			this.daLngHour.SelectCommand = this.sqlSelectCommand32;
			this.daLngHour.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								 new System.Data.Common.DataTableMapping("Table", "VLNGHOUR", new System.Data.Common.DataColumnMapping[] {
																																																			 new System.Data.Common.DataColumnMapping("NLNG", "NLNG"),
																																																			 new System.Data.Common.DataColumnMapping("NHUSESUM", "NHUSESUM"),
																																																			 new System.Data.Common.DataColumnMapping("NUFPSUM", "NUFPSUM"),
																																																			 new System.Data.Common.DataColumnMapping("NFPSUM", "NFPSUM")})});
			this.sqlSelectCommand32.CommandText = "SELECT NLNG, NHUSESUM, NUFPSUM, NFPSUM FROM dbo.VLNGHOUR";
			this.sqlSelectCommand32.Connection = this.sqlConn;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
			this.ClientSize = new System.Drawing.Size(792, 553);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.dgFunc);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblProjName);
			this.Controls.Add(this.tvProj);
			this.Controls.Add(this.tbMain);
			this.Controls.Add(this.sbMain);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.hlpMain.SetHelpKeyword(this, "_RESOURCE/hlp_main.htm");
			this.hlpMain.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mmMain;
			this.MinimumSize = new System.Drawing.Size(800, 500);
			this.Name = "frmMain";
			this.hlpMain.SetShowHelp(this, true);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "ＳＥエストpro";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.Move += new System.EventHandler(this.frmMain_Move);
			((System.ComponentModel.ISupportInitialize)(this.spServerTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spServer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spUserTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spFuncSumTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spFuncSum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvProj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsEst1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgFunc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvFunc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgCharge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvVChargeSum)).EndInit();
			this.grpFP.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.grpEst.ResumeLayout(false);
			this.grpCocomo.ResumeLayout(false);
			this.grpStat.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsXml1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvFuncTmp)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
