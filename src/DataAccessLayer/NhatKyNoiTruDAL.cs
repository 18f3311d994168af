/*
 * Reads and writes NhatKyNoiTru rows in SQL Server through SqlServerDataProvider, mostly by naming
 * a stored procedure that starts with Sproc_NhatKyNoiTru_ and passing its arguments as
 * DatabaseParamCls objects. Each method builds a fresh provider, runs one command and returns the
 * provider's result directly: a DataTable for reads and a bool for writes. The class keeps no
 * state between calls, so methods can run in any order on any instance. Two internal methods use
 * inline SQL against [dbo].[NhatKyNoiTru] instead. One reads rows with NoiTru=1 for an IdSV, and
 * the other rewrites LyDo, NgayRa, NoiTru and GhiChu of one entry.
 */
using System;
using System.Data;

namespace StudentHostel.DataAccessLayer
{
    /// <summary>
    /// Has no fields. Each public method maps onto exactly one stored procedure, and the string
    /// given to each DatabaseParamCls has to match that procedure's parameter name exactly.
    /// </summary>
    public class NhatKyNoiTruDAL
    {
       

        /// <summary>
        /// Empty because there is nothing to set up: every method creates its own provider.
        /// </summary>
        public NhatKyNoiTruDAL()
        {

        }


         /// <summary>
         /// Takes no arguments, so the stored procedure alone decides which rows and columns come
         /// back. CommandType.StoredProcedure is passed because sql holds a procedure name, not a
         /// query.
         /// </summary>
         public DataTable SelectAll()
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_SelectAll";
            return dataAccess.GetRecordSet(sql, System.Data.CommandType.StoredProcedure);
        }
    
         public DataTable SelectListByIdSV(int wIdSV)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_SelectListByIdSV";
            return dataAccess.GetRecordSet(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdSV",wIdSV) }, System.Data.CommandType.StoredProcedure);
        }
    
         public DataTable SelectListByIdPhong(int wIdPhong)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_SelectListByIdPhong";
            return dataAccess.GetRecordSet(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdPhong",wIdPhong) }, System.Data.CommandType.StoredProcedure);
        }
    
         /// <summary>
         /// Returns the provider's DataTable as is. Nothing here limits it to one row, so how many
         /// rows a MaNhatKy yields is up to the procedure.
         /// </summary>
         public DataTable SelectOnlyByMaNhatKy(int wMaNhatKy)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_SelectOnlyByMaNhatKy";
            return dataAccess.GetRecordSet(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wMaNhatKy",wMaNhatKy) }, System.Data.CommandType.StoredProcedure);
        }
    
         /// <summary>
         /// Every column value goes to the procedure together with wMaNhatKy as the key. There is
         /// no way here to leave a field out, so a caller changing one field has to supply the
         /// others too, including NgayRa, which Insert never sets. UpdateNoiTru is the narrower
         /// path that leaves IdSV, IdPhong and NgayVao out.
         /// </summary>
         public bool UpdateOnlyByMaNhatKy(int IdSV,int IdPhong,DateTime NgayVao,string LyDo,DateTime NgayRa,bool NoiTru,string GhiChu,int wMaNhatKy)
        {

            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_UpdateOnlyByMaNhatKy";

            return dataAccess.ExecuteNonQuery(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@IdSV",IdSV),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@IdPhong",IdPhong),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@NgayVao",NgayVao),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@LyDo",LyDo),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@NgayRa",NgayRa),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@NoiTru",NoiTru),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@GhiChu",GhiChu),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wMaNhatKy",wMaNhatKy) }, System.Data.CommandType.StoredProcedure);
        }
    
         public DataTable SelectListByIdSVAndIdPhong(int wIdPhong,int wIdSV)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_SelectListByIdSVAndIdPhong";
            return dataAccess.GetRecordSet(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdPhong",wIdPhong),
                                   new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdSV",wIdSV) }, System.Data.CommandType.StoredProcedure);
        }
    
         /// <summary>
         /// Deletes by the single key MaNhatKy, whereas the two methods that follow pass IdSV or
         /// IdPhong instead.
         /// </summary>
         public bool DeleteOnlyByMaNhatKy(int wMaNhatKy)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_DeleteOnlyByMaNhatKy";
            return dataAccess.ExecuteNonQuery(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wMaNhatKy",wMaNhatKy) },
                                     System.Data.CommandType.StoredProcedure);
        
        }
    
         public bool DeleteListByIdSV(int wIdSV)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_DeleteListByIdSV";
            return dataAccess.ExecuteNonQuery(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdSV",wIdSV) },
                                     System.Data.CommandType.StoredProcedure);
        
        }
    
         public bool DeleteListByIdPhong(int wIdPhong)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_DeleteListByIdPhong";
            return dataAccess.ExecuteNonQuery(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdPhong",wIdPhong) },
                                     System.Data.CommandType.StoredProcedure);
        
        }
    
         /// <summary>
         /// Neither MaNhatKy nor NgayRa is passed, so any value those columns get on a new row
         /// comes from the procedure or the table. NoiTru is taken from the caller rather than
         /// fixed to true.
         /// </summary>
         public bool Insert(int IdSV,int IdPhong,DateTime NgayVao,string LyDo,bool NoiTru,string GhiChu)
        {

            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_Insert";

            return dataAccess.ExecuteNonQuery(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@IdSV",IdSV),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@IdPhong",IdPhong),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@NgayVao",NgayVao),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@LyDo",LyDo),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@NoiTru",NoiTru),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@GhiChu",GhiChu) }, System.Data.CommandType.StoredProcedure);
        }
    
         /// <summary>
         /// currentPage and size reach the procedure unchanged. This method neither checks them nor
         /// computes an offset, so the page numbering base and the handling of zero or negative
         /// values belong to the procedure.
         /// </summary>
         public DataTable PagesAll(int currentPage,int size)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_PagesAll";
            return dataAccess.GetRecordSet(sql,new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),
                        new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@size",size) }, System.Data.CommandType.StoredProcedure);
        }
    
         public DataTable PagesListByIdSV(int wIdSV,int currentPage,int size)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_PagesListByIdSV";
            return dataAccess.GetRecordSet(sql,new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdSV",wIdSV),
                        new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),
                        new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@size",size) }, System.Data.CommandType.StoredProcedure);
        }
    
         public DataTable PagesListByIdPhong(int wIdPhong,int currentPage,int size)
        {
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            string sql = "Sproc_NhatKyNoiTru_PagesListByIdPhong";
            return dataAccess.GetRecordSet(sql,new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@wIdPhong",wIdPhong),
                        new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),
                        new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@size",size) }, System.Data.CommandType.StoredProcedure);
        }


        /// <summary>
        /// Only rows of the student with NoiTru = 1 come back: the student's current open stay or
        /// stays. An empty table means the student has none. The SQL is plain text built from an
        /// int, so no stored procedure is involved.
        /// </summary>
        internal DataTable SelectNoiTruByIdSV(int idSV)
        {
            // For example, idSV 42 yields ...WHERE NoiTru=1 and [IdSV] = 42. A negative id such as
            // -5 yields [IdSV] = -5, which is still valid SQL and returns rows only if such an
            // IdSV exists.
            string sql = @"SELECT * FROM [dbo].[NhatKyNoiTru] WHERE NoiTru=1 and [IdSV] = " + idSV;
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            // Uses the GetRecordSet overload that takes only the SQL string, unlike the other
            // reads, which also pass a CommandType.
            return dataAccess.GetRecordSet(sql);
        }

        /// <summary>
        /// Rewrites LyDo, NgayRa, NoiTru and GhiChu of the row whose MaNhatKy equals maNhatKyNoiTru
        /// and leaves IdSV, IdPhong and NgayVao untouched. For example, UpdateNoiTru(5, null, d,
        /// null, false) writes LyDo = '', NgayRa = d, NoiTru = false and GhiChu = '' where MaNhatKy
        /// = 5.
        /// </summary>
        internal bool UpdateNoiTru(int maNhatKyNoiTru, string lyDo, DateTime ngayRa, string ghiChu, bool noiTru)
        {
            // Inline SQL rather than a procedure, which is why CommandType.Text is passed below.
            // Every @ name in this text must appear in the parameter array with the same spelling.
            string sql = @"UPDATE [dbo].[NhatKyNoiTru] SET [LyDo] = @LyDo,[NgayRa] = @NgayRa,[NoiTru] = @NoiTru,[GhiChu] = @GhiChu WHERE [MaNhatKy] = @MaNhatKy";
            forever.Dorsanor.CshapDataProvider.SqlServerDataProvider dataAccess = new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider();
            // A null lyDo or ghiChu is replaced by the empty string before binding, so those
            // columns receive '' rather than NULL. ngayRa needs no substitute because DateTime
            // cannot be null. maNhatKyNoiTru is bound under the name @MaNhatKy.
            return dataAccess.ExecuteNonQuery(sql, new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls[] { new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@LyDo", lyDo ?? ""),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@NgayRa", ngayRa),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@NoiTru", noiTru),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@GhiChu", ghiChu ?? ""),
                                    new forever.Dorsanor.CshapDataProvider.SqlServerDataProvider.DatabaseParamCls("@MaNhatKy", maNhatKyNoiTru) }, System.Data.CommandType.Text);
        }
    }
}
