/*
 * Reads and writes Phong rows through SqlServerDataProvider, mostly by naming a Sproc_PHONG_
 * stored procedure and passing its arguments as DatabaseParamCls objects. Each method builds its
 * own provider and returns its result directly, a DataTable for reads and a bool for writes, so no
 * state carries over between calls. SelectInfoWhere works differently: it assembles a SELECT in a
 * StringBuilder and appends one AND clause for each filter the caller sets. It then groups the
 * result so that each Phong appears once, with a TongSV count of matching Sinhvien rows.
 * SelectListByIdPhong is the one method here that calls a SINHVIEN procedure.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace StudentHostel.DataAccessLayer
{
    /// <summary>
    /// Has no fields. Each procedure parameter name in the DatabaseParamCls objects must match the
    /// stored procedure's declaration exactly.
    /// </summary>
    public class PHONGDAL
    {
       

        public PHONGDAL()
        {

        }


         /// <summary>
         /// Takes no filters, so the procedure alone decides which Phong rows come back, including
         /// any with IsDelete set.
         /// </summary>
         public DataTable SelectAll()
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_SelectAll";
            return dataAccess.GetRecordSet(sql, System.Data.CommandType.StoredProcedure);
        }


        /// <summary>
        /// Takes no arguments and returns whatever Sproc_Phong_SelectInfo yields. Note the
        /// different casing of Phong in this procedure name compared with the others.
        /// </summary>
        public DataTable SelectInfo()
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_Phong_SelectInfo";
            return dataAccess.GetRecordSet(sql, System.Data.CommandType.StoredProcedure);
        }
        public DataTable SelectInfoWhere(string tenPhong, string soLuongToiDa, int idKhuVuc, int idBGHD, int kieuPhong)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            StringBuilder strSql = new StringBuilder();
            List<forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls> parameters = new List<forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls>();
            // The INNER JOINs to KHUVUC and BieuGiaHoaDon drop any Phong whose IdKhuVuc or IdBGHD
            // has no match. The LEFT JOIN to Sinhvien keeps a Phong that has no Sinhvien rows, and
            // because COUNT(s.IdSV) skips the NULLs from that join, such a Phong gets TongSV 0.
            // LoaiPhong is shown as N'Nam' for 1 and N'Nữ' for any other value. The trailing space
            // after IsDelete =0 keeps the first appended AND separate from it.
            string sqlSelect = @" SELECT p.[IdPhong] ,p.[TenPhong] ,p.[IdKhuVuc],case  [LoaiPhong] WHEN 1 THEN N'Nam' ELSE N'Nữ' END AS [LoaiPhong] ,p.[SoLuongToiDa] ,p.IdBGHD ,p.[IsDelete],k.TenKhuVuc, bghd.TenBG,COUNT( s.IdSV) AS TongSV FROM [dbo].[Phong] p INNER JOIN KHUVUC k ON k.IdKhuVuc = p.IdKhuVuc	INNER JOIN BieuGiaHoaDon bghd ON bghd.IdBGHD = p.IdBGHD left JOIN Sinhvien s ON s.IdPhong = p.IdPhong WHERE p.IsDelete =0 ";

            strSql.Append(sqlSelect);
            // This is a case-insensitive contains match: both sides are upper-cased and the value
            // is wrapped in %, so "b2" becomes %B2% and matches any TenPhong containing B2. The
            // value goes in as a parameter rather than into the SQL text.
            if (tenPhong != null && !tenPhong.Equals(""))
            {
                strSql.Append("AND UPPER(p.[TenPhong]) LIKE @tenPhong ");
                parameters.Add(new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@tenPhong", "%" + tenPhong.ToUpper() + "%"));
            }
            // soLuongToiDa arrives as a string and is passed as is, without being parsed here. SQL
            // Server performs the comparison against the column.
            if (soLuongToiDa != null && !soLuongToiDa.Equals(""))
            {
                strSql.Append("AND p.[SoLuongToiDa] = @soLuongToiDa ");
                parameters.Add(new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@soLuongToiDa", soLuongToiDa));
            }
            // Positive idKhuVuc and idBGHD values are written into the SQL text as numbers rather
            // than added as parameters. As a result, parameters holds at most the two string
            // filters.
            if (idKhuVuc > 0)
            {
                strSql.AppendFormat("AND k.[IdKhuVuc] = {0}", idKhuVuc);
            }
            if (idBGHD > 0)
            {
                strSql.AppendFormat("AND bghd.[IdBGHD] = {0}", idBGHD);
            }
            // The threshold is -1 rather than 0, so kieuPhong 0 still adds AND [LoaiPhong] = 0. In
            // the WHERE clause, [LoaiPhong] refers to the stored column and not the CASE alias
            // from the SELECT, so the raw number is compared.
            if (kieuPhong > -1)
            {
                strSql.AppendFormat("AND [LoaiPhong] = {0}", kieuPhong);
            }
            
            // COUNT(s.IdSV) makes this GROUP BY necessary, and it must list every non-aggregated
            // column of sqlSelect. Any column added to the SELECT has to be added here too, or SQL
            // Server rejects the query. The leading space separates it from a filter clause that
            // ends without one.
            strSql.Append(" GROUP BY  p.[IdPhong] ,p.[TenPhong] ,p.[IdKhuVuc] ,[LoaiPhong], p.[SoLuongToiDa] ,p.IdBGHD  ,p.[IsDelete],k.TenKhuVuc,bghd.TenBG");

            
            // parameters.ToArray() is empty when neither string filter is set. CommandType.Text is
            // passed because the builder holds a full query, not a procedure name.
            return dataAccess.GetRecordSet(strSql.ToString(), parameters.ToArray(), System.Data.CommandType.Text);

        }
        public DataTable SelectListByIdKhuVuc(int wIdKhuVuc)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_SelectListByIdKhuVuc";
            return dataAccess.GetRecordSet(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdKhuVuc", wIdKhuVuc) }, System.Data.CommandType.StoredProcedure);
        }

        public DataTable SelectListByIdBGHD(int wIdBGHD)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_SelectListByIdBGHD";
            return dataAccess.GetRecordSet(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdBGHD", wIdBGHD) }, System.Data.CommandType.StoredProcedure);
        }

        public DataTable SelectOnlyByIdPhong(int wIdPhong)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_SelectOnlyByIdPhong";
            return dataAccess.GetRecordSet(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdPhong", wIdPhong) }, System.Data.CommandType.StoredProcedure);
        }

        /// <summary>
        /// Looks up by name instead of key. Whether the match ignores case or IsDelete is up to the
        /// procedure.
        /// </summary>
        public DataTable SelectOnlyByTenPhong(string wTenPhong)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_SelectOnlyByTenPhong";
            return dataAccess.GetRecordSet(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wTenPhong", wTenPhong) }, System.Data.CommandType.StoredProcedure);
        }

        /// <summary>
        /// The pair goes to one procedure, which decides how wIdPhong and wTenPhong combine.
        /// </summary>
        public DataTable SelectOnlyByIdPhongAndTenPhong(int wIdPhong, string wTenPhong)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_SelectOnlyByIdPhongAndTenPhong";
            return dataAccess.GetRecordSet(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdPhong", wIdPhong),
                                   new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wTenPhong", wTenPhong) }, System.Data.CommandType.StoredProcedure);
        }

        public DataTable SelectListByIdPhong(int IdPhong)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_SINHVIEN_SelectListByIdPhong";
            return dataAccess.GetRecordSet(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@IdPhong", IdPhong) }, System.Data.CommandType.StoredProcedure);
        }

        public bool UpdateOnlyByIdPhong(string TenPhong, int IdKhuVuc, int SoLuongToiDa, int IdBGHD, int KieuPhong, bool IsDelete, int wIdPhong)
        {

            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_UpdateOnlyByIdPhong";

            return dataAccess.ExecuteNonQuery(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@TenPhong", TenPhong),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@IdKhuVuc", IdKhuVuc),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@SoLuongToiDa", SoLuongToiDa),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@IdBGHD", IdBGHD),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@LoaiPhong", KieuPhong),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@IsDelete", IsDelete),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdPhong", wIdPhong) }, System.Data.CommandType.StoredProcedure);
        }

        /// <summary>
        /// Passes wIdPhong to the delete procedure. Whether that removes the row or only flags it
        /// is up to the procedure, and the bool comes straight from ExecuteNonQuery.
        /// </summary>
        public bool DeleteOnlyByIdPhong(int wIdPhong)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_DeleteOnlyByIdPhong";
            return dataAccess.ExecuteNonQuery(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdPhong", wIdPhong) },
                                     System.Data.CommandType.StoredProcedure);

        }

        public bool DeleteListByIdKhuVuc(int wIdKhuVuc)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_DeleteListByIdKhuVuc";
            return dataAccess.ExecuteNonQuery(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdKhuVuc", wIdKhuVuc) },
                                     System.Data.CommandType.StoredProcedure);

        }

        public bool DeleteListByIdBGHD(int wIdBGHD)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_DeleteListByIdBGHD";
            return dataAccess.ExecuteNonQuery(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdBGHD", wIdBGHD) },
                                     System.Data.CommandType.StoredProcedure);

        }

        /// <summary>
        /// No IdPhong is passed, so the new row's key is not chosen here. IsDelete is supplied by
        /// the caller, and passing true makes the new Phong invisible to SelectInfoWhere from the
        /// start.
        /// </summary>
        public bool Insert(string TenPhong, int IdKhuVuc, int SoLuongToiDa, int IdBGHD, int LoaiPhong, bool IsDelete)
        {

            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_Insert";

            return dataAccess.ExecuteNonQuery(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@TenPhong", TenPhong),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@IdKhuVuc", IdKhuVuc),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@SoLuongToiDa", SoLuongToiDa),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@IdBGHD", IdBGHD),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@LoaiPhong", LoaiPhong),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@IsDelete", IsDelete) }, System.Data.CommandType.StoredProcedure);
        }

        /// <summary>
        /// currentPage and size reach the procedure unchanged, with no check or offset computed
        /// here. Page numbering and the handling of zero or negative sizes belong to the procedure.
        /// </summary>
        public DataTable PagesAll(int currentPage, int size)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_PagesAll";
            return dataAccess.GetRecordSet(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage),
                        new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@size", size) }, System.Data.CommandType.StoredProcedure);
        }

        public DataTable PagesListByIdKhuVuc(int wIdKhuVuc, int currentPage, int size)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_PHONG_PagesListByIdKhuVuc";
            return dataAccess.GetRecordSet(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdKhuVuc", wIdKhuVuc),
                        new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage),
                        new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@size", size) }, System.Data.CommandType.StoredProcedure);
        }
    }
}
