namespace SeldeVel
{
    partial class frmMain
    {
        private void InitializeComponentPart4()
        {
            // 
            // daPurchase
            // 
            this.daPurchase.DeleteCommand = this.sqlDeleteCommand4;
            this.daPurchase.InsertCommand = this.sqlInsertCommand4;
            this.daPurchase.SelectCommand = this.sqlSelectCommand10;
            this.daPurchase.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "TPURCHASE", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
                        new System.Data.Common.DataColumnMapping("NADD", "NADD"),
                        new System.Data.Common.DataColumnMapping("NKIND", "NKIND"),
                        new System.Data.Common.DataColumnMapping("CPURCHASE", "CPURCHASE"),
                        new System.Data.Common.DataColumnMapping("NBUY", "NBUY"),
                        new System.Data.Common.DataColumnMapping("NPURONE", "NPURONE"),
                        new System.Data.Common.DataColumnMapping("NNUM", "NNUM"),
                        new System.Data.Common.DataColumnMapping("NPURDIS", "NPURDIS"),
                        new System.Data.Common.DataColumnMapping("NPURPRI", "NPURPRI"),
                        new System.Data.Common.DataColumnMapping("NSELONE", "NSELONE"),
                        new System.Data.Common.DataColumnMapping("NSELDIS", "NSELDIS"),
                        new System.Data.Common.DataColumnMapping("NSELPRI", "NSELPRI"),
                        new System.Data.Common.DataColumnMapping("CMEMO", "CMEMO")})});
            this.daPurchase.UpdateCommand = this.sqlUpdateCommand4;
            this.sqlDeleteCommand4.CommandText = "DELETE FROM TPURCHASE WHERE " +
                "(CPROJID = @Original_CPROJID) AND (NADD = @Original_NADD) AND (CPURCHASE = @Original_CPURCHASE) AND (NBUY = @Original_NBUY) AND (NKIND = @Original_NKIND) AND (NNUM = @Original_NNUM) AND (NPURDIS = @Original_NPURDIS) AND (NPURONE = @Original_NPURONE) AND (NPURPRI = @Original_NPURPRI) AND " +
                "(NSELDIS = @Original_NSELDIS) AND (NSELONE = @Original_NSELONE) AND (NSELPRI = @Original_NSELPRI) OR " +
                "(CPROJID = @Original_CPROJID) AND (NADD = @Original_NADD) AND (CPURCHASE = @Original_CPURCHASE) AND (NBUY = @Original_NBUY) AND (NKIND = @Original_NKIND) AND (NNUM = @Original_NNUM) AND (NPURDIS = @Original_NPURDIS) AND (NPURONE = @Original_NPURONE) AND (NPURPRI = @Original_NPURPRI) AND " +
                "(NSELDIS IS NULL) AND (NSELONE = @Original_NSELONE) AND (NSELPRI = @Original_NSELPRI) AND (@Original_NSELDIS IS NULL) OR " +
                "(CPROJID = @Original_CPROJID) AND (NADD = @Original_NADD) AND (CPURCHASE = @Original_CPURCHASE) AND (NBUY = @Original_NBUY) AND (NKIND = @Original_NKIND) AND (NNUM = @Original_NNUM) AND (NPURDIS = @Original_NPURDIS) AND (NPURONE = @Original_NPURONE) AND (NPURPRI = @Original_NPURPRI) AND " +
                "(NSELDIS = @Original_NSELDIS) AND (NSELONE IS NULL) AND (NSELPRI = @Original_NSELPRI) AND (@Original_NSELONE IS NULL) OR " +
                "(CPROJID = @Original_CPROJID) AND (NADD = @Original_NADD) AND (CPURCHASE = @Original_CPURCHASE) AND (NBUY = @Original_NBUY) AND (NKIND = @Original_NKIND) AND (NNUM = @Original_NNUM) AND (NPURDIS = @Original_NPURDIS) AND (NPURONE = @Original_NPURONE) AND (NPURPRI = @Original_NPURPRI) AND " +
                "(NSELDIS IS NULL) AND (NSELONE IS NULL) AND (NSELPRI = @Original_NSELPRI) AND (@Original_NSELDIS IS NULL) AND (@Original_NSELONE IS NULL) OR " +
                "(CPROJID = @Original_CPROJID) AND (NADD = @Original_NADD) AND (CPURCHASE = @Original_CPURCHASE) AND (NBUY = @Original_NBUY) AND (NKIND = @Original_NKIND) AND (NNUM = @Original_NNUM) AND (NPURDIS = @Original_NPURDIS) AND (NPURONE = @Original_NPURONE) AND (NPURPRI = @Original_NPURPRI) AND " +
                "(NSELDIS = @Original_NSELDIS) AND (NSELONE = @Original_NSELONE) AND (NSELPRI IS NULL) AND (@Original_NSELPRI IS NULL) OR " +
                "(CPROJID = @Original_CPROJID) AND (NADD = @Original_NADD) AND (CPURCHASE = @Original_CPURCHASE) AND (NBUY = @Original_NBUY) AND (NKIND = @Original_NKIND) AND (NNUM = @Original_NNUM) AND (NPURDIS = @Original_NPURDIS) AND (NPURONE = @Original_NPURONE) AND (NPURPRI = @Original_NPURPRI) AND " +
                "(NSELDIS IS NULL) AND (NSELONE = @Original_NSELONE) AND (NSELPRI IS NULL) AND (@Original_NSELDIS IS NULL) AND (@Original_NSELPRI IS NULL) OR " +
                "(CPROJID = @Original_CPROJID) AND (NADD = @Original_NADD) AND (CPURCHASE = @Original_CPURCHASE) AND (NBUY = @Original_NBUY) AND (NKIND = @Original_NKIND) AND (NNUM = @Original_NNUM) AND (NPURDIS = @Original_NPURDIS) AND (NPURONE = @Original_NPURONE) AND (NPURPRI = @Original_NPURPRI) AND " +
                "(NSELDIS = @Original_NSELDIS) AND (NSELONE IS NULL) AND (NSELPRI IS NULL) AND (@Original_NSELONE IS NULL) AND (@Original_NSELPRI IS NULL) OR " +
                "(CPROJID = @Original_CPROJID) AND (NADD = @Original_NADD) AND (CPURCHASE = @Original_CPURCHASE) AND (NBUY = @Original_NBUY) AND (NKIND = @Original_NKIND) AND (NNUM = @Original_NNUM) AND (NPURDIS = @Original_NPURDIS) AND (NPURONE = @Original_NPURONE) AND (NPURPRI = @Original_NPURPRI) AND " +
                "(NSELDIS IS NULL) AND (NSELONE IS NULL) AND (NSELPRI IS NULL) AND (@Original_NSELDIS IS NULL) AND (@Original_NSELONE IS NULL) AND (@Original_NSELPRI IS NULL)";
            this.sqlDeleteCommand4.Connection = this.sqlConn;
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NADD", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NADD", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPURCHASE", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "CPURCHASE", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NBUY", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NBUY", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NKIND", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NKIND", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NNUM", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NNUM", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPURDIS", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPURDIS", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPURONE", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPURONE", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPURPRI", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPURPRI", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSELDIS", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NSELDIS", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSELONE", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NSELONE", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSELPRI", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NSELPRI", System.Data.DataRowVersion.Original, null));
            this.sqlInsertCommand4.CommandText = "INSERT INTO TPURCHASE(CPROJID, NADD, NKIND, CPURCHASE, NBUY, NPURONE, NNUM, NPURDIS, " +
                "NPURPRI, NSELONE, NSELDIS, NSELPRI, CMEMO) VALUES (@CPROJID, @NADD, @NKIND, @CPURCHASE, " +
                "@NBUY, @NPURONE, @NNUM, @NPURDIS, @NPURPRI, @NSELONE, @NSELDIS, @NSELPRI, @CMEMO); " +
                "SELECT CPROJID, NADD, NKIND, CPURCHASE, NBUY, NPURONE, NNUM, NPURDIS, NPURPRI, NSELONE, " +
                "NSELDIS, NSELPRI, CMEMO FROM TPURCHASE WHERE (CPROJID = @CPROJID) AND (NADD = @NADD)";
            this.sqlInsertCommand4.Connection = this.sqlConn;
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NADD", System.Data.SqlDbType.Int, 4, "NADD"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NKIND", System.Data.SqlDbType.Int, 4, "NKIND"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPURCHASE", System.Data.SqlDbType.VarChar, 100, "CPURCHASE"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NBUY", System.Data.SqlDbType.Int, 4, "NBUY"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPURONE", System.Data.SqlDbType.Money, 8, "NPURONE"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NNUM", System.Data.SqlDbType.Int, 4, "NNUM"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPURDIS", System.Data.SqlDbType.Money, 8, "NPURDIS"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPURPRI", System.Data.SqlDbType.Money, 8, "NPURPRI"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSELONE", System.Data.SqlDbType.Money, 8, "NSELONE"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSELDIS", System.Data.SqlDbType.Money, 8, "NSELDIS"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSELPRI", System.Data.SqlDbType.Money, 8, "NSELPRI"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CMEMO", System.Data.SqlDbType.VarChar, 2147483647, "CMEMO"));
            this.sqlSelectCommand10.CommandText = "SELECT TPURCHASE.CPROJID, TPURCHASE.NADD, TPURCHASE.NKIND, TPURCHASE.CPURCHASE, " +
                "TPURCHASE.NBUY, TPURCHASE.NPURONE, TPURCHASE.NNUM, TPURCHASE.NPURDIS, TPURCHASE.NPURPRI, " +
                "TPURCHASE.NSELONE, TPURCHASE.NSELDIS, TPURCHASE.NSELPRI, TPURCHASE.CMEMO, MDIV.CNAME AS CKIND, " +
                "MDIV_1.CNAME AS CBUY FROM TPURCHASE INNER JOIN MDIV ON MDIV.NDID = 19 AND TPURCHASE.NKIND = MDIV.NVAL " +
                "INNER JOIN MDIV MDIV_1 ON MDIV_1.NDID = 16 AND TPURCHASE.NBUY = MDIV_1.NVAL";
            this.sqlSelectCommand10.Connection = this.sqlConn;
            this.sqlUpdateCommand4.CommandText = "UPDATE TPURCHASE SET CPROJID = @CPROJID, NADD = @NADD, NKIND = @NKIND, CPURCHASE = @CPURCHASE, " +
                "NBUY = @NBUY, NPURONE = @NPURONE, NNUM = @NNUM, NPURDIS = @NPURDIS, NPURPRI = @NPURPRI, " +
                "NSELONE = @NSELONE, NSELDIS = @NSELDIS, NSELPRI = @NSELPRI, CMEMO = @CMEMO WHERE " +
                "(CPROJID = @Original_CPROJID) AND (NADD = @Original_NADD) AND (CPURCHASE = @Original_CPURCHASE) " +
                "AND (NBUY = @Original_NBUY) AND (NKIND = @Original_NKIND) AND (NNUM = @Original_NNUM) " +
                "AND (NPURDIS = @Original_NPURDIS) AND (NPURONE = @Original_NPURONE) AND (NPURPRI = @Original_NPURPRI) " +
                "AND (NSELDIS = @Original_NSELDIS OR @Original_NSELDIS IS NULL AND NSELDIS IS NULL) " +
                "AND (NSELONE = @Original_NSELONE OR @Original_NSELONE IS NULL AND NSELONE IS NULL) " +
                "AND (NSELPRI = @Original_NSELPRI OR @Original_NSELPRI IS NULL AND NSELPRI IS NULL); " +
                "SELECT CPROJID, NADD, NKIND, CPURCHASE, NBUY, NPURONE, NNUM, NPURDIS, NPURPRI, NSELONE, " +
                "NSELDIS, NSELPRI, CMEMO FROM TPURCHASE WHERE (CPROJID = @CPROJID) AND (NADD = @NADD)";
            this.sqlUpdateCommand4.Connection = this.sqlConn;
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NADD", System.Data.SqlDbType.Int, 4, "NADD"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NKIND", System.Data.SqlDbType.Int, 4, "NKIND"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPURCHASE", System.Data.SqlDbType.VarChar, 100, "CPURCHASE"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NBUY", System.Data.SqlDbType.Int, 4, "NBUY"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPURONE", System.Data.SqlDbType.Money, 8, "NPURONE"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NNUM", System.Data.SqlDbType.Int, 4, "NNUM"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPURDIS", System.Data.SqlDbType.Money, 8, "NPURDIS"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPURPRI", System.Data.SqlDbType.Money, 8, "NPURPRI"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSELONE", System.Data.SqlDbType.Money, 8, "NSELONE"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSELDIS", System.Data.SqlDbType.Money, 8, "NSELDIS"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSELPRI", System.Data.SqlDbType.Money, 8, "NSELPRI"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CMEMO", System.Data.SqlDbType.VarChar, 2147483647, "CMEMO"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NADD", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NADD", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPURCHASE", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "CPURCHASE", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NBUY", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NBUY", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NKIND", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NKIND", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NNUM", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NNUM", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPURDIS", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPURDIS", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPURONE", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPURONE", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPURPRI", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPURPRI", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSELDIS", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NSELDIS", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSELONE", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NSELONE", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSELPRI", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NSELPRI", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CMEMO", System.Data.SqlDbType.VarChar, 2147483647, "CMEMO"));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CUSERID", System.Data.SqlDbType.VarChar, 32, "CUSERID"));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DUPDATE", System.Data.SqlDbType.DateTime, 8, "DUPDATE"));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPURCHASE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPURCHASE", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPURCHASE", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "CPURCHASE", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CUSERID", System.Data.SqlDbType.VarChar, 32, System.Data.ParameterDirection.Input, false, 0, 0, "CUSERID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_DUPDATE", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "DUPDATE", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NKIND", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NKIND", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPURONE", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPURONE", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSELONE", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NSELONE", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSORT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NSORT", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPURCHASE", System.Data.SqlDbType.Int, 4, "NPURCHASE"));
            this.daLang.SelectCommand = this.sqlSelectCommand16;
            this.daLang.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MLANG", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("NLANG", "NLANG"),
                        new System.Data.Common.DataColumnMapping("NSORT", "NSORT"),
                        new System.Data.Common.DataColumnMapping("CLANG", "CLANG"),
                        new System.Data.Common.DataColumnMapping("NCOEF", "NCOEF")})});
            this.sqlSelectCommand16.CommandText = "SELECT NLANG, NSORT, CLANG, NCOEF, CDEF FROM MLANG";
            this.sqlSelectCommand16.Connection = this.sqlConn;
            this.daFunc.DeleteCommand = this.sqlDeleteCommand8;
            this.daFunc.InsertCommand = this.sqlInsertCommand8;
            this.daFunc.SelectCommand = this.sqlSelectCommand17;
            this.daFunc.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "TFUNCTION", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
                        new System.Data.Common.DataColumnMapping("NFUNCID", "NFUNCID"),
                        new System.Data.Common.DataColumnMapping("NSORT", "NSORT"),
                        new System.Data.Common.DataColumnMapping("CPPROJID", "CPPROJID"),
                        new System.Data.Common.DataColumnMapping("NPFUNCID", "NPFUNCID"),
                        new System.Data.Common.DataColumnMapping("CVALID", "CVALID"),
                        new System.Data.Common.DataColumnMapping("NNUP", "NNUP"),
                        new System.Data.Common.DataColumnMapping("NIMP", "NIMP"),
                        new System.Data.Common.DataColumnMapping("NDIF", "NDIF"),
                        new System.Data.Common.DataColumnMapping("NRSK", "NRSK"),
                        new System.Data.Common.DataColumnMapping("NTRM", "NTRM"),
                        new System.Data.Common.DataColumnMapping("NLNG", "NLNG"),
                        new System.Data.Common.DataColumnMapping("CSFUNC", "CSFUNC"),
                        new System.Data.Common.DataColumnMapping("CLFUNC", "CLFUNC"),
                        new System.Data.Common.DataColumnMapping("NLOUFP", "NLOUFP"),
                        new System.Data.Common.DataColumnMapping("NLOC", "NLOC"),
                        new System.Data.Common.DataColumnMapping("NDISCOUNT", "NDISCOUNT"),
                        new System.Data.Common.DataColumnMapping("NHTOTAL", "NHTOTAL"),
                        new System.Data.Common.DataColumnMapping("NTOTAL", "NTOTAL"),
                        new System.Data.Common.DataColumnMapping("NPRICE", "NPRICE"),
                        new System.Data.Common.DataColumnMapping("NLOCSUM", "NLOCSUM")})});
            this.daFunc.UpdateCommand = this.sqlUpdateCommand8;
            this.sqlDeleteCommand8.CommandText = "DELETE FROM dbo.TFUNCTION WHERE (CPROJID = @Original_CPROJID) AND (NFUNCID = @Ori" +
                "ginal_NFUNCID) AND (CPPROJID = @Original_CPPROJID OR @Original_CPPROJID IS NULL " +
                "AND CPPROJID IS NULL) AND (CSFUNC = @Original_CSFUNC) AND (CVALID = @Original_CV" +
                "ALID OR @Original_CVALID IS NULL AND CVALID IS NULL) AND (NDIF = @Original_NDIF)" +
                " AND (NDISCOUNT = @Original_NDISCOUNT OR @Original_NDISCOUNT IS NULL AND NDISCOU" +
                "NT IS NULL) AND (NHTOTAL = @Original_NHTOTAL OR @Original_NHTOTAL IS NULL AND NH" +
                "TOTAL IS NULL) AND (NIMP = @Original_NIMP) AND (NLNG = @Original_NLNG) AND (NLOC " +
                "= @Original_NLOC OR @Original_NLOC IS NULL AND NLOC IS NULL) AND (NLOCSUM = @Orig" +
                "inal_NLOCSUM OR @Original_NLOCSUM IS NULL AND NLOCSUM IS NULL) AND (NLOUFP = @Ori" +
                "ginal_NLOUFP OR @Original_NLOUFP IS NULL AND NLOUFP IS NULL) AND (NNUP = @Origina" +
                "l_NNUP) AND (NPFUNCID = @Original_NPFUNCID OR @Original_NPFUNCID IS NULL AND NPFU" +
                "NCID IS NULL) AND (NPRICE = @Original_NPRICE OR @Original_NPRICE IS NULL AND NPRI" +
                "CE IS NULL) AND (NRSK = @Original_NRSK) AND (NSORT = @Original_NSORT OR @Origina" +
                "l_NSORT IS NULL AND NSORT IS NULL) AND (NTOTAL = @Original_NTOTAL OR @Original_NT" +
                "OTAL IS NULL AND NTOTAL IS NULL) AND (NTRM = @Original_NTRM)";
            this.sqlDeleteCommand8.Connection = this.sqlConn;
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFUNCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFUNCID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPPROJID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CSFUNC", System.Data.SqlDbType.VarChar, 80, System.Data.ParameterDirection.Input, false, 0, 0, "CSFUNC", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CVALID", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CVALID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NDIF", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NDIF", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NDISCOUNT", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NDISCOUNT", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NHTOTAL", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NHTOTAL", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NIMP", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NIMP", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NLNG", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NLNG", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NLOC", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NLOC", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NLOCSUM", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NLOCSUM", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NLOUFP", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 8, 2, "NLOUFP", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NNUP", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NNUP", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPFUNCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPFUNCID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPRICE", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPRICE", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NRSK", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NRSK", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSORT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NSORT", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NTOTAL", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NTOTAL", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NTRM", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NTRM", System.Data.DataRowVersion.Original, null));
            this.sqlInsertCommand8.CommandText = "INSERT INTO dbo.TFUNCTION(CPROJID, NFUNCID, NSORT, CPPROJID, NPFUNCID, CVALID, NN" +
                "UP, NIMP, NDIF, NRSK, NTRM, NLNG, CSFUNC, CLFUNC, NLOUFP, NLOC, NDISCOUNT, NHTOTA" +
                "L, NTOTAL, NPRICE, NLOCSUM) VALUES (@CPROJID, @NFUNCID, @NSORT, @CPPROJID, @NPFU" +
                "NCID, @CVALID, @NNUP, @NIMP, @NDIF, @NRSK, @NTRM, @NLNG, @CSFUNC, @CLFUNC, @NLOU" +
                "FP, @NLOC, @NDISCOUNT, @NHTOTAL, @NTOTAL, @NPRICE, @NLOCSUM); SELECT CPROJID, NF" +
                "UNCID, NSORT, CPPROJID, NPFUNCID, CVALID, NNUP, NIMP, NDIF, NRSK, NTRM, NLNG, CSF" +
                "UNC, CLFUNC, NLOUFP, NLOC, NDISCOUNT, NHTOTAL, NTOTAL, NPRICE, NLOCSUM FROM dbo.T" +
                "FUNCTION WHERE (CPROJID = @CPROJID) AND (NFUNCID = @NFUNCID)";
            this.sqlInsertCommand8.Connection = this.sqlConn;
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFUNCID", System.Data.SqlDbType.Int, 4, "NFUNCID"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSORT", System.Data.SqlDbType.Int, 4, "NSORT"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPPROJID", System.Data.SqlDbType.VarChar, 18, "CPPROJID"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPFUNCID", System.Data.SqlDbType.Int, 4, "NPFUNCID"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CVALID", System.Data.SqlDbType.VarChar, 1, "CVALID"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NNUP", System.Data.SqlDbType.Int, 4, "NNUP"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NIMP", System.Data.SqlDbType.Int, 4, "NIMP"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDIF", System.Data.SqlDbType.Int, 4, "NDIF"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NRSK", System.Data.SqlDbType.Int, 4, "NRSK"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NTRM", System.Data.SqlDbType.Int, 4, "NTRM"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NLNG", System.Data.SqlDbType.Int, 4, "NLNG"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CSFUNC", System.Data.SqlDbType.VarChar, 80, "CSFUNC"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CLFUNC", System.Data.SqlDbType.VarChar, 2147483647, "CLFUNC"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NLOUFP", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 8, 2, "NLOUFP", System.Data.DataRowVersion.Current, null));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NLOC", System.Data.SqlDbType.Int, 4, "NLOC"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDISCOUNT", System.Data.SqlDbType.Money, 8, "NDISCOUNT"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NHTOTAL", System.Data.SqlDbType.Int, 4, "NHTOTAL"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NTOTAL", System.Data.SqlDbType.Money, 8, "NTOTAL"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRICE", System.Data.SqlDbType.Money, 8, "NPRICE"));
            this.sqlInsertCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NLOCSUM", System.Data.SqlDbType.Int, 4, "NLOCSUM"));
            this.sqlSelectCommand17.CommandText = "SELECT CPROJID, NFUNCID, NSORT, CPPROJID, NPFUNCID, CVALID, NNUP, CNUP, NIMP, CI" +
                "MP, NDIF, CDIF, NRSK, CRSK, NTRM, CTRM, NLNG, CLANG, CSFUNC, CLFUNC, NLOUFP, NLOC," +
                " NDISCOUNT, NHTOTAL, NTOTAL, NPRICE, NLOCSUM FROM VFUNCLST";
            this.sqlSelectCommand17.Connection = this.sqlConn;
            this.sqlUpdateCommand8.CommandText = "UPDATE dbo.TFUNCTION SET CPROJID = @CPROJID, NFUNCID = @NFUNCID, NSORT = @NSORT, " +
                "CPPROJID = @CPPROJID, NPFUNCID = @NPFUNCID, CVALID = @CVALID, NNUP = @NNUP, NIMP = @NIMP, " +
                "NDIF = @NDIF, NRSK = @NRSK, NTRM = @NTRM, NLNG = @NLNG, CSFUNC = @CSFUNC, CLFUNC = @CLFUNC, " +
                "NLOUFP = @NLOUFP, NLOC = @NLOC, NDISCOUNT = @NDISCOUNT, NHTOTAL = @NHTOTAL, NTOTAL = @NTOTAL, " +
                "NPRICE = @NPRICE, NLOCSUM = @NLOCSUM WHERE (CPROJID = @Original_CPROJID) AND (NFUNCID = @Original_NFUNCID) " +
                "AND (CPPROJID = @Original_CPPROJID OR @Original_CPPROJID IS NULL AND CPPROJID IS NULL) " +
                "AND (CSFUNC = @Original_CSFUNC) AND (CVALID = @Original_CVALID OR @Original_CVALID IS NULL AND CVALID IS NULL) " +
                "AND (NDIF = @Original_NDIF) AND (NDISCOUNT = @Original_NDISCOUNT OR @Original_NDISCOUNT IS NULL AND NDISCOUNT IS NULL) " +
                "AND (NHTOTAL = @Original_NHTOTAL OR @Original_NHTOTAL IS NULL AND NHTOTAL IS NULL) " +
                "AND (NIMP = @Original_NIMP) AND (NLNG = @Original_NLNG) AND (NLOC = @Original_NLOC OR @Original_NLOC IS NULL AND NLOC IS NULL) " +
                "AND (NLOCSUM = @Original_NLOCSUM OR @Original_NLOCSUM IS NULL AND NLOCSUM IS NULL) " +
                "AND (NLOUFP = @Original_NLOUFP OR @Original_NLOUFP IS NULL AND NLOUFP IS NULL) AND (NNUP = @Original_NNUP) " +
                "AND (NPFUNCID = @Original_NPFUNCID OR @Original_NPFUNCID IS NULL AND NPFUNCID IS NULL) " +
                "AND (NPRICE = @Original_NPRICE OR @Original_NPRICE IS NULL AND NPRICE IS NULL) AND (NRSK = @Original_NRSK) " +
                "AND (NSORT = @Original_NSORT OR @Original_NSORT IS NULL AND NSORT IS NULL) " +
                "AND (NTOTAL = @Original_NTOTAL OR @Original_NTOTAL IS NULL AND NTOTAL IS NULL) AND (NTRM = @Original_NTRM); " +
                "SELECT CPROJID, NFUNCID, NSORT, CPPROJID, NPFUNCID, CVALID, NNUP, NIMP, NDIF, NRSK, NTRM, NLNG, CSFUNC, " +
                "CLFUNC, NLOUFP, NLOC, NDISCOUNT, NHTOTAL, NTOTAL, NPRICE, NLOCSUM FROM dbo.TFUNCTION " +
                "WHERE (CPROJID = @CPROJID) AND (NFUNCID = @NFUNCID)";
            this.sqlUpdateCommand8.Connection = this.sqlConn;
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFUNCID", System.Data.SqlDbType.Int, 4, "NFUNCID"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSORT", System.Data.SqlDbType.Int, 4, "NSORT"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPPROJID", System.Data.SqlDbType.VarChar, 18, "CPPROJID"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPFUNCID", System.Data.SqlDbType.Int, 4, "NPFUNCID"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CVALID", System.Data.SqlDbType.VarChar, 1, "CVALID"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NNUP", System.Data.SqlDbType.Int, 4, "NNUP"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NIMP", System.Data.SqlDbType.Int, 4, "NIMP"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDIF", System.Data.SqlDbType.Int, 4, "NDIF"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NRSK", System.Data.SqlDbType.Int, 4, "NRSK"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NTRM", System.Data.SqlDbType.Int, 4, "NTRM"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NLNG", System.Data.SqlDbType.Int, 4, "NLNG"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CSFUNC", System.Data.SqlDbType.VarChar, 80, "CSFUNC"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CLFUNC", System.Data.SqlDbType.VarChar, 2147483647, "CLFUNC"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NLOUFP", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 8, 2, "NLOUFP", System.Data.DataRowVersion.Current, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NLOC", System.Data.SqlDbType.Int, 4, "NLOC"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NDISCOUNT", System.Data.SqlDbType.Money, 8, "NDISCOUNT"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NHTOTAL", System.Data.SqlDbType.Int, 4, "NHTOTAL"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NTOTAL", System.Data.SqlDbType.Money, 8, "NTOTAL"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPRICE", System.Data.SqlDbType.Money, 8, "NPRICE"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NLOCSUM", System.Data.SqlDbType.Int, 4, "NLOCSUM"));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFUNCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFUNCID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPPROJID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CSFUNC", System.Data.SqlDbType.VarChar, 80, System.Data.ParameterDirection.Input, false, 0, 0, "CSFUNC", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CVALID", System.Data.SqlDbType.VarChar, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CVALID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NDIF", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NDIF", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NDISCOUNT", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NDISCOUNT", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NHTOTAL", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NHTOTAL", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NIMP", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NIMP", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NLNG", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NLNG", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NLOC", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NLOC", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NLOCSUM", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NLOCSUM", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NLOUFP", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 8, 2, "NLOUFP", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NNUP", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NNUP", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPFUNCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPFUNCID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPRICE", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NPRICE", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NRSK", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NRSK", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSORT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NSORT", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NTOTAL", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, 0, 0, "NTOTAL", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NTRM", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NTRM", System.Data.DataRowVersion.Original, null));
            // 
            // daCharge
            // 
            this.daCharge.DeleteCommand = this.sqlDeleteCommand9;
            this.daCharge.InsertCommand = this.sqlInsertCommand9;
            this.daCharge.SelectCommand = this.sqlSelectCommand18;
            this.daCharge.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "TCHARGE", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
                        new System.Data.Common.DataColumnMapping("NFUNCID", "NFUNCID"),
                        new System.Data.Common.DataColumnMapping("NPHASE", "NPHASE"),
                        new System.Data.Common.DataColumnMapping("CUSERID", "CUSERID"),
                        new System.Data.Common.DataColumnMapping("NSORT", "NSORT"),
                        new System.Data.Common.DataColumnMapping("NHOUR", "NHOUR")})});
            this.daCharge.UpdateCommand = this.sqlUpdateCommand9;
            this.sqlDeleteCommand9.CommandText = "DELETE FROM TCHARGE WHERE (CPROJID = @Original_CPROJID) AND (CUSERID = @Original" +
                "_CUSERID) AND (NFUNCID = @Original_NFUNCID) AND (NPHASE = @Original_NPHASE) AND " +
                "(NHOUR = @Original_NHOUR) AND (NSORT = @Original_NSORT OR @Original_NSORT IS NUL" +
                "L AND NSORT IS NULL)";
            this.sqlDeleteCommand9.Connection = this.sqlConn;
            this.sqlDeleteCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CUSERID", System.Data.SqlDbType.VarChar, 32, System.Data.ParameterDirection.Input, false, 0, 0, "CUSERID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFUNCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFUNCID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPHASE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPHASE", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NHOUR", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NHOUR", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSORT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NSORT", System.Data.DataRowVersion.Original, null));
            this.sqlInsertCommand9.CommandText = "INSERT INTO TCHARGE(CPROJID, NFUNCID, NPHASE, CUSERID, NSORT, NHOUR) VALUES (@CPR" +
                "OJID, @NFUNCID, @NPHASE, @CUSERID, @NSORT, @NHOUR); SELECT CPROJID, NFUNCID, NPHA" +
                "SE, CUSERID, NSORT, NHOUR FROM TCHARGE WHERE (CPROJID = @CPROJID) AND (CUSERID = " +
                "@CUSERID) AND (NFUNCID = @NFUNCID) AND (NPHASE = @NPHASE)";
            this.sqlInsertCommand9.Connection = this.sqlConn;
            this.sqlInsertCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
            this.sqlInsertCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFUNCID", System.Data.SqlDbType.Int, 4, "NFUNCID"));
            this.sqlInsertCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPHASE", System.Data.SqlDbType.Int, 4, "NPHASE"));
            this.sqlInsertCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CUSERID", System.Data.SqlDbType.VarChar, 32, "CUSERID"));
            this.sqlInsertCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSORT", System.Data.SqlDbType.Int, 4, "NSORT"));
            this.sqlInsertCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NHOUR", System.Data.SqlDbType.Int, 4, "NHOUR"));
            this.sqlSelectCommand18.CommandText = "SELECT CPROJID, NFUNCID, NPHASE, NSORT, CUSERID, CUSERNAME, NHOUR, NPROGRESS, NH" +
                "USE, NDPRI, NPRICE FROM VCHARGE";
            this.sqlSelectCommand18.Connection = this.sqlConn;
            this.sqlUpdateCommand9.CommandText = "UPDATE TCHARGE SET CPROJID = @CPROJID, NFUNCID = @NFUNCID, NPHASE = @NPHASE, CUSE" +
                "RID = @CUSERID, NSORT = @NSORT, NHOUR = @NHOUR WHERE (CPROJID = @Original_CPROJID" +
                ") AND (CUSERID = @Original_CUSERID) AND (NFUNCID = @Original_NFUNCID) AND (NPHAS" +
                "E = @Original_NPHASE) AND (NHOUR = @Original_NHOUR) AND (NSORT = @Original_NSORT " +
                "OR @Original_NSORT IS NULL AND NSORT IS NULL); SELECT CPROJID, NFUNCID, NPHASE, " +
                "CUSERID, NSORT, NHOUR FROM TCHARGE WHERE (CPROJID = @CPROJID) AND (CUSERID = @CUS" +
                "ERID) AND (NFUNCID = @NFUNCID) AND (NPHASE = @NPHASE)";
            this.sqlUpdateCommand9.Connection = this.sqlConn;
            this.sqlUpdateCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CPROJID", System.Data.SqlDbType.VarChar, 18, "CPROJID"));
            this.sqlUpdateCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NFUNCID", System.Data.SqlDbType.Int, 4, "NFUNCID"));
            this.sqlUpdateCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NPHASE", System.Data.SqlDbType.Int, 4, "NPHASE"));
            this.sqlUpdateCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CUSERID", System.Data.SqlDbType.VarChar, 32, "CUSERID"));
            this.sqlUpdateCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NSORT", System.Data.SqlDbType.Int, 4, "NSORT"));
            this.sqlUpdateCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NHOUR", System.Data.SqlDbType.Int, 4, "NHOUR"));
            this.sqlUpdateCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CUSERID", System.Data.SqlDbType.VarChar, 32, System.Data.ParameterDirection.Input, false, 0, 0, "CUSERID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFUNCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFUNCID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NPHASE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NPHASE", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NHOUR", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NHOUR", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NSORT", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NSORT", System.Data.DataRowVersion.Original, null));
            this.daPhaseHour.SelectCommand = this.sqlSelectCommand19;
            this.daPhaseHour.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "VPHASEHOUR", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
                        new System.Data.Common.DataColumnMapping("NFUNCID", "NFUNCID"),
                        new System.Data.Common.DataColumnMapping("NPHASE", "NPHASE"),
                        new System.Data.Common.DataColumnMapping("DDATES", "DDATES"),
                        new System.Data.Common.DataColumnMapping("CPHASE", "CPHASE"),
                        new System.Data.Common.DataColumnMapping("NHOURSUM", "NHOURSUM"),
                        new System.Data.Common.DataColumnMapping("NPRICESUM", "NPRICESUM")})});
            this.sqlSelectCommand19.CommandText = "SELECT CPROJID, NFUNCID, NPHASE, DDATES, CPHASE, NHOURSUM, NPRICESUM, NRATIO, CRA" +
                "TIO FROM dbo.VPHASEHOUR";
            this.sqlSelectCommand19.Connection = this.sqlConn;
            this.daVChargeSum.SelectCommand = this.sqlSelectCommand20;
            this.daVChargeSum.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "VCHARGESUM", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
                        new System.Data.Common.DataColumnMapping("CUSERID", "CUSERID"),
                        new System.Data.Common.DataColumnMapping("CUSERNAME", "CUSERNAME"),
                        new System.Data.Common.DataColumnMapping("NHOURSUMM", "NHOURSUMM"),
                        new System.Data.Common.DataColumnMapping("NPRICESUMM", "NPRICESUMM")})});
            this.sqlSelectCommand20.CommandText = "SELECT CPROJID, CUSERID, CUSERNAME, SUM(NHOURSUM) AS NHOURSUMM, SUM(NPRICESUM) AS" +
                " NPRICESUMM FROM VCHARGESUM GROUP BY CPROJID, CUSERID, CUSERNAME";
            this.sqlSelectCommand20.Connection = this.sqlConn;
            // 
            // daFP
            // 
            this.daFP.DeleteCommand = this.sqlDeleteCommand10;
            this.daFP.InsertCommand = this.sqlInsertCommand10;
            this.daFP.SelectCommand = this.sqlSelectCommand21;
            this.daFP.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "TFP", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("CPROJID", "CPROJID"),
                        new System.Data.Common.DataColumnMapping("NFUNCID", "NFUNCID"),
                        new System.Data.Common.DataColumnMapping("NADD", "NADD"),
                        new System.Data.Common.DataColumnMapping("CVALID", "CVALID"),
                        new System.Data.Common.DataColumnMapping("CTITLE", "CTITLE"),
                        new System.Data.Common.DataColumnMapping("NKIND", "NKIND"),
                        new System.Data.Common.DataColumnMapping("NCOMPLEX", "NCOMPLEX")})});
            this.daFP.UpdateCommand = this.sqlUpdateCommand10;
            this.sqlDeleteCommand10.CommandText = "DELETE FROM dbo.TFP WHERE (CPROJID = @Original_CPROJID) AND (NADD = @Original_NAD" +
                "D) AND (NFUNCID = @Original_NFUNCID) AND (CTITLE = @Original_CTITLE OR @Original_" +
                "CTITLE IS NULL AND CTITLE IS NULL) AND (CVALID = @Original_CVALID OR @Original_CV" +
                "ALID IS NULL AND CVALID IS NULL) AND (NCOMPLEX = @Original_NCOMPLEX) AND (NKIND =" +
                " @Original_NKIND)";
            this.sqlDeleteCommand10.Connection = this.sqlConn;
            this.sqlDeleteCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CPROJID", System.Data.SqlDbType.VarChar, 18, System.Data.ParameterDirection.Input, false, 0, 0, "CPROJID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NADD", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NADD", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_NFUNCID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "NFUNCID", System.Data.DataRowVersion.Original, null));
        }
    }
}
