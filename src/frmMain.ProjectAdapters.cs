using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Management;

namespace SeldeVel
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adapters for customers, groups, MDIV, members, outputs, phases, milestones and purchase masters.
		/// </summary>
		private void InitializeComponentPart3()
		{
			this.label8.TextAlign = ContentAlignment.TopRight; this.label8.Visible = false;
			this.label34.Location = new System.Drawing.Point(137, 19);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(32, 16);
			this.label34.TabIndex = 18;
			this.label34.Text = "時間";
			this.grpStat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
			this.grpStat.Controls.Add(this.txtOutline);
			this.grpStat.Controls.Add(this.btnDelete);
			this.grpStat.Controls.Add(this.btnNew);
			this.grpStat.Controls.Add(this.btnUpdate);
			this.grpStat.Location = new System.Drawing.Point(4, 43);
			this.grpStat.Name = "grpStat";
			this.grpStat.Size = new System.Drawing.Size(576, 117);
			this.grpStat.TabIndex = 7;
			this.grpStat.TabStop = false;
			this.grpStat.Text = "基本情報";
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.BackColor = System.Drawing.SystemColors.Control;
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(byte)0), ((int)(byte)64), ((int)(byte)0));
			this.label5.Location = new System.Drawing.Point(0, 1);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(580, 20);
			this.label5.TabIndex = 1;
			this.label5.Text = "機能項目情報";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// daCust
			// 
            this.daCust.SelectCommand = this.sqlSelectCommand3;
            this.daCust.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            ((System.Data.Common.DataTableMapping)(new System.Data.Common.DataTableMapping("Table", "MCUSTOMER", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("CCUSTID", "CCUSTID"),
            new System.Data.Common.DataColumnMapping("CCUSTNAME", "CCUSTNAME"),
            new System.Data.Common.DataColumnMapping("NSORT", "NSORT")})))});
            this.sqlSelectCommand3.CommandText = @"SELECT CCUSTID, CCUSTNAME, NSORT FROM MCUSTOMER";
            this.sqlSelectCommand3.Connection = this.sqlConn;
			// 
			// daGrp
			// 
			this.daGrp.SelectCommand = this.sqlSelectCommand4;
			this.daGrp.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            ((System.Data.Common.DataTableMapping)(new System.Data.Common.DataTableMapping("Table", "VGRP", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("CGRPID", "CGRPID"),
            new System.Data.Common.DataColumnMapping("CPARID", "CPARID"),
            new System.Data.Common.DataColumnMapping("CFULLGRPNAME", "CFULLGRPNAME"),
            new System.Data.Common.DataColumnMapping("CGRPNAME", "CGRPNAME"),
            new System.Data.Common.DataColumnMapping("NSORT", "NSORT")})))});
            this.sqlSelectCommand4.CommandText = "SELECT CGRPID, CPARID, CFULLGRPNAME, CGRPNAME, NSORT FROM VGRP";
            this.sqlSelectCommand4.Connection = this.sqlConn;
			// 
			// daDiv
			// 
			this.daDiv.SelectCommand = this.sqlSelectCommand5;
			this.daDiv.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            ((System.Data.Common.DataTableMapping)(new System.Data.Common.DataTableMapping("Table", "MDIV", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("NDID", "NDID"),
            new System.Data.Common.DataColumnMapping("NVAL", "NVAL"),
            new System.Data.Common.DataColumnMapping("CNAME", "CNAME"),
            new System.Data.Common.DataColumnMapping("NCOEF", "NCOEF"),
            new System.Data.Common.DataColumnMapping("NCOEF2", "NCOEF2"),
            new System.Data.Common.DataColumnMapping("NCOEF3", "NCOEF3"),
            new System.Data.Common.DataColumnMapping("CDEF", "CDEF"),
            new System.Data.Common.DataColumnMapping("NSORT", "NSORT")})))});
            this.sqlSelectCommand5.CommandText = "SELECT NDID, NVAL, CNAME, NCOEF, NCOEF2, NCOEF3, CDEF, NSORT FROM MDIV";
            this.sqlSelectCommand5.Connection = this.sqlConn;
			// 
			// daMemb
			// 
			this.daMemb.DeleteCommand = this.sqlDeleteCommand2;
			this.daMemb.InsertCommand = this.sqlInsertCommand2;
            this.daMemb.SelectCommand = this.sqlSelectCommand6;
            this.daMemb.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            ((System.Data.Common.DataTableMapping)(new System.Data.Common.DataTableMapping("Table", "TMEMBER", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
            new System.Data.Common.DataColumnMapping("CUSERID", "CUSERID"),
            new System.Data.Common.DataColumnMapping("NSORT", "NSORT"),
            new System.Data.Common.DataColumnMapping("NJOBTYPE", "NJOBTYPE"),
            new System.Data.Common.DataColumnMapping("NFIXCOST", "NFIXCOST"),
            new System.Data.Common.DataColumnMapping("NHOURCOST", "NHOURCOST"),
            new System.Data.Common.DataColumnMapping("NOCCU", "NOCCU"),
            new System.Data.Common.DataColumnMapping("NINDIRECT", "NINDIRECT")})))});
            this.daMemb.UpdateCommand = this.sqlUpdateCommand2;
			// 
			// sqlDeleteCommand2
			// 
			this.sqlDeleteCommand2.CommandText = "DELETE FROM TMEMBER WHERE (CPROJID = @Original_CPROJID) AND (CUSERID = @Original_" +
				"CUSERID) AND (NFIXCOST = @Original_NFIXCOST) AND (NHOURCOST = @Original_NHOURCO" +
				"ST) AND (NINDIRECT = @Original_NINDIRECT) AND (NJOBTYPE = @Original_NJOBTYPE) A" +
				"ND (NOCCU = @Original_NOCCU) AND (NSORT = @Original_NSORT OR @Original_NSORT IS" +
				" NULL AND NSORT IS NULL)";
			this.sqlDeleteCommand2.Connection = this.sqlConn;
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CUSERID", System.Data.SqlDbType.VarChar, 32, System.Data.ParameterDirection.Input, false, 0, 0, "CUSERID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFIXCOST", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFIXCOST", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NHOURCOST", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NHOURCOST", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NINDIRECT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NINDIRECT", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NJOBTYPE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NJOBTYPE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NOCCU", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NOCCU", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSORT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NSORT", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand2
			// 
			this.sqlInsertCommand2.CommandText = @"INSERT INTO TMEMBER(CPROJID, CUSERID, NSORT, NJOBTYPE, NFIXCOST, NHOURCOST, NOCCU, NINDIRECT) VALUES (@CPROJID, @CUSERID, @NSORT, @NJOBTYPE, @NFIXCOST, @NHOURCOST, @NOCCU, @NINDIRECT); SELECT CPROJID, CUSERID, NSORT, NJOBTYPE, NFIXCOST, NHOURCOST, NOCCU, NINDIRECT FROM TMEMBER WHERE (CPROJID = @CPROJID) AND (CUSERID = @CUSERID)";
			this.sqlInsertCommand2.Connection = this.sqlConn;
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CUSERID", System.Data.SqlDbType.VarChar, 32, "CUSERID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSORT", System.Data.SqlDbType.Int, 4, "NSORT"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NJOBTYPE", System.Data.SqlDbType.Int, 4, "NJOBTYPE"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFIXCOST", System.Data.SqlDbType.Int, 4, "NFIXCOST"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NHOURCOST", System.Data.SqlDbType.Int, 4, "NHOURCOST"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NOCCU", System.Data.SqlDbType.Int, 4, "NOCCU"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NINDIRECT", System.Data.SqlDbType.Int, 4, "NINDIRECT"));
			// 
			// sqlSelectCommand6
			this.sqlSelectCommand6.CommandText = "SELECT TMEMBER.CPROJID, TMEMBER.CUSERID, TMEMBER.NSORT, TMEMBER.NJOBTYPE, TMEMBE" +
				"R.NFIXCOST, TMEMBER.NHOURCOST, TMEMBER.NOCCU, TMEMBER.NINDIRECT, MUSER.CUSERNAME" +
				", MDIV.CNAME AS CJTNAME, MUSER.CUSERINFO, MPRIPROG.NDPRI FROM TMEMBER INNER JOIN" +
				" MUSER ON TMEMBER.CUSERID = MUSER.CUSERID INNER JOIN MDIV ON MDIV.NDID = 17 AND" +
				" MDIV.NVAL = TMEMBER.NJOBTYPE INNER JOIN TPROJECT ON TMEMBER.CPROJID = TPROJECT." +
				"CPROJID INNER JOIN MPRIPROG ON TPROJECT.NPRIKIND = MPRIPROG.NPRIKIND AND MPRIPRO" +
				"G.CCKIND = \'0\' AND TMEMBER.NJOBTYPE = MPRIPROG.NJOBTYPE";
			this.sqlSelectCommand6.Connection = this.sqlConn;
			// 
			// sqlUpdateCommand2
			// 
			this.sqlUpdateCommand2.CommandText = @"UPDATE TMEMBER SET CPROJID = @CPROJID, CUSERID = @CUSERID, NSORT = @NSORT, NJOBTYPE = @NJOBTYPE, NFIXCOST = @NFIXCOST, NHOURCOST = @NHOURCOST, NOCCU = @NOCCU, NINDIRECT = @NINDIRECT WHERE (CPROJID = @Original_CPROJID) AND (CUSERID = @Original_CUSERID) AND (NFIXCOST = @Original_NFIXCOST) AND (NHOURCOST = @Original_NHOURCOST) AND (NINDIRECT = @Original_NINDIRECT) AND (NJOBTYPE = @Original_NJOBTYPE) AND (NOCCU = @Original_NOCCU) AND (NSORT = @Original_NSORT OR @Original_NSORT IS NULL AND NSORT IS NULL); SELECT CPROJID, CUSERID, NSORT, NJOBTYPE, NFIXCOST, NHOURCOST, NOCCU, NINDIRECT FROM TMEMBER WHERE (CPROJID = @CPROJID) AND (CUSERID = @CUSERID)";
			this.sqlUpdateCommand2.Connection = this.sqlConn;
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CUSERID", System.Data.SqlDbType.VarChar, 32, "CUSERID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSORT", System.Data.SqlDbType.Int, 4, "NSORT"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NJOBTYPE", System.Data.SqlDbType.Int, 4, "NJOBTYPE"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFIXCOST", System.Data.SqlDbType.Int, 4, "NFIXCOST"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NHOURCOST", System.Data.SqlDbType.Int, 4, "NHOURCOST"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NOCCU", System.Data.SqlDbType.Int, 4, "NOCCU"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NINDIRECT", System.Data.SqlDbType.Int, 4, "NINDIRECT"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CUSERID", System.Data.SqlDbType.VarChar, 32, System.Data.ParameterDirection.Input, false, 0, 0, "CUSERID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFIXCOST", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFIXCOST", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NHOURCOST", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NHOURCOST", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NINDIRECT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NINDIRECT", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NJOBTYPE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NJOBTYPE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NOCCU", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NOCCU", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSORT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NSORT", System.Data.DataRowVersion.Original, null));
			// 
			// daOutput
			// 
			this.daOutput.DeleteCommand = this.sqlDeleteCommand13;
			this.daOutput.InsertCommand = this.sqlInsertCommand13;
            this.daOutput.SelectCommand = this.sqlSelectCommand7;
            this.daOutput.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            ((System.Data.Common.DataTableMapping)(new System.Data.Common.DataTableMapping("Table", "TOUTPUT", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
            new System.Data.Common.DataColumnMapping("CMFLG", "CMFLG"),
            new System.Data.Common.DataColumnMapping("NOUTPUT", "NOUTPUT"),
            new System.Data.Common.DataColumnMapping("CMAKE", "CMAKE"),
            new System.Data.Common.DataColumnMapping("CHAVE", "CHAVE"),
            new System.Data.Common.DataColumnMapping("CDEMA", "CDEMA"),
            new System.Data.Common.DataColumnMapping("CFMT", "CFMT"),
            new System.Data.Common.DataColumnMapping("COUTPUT", "COUTPUT"),
            new System.Data.Common.DataColumnMapping("NPRI", "NPRI"),
            new System.Data.Common.DataColumnMapping("NPHASE", "NPHASE"),
            new System.Data.Common.DataColumnMapping("CNOTE", "CNOTE")})))});
            this.daOutput.UpdateCommand = this.sqlUpdateCommand13;
			// 
			// sqlDeleteCommand13
			// 
			this.sqlDeleteCommand13.CommandText = @"DELETE FROM dbo.TOUTPUT WHERE (CMFLG = @Original_CMFLG) AND (CPROJID = @Original_CPROJID) AND (NOUTPUT = @Original_NOUTPUT) AND (CDEMA = @Original_CDEMA OR @Original_CDEMA IS NULL AND CDEMA IS NULL) AND (CFMT = @Original_CFMT OR @Original_CFMT IS NULL AND CFMT IS NULL) AND (CHAVE = @Original_CHAVE OR @Original_CHAVE IS NULL AND CHAVE IS NULL) AND (CMAKE = @Original_CMAKE OR @Original_CMAKE IS NULL AND CMAKE IS NULL) AND (COUTPUT = @Original_COUTPUT OR @Original_COUTPUT IS NULL AND COUTPUT IS NULL) AND (NPHASE = @Original_NPHASE OR @Original_NPHASE IS NULL AND NPHASE IS NULL) AND (NPRI = @Original_NPRI OR @Original_NPRI IS NULL AND NPRI IS NULL)";
			this.sqlDeleteCommand13.Connection = this.sqlConn;
			this.sqlDeleteCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CMFLG", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CMFLG", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NOUTPUT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NOUTPUT", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CDEMA", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CDEMA", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CFMT", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CFMT", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CHAVE", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CHAVE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CMAKE", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CMAKE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_COUTPUT", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "COUTPUT", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPHASE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPHASE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPRI", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPRI", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand13
			// 
			this.sqlInsertCommand13.CommandText = @"INSERT INTO dbo.TOUTPUT(CPROJID, CMFLG, NOUTPUT, CMAKE, CHAVE, CDEMA, CFMT, COUTPUT, NPRI, NPHASE, CNOTE) VALUES (@CPROJID, @CMFLG, @NOUTPUT, @CMAKE, @CHAVE, @CDEMA, @CFMT, @COUTPUT, @NPRI, @NPHASE, @CNOTE); SELECT CPROJID, CMFLG, NOUTPUT, CMAKE, CHAVE, CDEMA, CFMT, COUTPUT, NPRI, NPHASE, CNOTE FROM dbo.TOUTPUT WHERE (CMFLG = @CMFLG) AND (CPROJID = @CPROJID) AND (NOUTPUT = @NOUTPUT)";
			this.sqlInsertCommand13.Connection = this.sqlConn;
			this.sqlInsertCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlInsertCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CMFLG", System.Data.SqlDbType.VarChar, 1, "CMFLG"));
			this.sqlInsertCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NOUTPUT", System.Data.SqlDbType.Int, 4, "NOUTPUT"));
			this.sqlInsertCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CMAKE", System.Data.SqlDbType.VarChar, 1, "CMAKE"));
			this.sqlInsertCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CHAVE", System.Data.SqlDbType.VarChar, 1, "CHAVE"));
			this.sqlInsertCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CDEMA", System.Data.SqlDbType.VarChar, 1, "CDEMA"));
			this.sqlInsertCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CFMT", System.Data.SqlDbType.VarChar, 1, "CFMT"));
			this.sqlInsertCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@COUTPUT", System.Data.SqlDbType.VarChar, 100, "COUTPUT"));
			this.sqlInsertCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRI", System.Data.SqlDbType.Money, 8, "NPRI"));
			this.sqlInsertCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPHASE", System.Data.SqlDbType.Int, 4, "NPHASE"));
			this.sqlInsertCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CNOTE", System.Data.SqlDbType.VarChar, 2147483647, "CNOTE"));
			// 
			// sqlSelectCommand7
			// 
			this.sqlSelectCommand7.CommandText = "SELECT CPROJID, CMFLG, NOUTPUT, CMAKE, CHAVE, CDEMA, CFMT, COUTPUT, NPRI, NPHASE," +
				" CNOTE FROM dbo.TOUTPUT";
			this.sqlSelectCommand7.Connection = this.sqlConn;
			// 
			// sqlUpdateCommand13
			// 
			this.sqlUpdateCommand13.CommandText = @"UPDATE dbo.TOUTPUT SET CPROJID = @CPROJID, CMFLG = @CMFLG, NOUTPUT = @NOUTPUT, CMAKE = @CMAKE, CHAVE = @CHAVE, CDEMA = @CDEMA, CFMT = @CFMT, COUTPUT = @COUTPUT, NPRI = @NPRI, NPHASE = @NPHASE, CNOTE = @CNOTE WHERE (CMFLG = @Original_CMFLG) AND (CPROJID = @Original_CPROJID) AND (NOUTPUT = @Original_NOUTPUT) AND (CDEMA = @Original_CDEMA OR @Original_CDEMA IS NULL AND CDEMA IS NULL) AND (CFMT = @Original_CFMT OR @Original_CFMT IS NULL AND CFMT IS NULL) AND (CHAVE = @Original_CHAVE OR @Original_CHAVE IS NULL AND CHAVE IS NULL) AND (CMAKE = @Original_CMAKE OR @Original_CMAKE IS NULL AND CMAKE IS NULL) AND (COUTPUT = @Original_COUTPUT OR @Original_COUTPUT IS NULL AND COUTPUT IS NULL) AND (NPHASE = @Original_NPHASE OR @Original_NPHASE IS NULL AND NPHASE IS NULL) AND (NPRI = @Original_NPRI OR @Original_NPRI IS NULL AND NPRI IS NULL); SELECT CPROJID, CMFLG, NOUTPUT, CMAKE, CHAVE, CDEMA, CFMT, COUTPUT, NPRI, NPHASE, CNOTE FROM dbo.TOUTPUT WHERE (CMFLG = @CMFLG) AND (CPROJID = @CPROJID) AND (NOUTPUT = @NOUTPUT)";
			this.sqlUpdateCommand13.Connection = this.sqlConn;
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CMFLG", System.Data.SqlDbType.VarChar, 1, "CMFLG"));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NOUTPUT", System.Data.SqlDbType.Int, 4, "NOUTPUT"));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CMAKE", System.Data.SqlDbType.VarChar, 1, "CMAKE"));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CHAVE", System.Data.SqlDbType.VarChar, 1, "CHAVE"));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CDEMA", System.Data.SqlDbType.VarChar, 1, "CDEMA"));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CFMT", System.Data.SqlDbType.VarChar, 1, "CFMT"));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@COUTPUT", System.Data.SqlDbType.VarChar, 100, "COUTPUT"));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRI", System.Data.SqlDbType.Money, 8, "NPRI"));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPHASE", System.Data.SqlDbType.Int, 4, "NPHASE"));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CNOTE", System.Data.SqlDbType.VarChar, 2147483647, "CNOTE"));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CMFLG", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CMFLG", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NOUTPUT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NOUTPUT", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CDEMA", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CDEMA", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CFMT", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CFMT", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CHAVE", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CHAVE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CMAKE", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CMAKE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_COUTPUT", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "COUTPUT", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPHASE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPHASE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPRI", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPRI", System.Data.DataRowVersion.Original, null));
			// 
			// daMOutput
			// 
			this.daMOutput.SelectCommand = this.sqlSelectCommand8;
			this.daMOutput.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            ((System.Data.Common.DataTableMapping)(new System.Data.Common.DataTableMapping("Table", "MOUTPUT", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("NOUTPUT", "NOUTPUT"),
            new System.Data.Common.DataColumnMapping("NFIXPRI", "NFIXPRI"),
            new System.Data.Common.DataColumnMapping("NFIXPRIF", "NFIXPRIF"),
            new System.Data.Common.DataColumnMapping("NRATPRI", "NRATPRI"),
            new System.Data.Common.DataColumnMapping("NRATPRIF", "NRATPRIF")})))});
			this.sqlSelectCommand8.CommandText = "SELECT NOUTPUT, NFIXPRI, NFIXPRIF, NRATPRI, NRATPRIF FROM MOUTPUT";
			this.sqlSelectCommand8.Connection = this.sqlConn;
			// 
			// daPhase
			// 
			this.daPhase.DeleteCommand = this.sqlDeleteCommand3;
			this.daPhase.InsertCommand = this.sqlInsertCommand3;
            this.daPhase.SelectCommand = this.sqlSelectCommand9;
            this.daPhase.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            ((System.Data.Common.DataTableMapping)(new System.Data.Common.DataTableMapping("Table", "TPHASE", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
            new System.Data.Common.DataColumnMapping("NFUNCID", "NFUNCID"),
            new System.Data.Common.DataColumnMapping("NPHASE", "NPHASE"),
            new System.Data.Common.DataColumnMapping("NPROCID", "NPROCID"),
            new System.Data.Common.DataColumnMapping("NPHASEID", "NPHASEID"),
            new System.Data.Common.DataColumnMapping("CPHASE", "CPHASE"),
            new System.Data.Common.DataColumnMapping("DDATES", "DDATES"),
            new System.Data.Common.DataColumnMapping("DDATEE", "DDATEE")})))});
            this.daPhase.UpdateCommand = this.sqlUpdateCommand3;
			// 
			// sqlDeleteCommand3
			// 
			this.sqlDeleteCommand3.CommandText = "DELETE FROM dbo.TPHASE WHERE (CPROJID = @Original_CPROJID) AND (NPHASE = @Orig" +
				"inal_NPHASE) AND (CPHASE = @Original_CPHASE) AND (DDATEE = @Original_DDATEE OR " +
				"@Original_DDATEE IS NULL AND DDATEE IS NULL) AND (DDATES = @Original_DDATES OR " +
				"@Original_DDATES IS NULL AND DDATES IS NULL) AND (NPHASEID = @Original_NPHASEID" +
				" OR @Original_NPHASEID IS NULL AND NPHASEID IS NULL) AND (NPROCID = @Original_NP" +
				"ROCID OR @Original_NPROCID IS NULL AND NPROCID IS NULL) AND (NRATIO = @Original_" +
				"NRATIO OR @Original_NRATIO IS NULL AND NRATIO IS NULL) AND (CRATIO = @Original_C" +
				"RATIO)";
			this.sqlDeleteCommand3.Connection = this.sqlConn;
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPHASE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPHASE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPHASE", System.Data.SqlDbType.VarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "CPHASE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_DDATEE", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "DDATEE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_DDATES", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "DDATES", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPHASEID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPHASEID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPROCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPROCID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NRATIO", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 5, 2, "NRATIO", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CRATIO", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CRATIO", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand3
			// 
			this.sqlInsertCommand3.CommandText = @"INSERT INTO TPHASE (CPROJID, NPHASE, NPROCID, NPHASEID, CPHASE, NRATIO, CRATIO, DDATES, DDATEE) VALUES (@CPROJID, @NPHASE, @NPROCID, @NPHASEID, @CPHASE, @NRATIO, @CRATIO, @DDATES, @DDATEE); SELECT CPROJID, NPHASE, NPROCID, NPHASEID, CPHASE, NRATIO, CRATIO, DDATES, DDATEE FROM TPHASE WHERE (CPROJID = @CPROJID) AND (NPHASE = @NPHASE)";
			this.sqlInsertCommand3.Connection = this.sqlConn;
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPHASE", System.Data.SqlDbType.Int, 4, "NPHASE"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPROCID", System.Data.SqlDbType.Int, 4, "NPROCID"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPHASEID", System.Data.SqlDbType.Int, 4, "NPHASEID"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPHASE", System.Data.SqlDbType.VarChar, 60, "CPHASE"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NRATIO", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 5, 2, "NRATIO", System.Data.DataRowVersion.Current, null));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CRATIO", System.Data.SqlDbType.VarChar, 1, "CRATIO"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DDATES", System.Data.SqlDbType.DateTime, 8, "DDATES"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DDATEE", System.Data.SqlDbType.DateTime, 8, "DDATEE"));
			// 
			// sqlSelectCommand9
			// 
			this.sqlSelectCommand9.CommandText = "SELECT CPROJID, NPHASE, NPROCID, NPHASEID, CPHASE, NRATIO, CRATIO, DDATES, DDATE" +
				"E FROM dbo.TPHASE";
			this.sqlSelectCommand9.Connection = this.sqlConn;
			// 
			// sqlUpdateCommand3
			// 
			this.sqlUpdateCommand3.CommandText = @"UPDATE TPHASE SET CPROJID = @CPROJID, NPHASE = @NPHASE, NPROCID = @NPROCID, NPHASEID = @NPHASEID, CPHASE = @CPHASE, NRATIO = @NRATIO, CRATIO = @CRATIO, DDATES = @DDATES, DDATEE = @DDATEE WHERE (CPROJID = @Original_CPROJID) AND (NPHASE = @Original_NPHASE) AND (CRATIO = @Original_CRATIO) AND (CPHASE = @Original_CPHASE) AND (DDATEE = @Original_DDATEE OR @Original_DDATEE IS NULL AND DDATEE IS NULL) AND (DDATES = @Original_DDATES OR @Original_DDATES IS NULL AND DDATES IS NULL) AND (NPHASEID = @Original_NPHASEID OR @Original_NPHASEID IS NULL AND NPHASEID IS NULL) AND (NPROCID = @Original_NPROCID OR @Original_NPROCID IS NULL AND NPROCID IS NULL) AND (NRATIO = @Original_NRATIO OR @Original_NRATIO IS NULL AND NRATIO IS NULL); SELECT CPROJID, NPHASE, NPROCID, NPHASEID, CPHASE, NRATIO, CRATIO, DDATES, DDATEE FROM TPHASE WHERE (CPROJID = @CPROJID) AND (NPHASE = @NPHASE)";
			this.sqlUpdateCommand3.Connection = this.sqlConn;
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPHASE", System.Data.SqlDbType.Int, 4, "NPHASE"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPROCID", System.Data.SqlDbType.Int, 4, "NPROCID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPHASEID", System.Data.SqlDbType.Int, 4, "NPHASEID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPHASE", System.Data.SqlDbType.VarChar, 60, "CPHASE"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NRATIO", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 5, 2, "NRATIO", System.Data.DataRowVersion.Current, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CRATIO", System.Data.SqlDbType.VarChar, 1, "CRATIO"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DDATES", System.Data.SqlDbType.DateTime, 8, "DDATES"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DDATEE", System.Data.SqlDbType.DateTime, 8, "DDATEE"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPHASE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPHASE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CRATIO", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CRATIO", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPHASE", System.Data.SqlDbType.VarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "CPHASE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_DDATEE", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "DDATEE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_DDATES", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "DDATES", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPHASEID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPHASEID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPROCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPROCID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NRATIO", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 5, 2, "NRATIO", System.Data.DataRowVersion.Original, null));
			// 
			// daMPhase
			// 
			this.daMPhase.SelectCommand = this.sqlSelectCommand11;
			this.daMPhase.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            ((System.Data.Common.DataTableMapping)(new System.Data.Common.DataTableMapping("Table", "MPHASE", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("NPROCID", "NPROCID"),
            new System.Data.Common.DataColumnMapping("NPHASEID", "NPHASEID"),
            new System.Data.Common.DataColumnMapping("NSORT", "NSORT"),
            new System.Data.Common.DataColumnMapping("CPHASE", "CPHASE")})))});
			this.sqlSelectCommand11.CommandText = "SELECT NPROCID, NPHASEID, NORDER, CPHASE, NRATIO, CRATIO FROM dbo.MPHASE";
			this.sqlSelectCommand11.Connection = this.sqlConn;
			// 
			// daMilestone
			// 
			this.daMilestone.DeleteCommand = this.sqlDeleteCommand5;
			this.daMilestone.InsertCommand = this.sqlInsertCommand5;
            this.daMilestone.SelectCommand = this.sqlSelectCommand12;
            this.daMilestone.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            ((System.Data.Common.DataTableMapping)(new System.Data.Common.DataTableMapping("Table", "TMILESTONE", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
            new System.Data.Common.DataColumnMapping("NPHASE", "NPHASE"),
            new System.Data.Common.DataColumnMapping("NADD", "NADD"),
            new System.Data.Common.DataColumnMapping("CMS", "CMS"),
            new System.Data.Common.DataColumnMapping("NPROGRESS", "NPROGRESS")})))});
            this.daMilestone.UpdateCommand = this.sqlUpdateCommand5;
			// 
			// sqlDeleteCommand5
			// 
			this.sqlDeleteCommand5.CommandText = "DELETE FROM TMILESTONE WHERE (CPROJID = @Original_CPROJID) AND (NADD = @Origina" +
				"l_NADD) AND (NPHASE = @Original_NPHASE) AND (CMS = @Original_CMS) AND (NPROGRESS" +
				" = @Original_NPROGRESS OR @Original_NPROGRESS IS NULL AND NPROGRESS IS NULL)";
			this.sqlDeleteCommand5.Connection = this.sqlConn;
			this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NADD", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NADD", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPHASE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPHASE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CMS", System.Data.SqlDbType.VarChar, 200, System.Data.ParameterDirection.Input, false, 0, 0, "CMS", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPROGRESS", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPROGRESS", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand5
			// 
			this.sqlInsertCommand5.CommandText = "INSERT INTO TMILESTONE(CPROJID, NPHASE, NADD, CMS, NPROGRESS) VALUES (@CPROJID, " +
				"@NPHASE, @NADD, @CMS, @NPROGRESS); SELECT CPROJID, NPHASE, NADD, CMS, NPROGRESS " +
				"FROM TMILESTONE WHERE (CPROJID = @CPROJID) AND (NADD = @NADD) AND (NPHASE = @NPH" +
				"ASE)";
			this.sqlInsertCommand5.Connection = this.sqlConn;
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPHASE", System.Data.SqlDbType.Int, 4, "NPHASE"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NADD", System.Data.SqlDbType.Int, 4, "NADD"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CMS", System.Data.SqlDbType.VarChar, 200, "CMS"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPROGRESS", System.Data.SqlDbType.Int, 4, "NPROGRESS"));
			// 
			// sqlSelectCommand12
			// 
			this.sqlSelectCommand12.CommandText = "SELECT CPROJID, NPHASE, NADD, CMS, NPROGRESS FROM TMILESTONE";
			this.sqlSelectCommand12.Connection = this.sqlConn;
			// 
			// sqlUpdateCommand5
			// 
			this.sqlUpdateCommand5.CommandText = "UPDATE TMILESTONE SET CPROJID = @CPROJID, NPHASE = @NPHASE, NADD = @NADD, CMS =" +
				" @CMS, NPROGRESS = @NPROGRESS WHERE (CPROJID = @Original_CPROJID) AND (NADD = @O" +
				"riginal_NADD) AND (NPHASE = @Original_NPHASE) AND (CMS = @Original_CMS) AND (NPR" +
				"OGRESS = @Original_NPROGRESS OR @Original_NPROGRESS IS NULL AND NPROGRESS IS NUL" +
				"L); SELECT CPROJID, NPHASE, NADD, CMS, NPROGRESS FROM TMILESTONE WHERE (CPROJID " +
				"= @CPROJID) AND (NADD = @NADD) AND (NPHASE = @NPHASE)";
			this.sqlUpdateCommand5.Connection = this.sqlConn;
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPHASE", System.Data.SqlDbType.Int, 4, "NPHASE"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NADD", System.Data.SqlDbType.Int, 4, "NADD"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CMS", System.Data.SqlDbType.VarChar, 200, "CMS"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPROGRESS", System.Data.SqlDbType.Int, 4, "NPROGRESS"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NADD", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NADD", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPHASE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPHASE", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CMS", System.Data.SqlDbType.VarChar, 200, System.Data.ParameterDirection.Input, false, 0, 0, "CMS", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPROGRESS", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPROGRESS", System.Data.DataRowVersion.Original, null));
			// 
			// daMMilestone
			// 
			this.daMMilestone.SelectCommand = this.sqlSelectCommand13;
			this.daMMilestone.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            ((System.Data.Common.DataTableMapping)(new System.Data.Common.DataTableMapping("Table", "MMILESTONE", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("NPROCID", "NPROCID"),
            new System.Data.Common.DataColumnMapping("NPHASEID", "NPHASEID"),
            new System.Data.Common.DataColumnMapping("NADD", "NADD"),
            new System.Data.Common.DataColumnMapping("CMS", "CMS"),
            new System.Data.Common.DataColumnMapping("NPROGRESS", "NPROGRESS")})))});
			this.sqlSelectCommand13.CommandText = "SELECT NPROCID, NPHASEID, NADD, CMS, NPROGRESS FROM MMILESTONE";
			this.sqlSelectCommand13.Connection = this.sqlConn;
			// 
			// daMPurchase
			// 
			this.daMPurchase.DeleteCommand = this.sqlDeleteCommand6;
			this.daMPurchase.InsertCommand = this.sqlInsertCommand6;
            this.daMPurchase.SelectCommand = this.sqlSelectCommand14;
            this.daMPurchase.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            ((System.Data.Common.DataTableMapping)(new System.Data.Common.DataTableMapping("Table", "MPURCHASE", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("NPURCHASE", "NPURCHASE"),
            new System.Data.Common.DataColumnMapping("NSORT", "NSORT"),
            new System.Data.Common.DataColumnMapping("NKIND", "NKIND"),
            new System.Data.Common.DataColumnMapping("CPURCHASE", "CPURCHASE"),
            new System.Data.Common.DataColumnMapping("NPURONE", "NPURONE"),
            new System.Data.Common.DataColumnMapping("NSELONE", "NSELONE"),
            new System.Data.Common.DataColumnMapping("CMEMO", "CMEMO"),
            new System.Data.Common.DataColumnMapping("CUSERID", "CUSERID"),
            new System.Data.Common.DataColumnMapping("DUPDATE", "DUPDATE")})))});
            this.daMPurchase.UpdateCommand = this.sqlUpdateCommand6;
			// 
			// sqlDeleteCommand6
			// 
			this.sqlDeleteCommand6.CommandText = "DELETE FROM MPURCHASE WHERE (NPURCHASE = @Original_NPURCHASE) AND (CPURCHASE = " +
				"@Original_CPURCHASE) AND (CUSERID = @Original_CUSERID OR @Original_CUSERID IS NUL" +
				"L AND CUSERID IS NULL) AND (DUPDATE = @Original_DUPDATE OR @Original_DUPDATE IS " +
				"NULL AND DUPDATE IS NULL) AND (NKIND = @Original_NKIND) AND (NPURONE = @Original" +
				"_NPURONE) AND (NSELONE = @Original_NSELONE OR @Original_NSELONE IS NULL AND NSEL" +
				"ONE IS NULL) AND (NSORT = @Original_NSORT OR @Original_NSORT IS NULL AND NSORT I" +
				"S NULL)";
			this.sqlDeleteCommand6.Connection = this.sqlConn;
			this.sqlDeleteCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPURCHASE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPURCHASE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPURCHASE", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "CPURCHASE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CUSERID", System.Data.SqlDbType.VarChar, 32, System.Data.ParameterDirection.Input, false, 0, 0, "CUSERID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_DUPDATE", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "DUPDATE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NKIND", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NKIND", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPURONE", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPURONE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSELONE", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NSELONE", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSORT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NSORT", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand6
			// 
			this.sqlInsertCommand6.CommandText = @"INSERT INTO MPURCHASE(NSORT, NKIND, CPURCHASE, NPURONE, NSELONE, CMEMO, CUSERID, DUPDATE) VALUES (@NSORT, @NKIND, @CPURCHASE, @NPURONE, @NSELONE, @CMEMO, @CUSERID, @DUPDATE); SELECT NPURCHASE, NSORT, NKIND, CPURCHASE, NPURONE, NSELONE, CMEMO, CUSERID, DUPDATE FROM MPURCHASE WHERE (NPURCHASE = @@IDENTITY)";
			this.sqlInsertCommand6.Connection = this.sqlConn;
			this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSORT", System.Data.SqlDbType.Int, 4, "NSORT"));
			this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NKIND", System.Data.SqlDbType.Int, 4, "NKIND"));
			this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPURCHASE", System.Data.SqlDbType.VarChar, 100, "CPURCHASE"));
			this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPURONE", System.Data.SqlDbType.Money, 8, "NPURONE"));
			this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSELONE", System.Data.SqlDbType.Money, 8, "NSELONE"));
			this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CMEMO", System.Data.SqlDbType.VarChar, 2147483647, "CMEMO"));
			this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CUSERID", System.Data.SqlDbType.VarChar, 32, "CUSERID"));
			this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DUPDATE", System.Data.SqlDbType.DateTime, 8, "DUPDATE"));
			// 
			// sqlSelectCommand14
			// 
			this.sqlSelectCommand14.CommandText = "SELECT NPURCHASE, NSORT, NKIND, CPURCHASE, NPURONE, NSELONE, CMEMO, CUSERID, DUP" +
				"DATE FROM MPURCHASE";
			this.sqlSelectCommand14.Connection = this.sqlConn;
			// 
			// sqlUpdateCommand6
			// 
			this.sqlUpdateCommand6.CommandText = "UPDATE MPURCHASE SET NSORT = @NSORT, NKIND = @NKIND, CPURCHASE = @CPURCHASE, NP" +
				"URONE = @NPURONE, NSELONE = @NSELONE, CMEMO = @CMEMO, CUSERID = @CUSERID, DUPDA" +
				"TE = @DUPDATE WHERE (NPURCHASE = @Original_NPURCHASE) AND (CPURCHASE = @Original_" +
				"CPURCHASE) AND (CUSERID = @Original_CUSERID OR @Original_CUSERID IS NULL AND CU" +
				"SERID IS NULL) AND (DUPDATE = @Original_DUPDATE OR @Original_DUPDATE IS NULL AND" +
				" DUPDATE IS NULL) AND (NKIND = @Original_NKIND) AND (NPURONE = @Original_NPURONE" +
				") AND (NSELONE = @Original_NSELONE OR @Original_NSELONE IS NULL AND NSELONE IS N" +
				"ULL) AND (NSORT = @Original_NSORT OR @Original_NSORT IS NULL AND NSORT IS NULL);" +
				" SELECT NPURCHASE, NSORT, NKIND, CPURCHASE, NPURONE, NSELONE, CMEMO, CUSERID, DUP" +
				"DATE FROM MPURCHASE WHERE (NPURCHASE = @NPURCHASE)";
			this.sqlUpdateCommand6.Connection = this.sqlConn;
			this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSORT", System.Data.SqlDbType.Int, 4, "NSORT"));
			this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NKIND", System.Data.SqlDbType.Int, 4, "NKIND"));
			this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPURCHASE", System.Data.SqlDbType.VarChar, 100, "CPURCHASE"));
			this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPURONE", System.Data.SqlDbType.Money, 8, "NPURONE"));
			this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSELONE", System.Data.SqlDbType.Money, 8, "NSELONE"));
		}
	}
}
