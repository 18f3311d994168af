using forever.Dorsanor.CshapDataProvider;
using System.Data;

namespace StudentHostel.DataObjectLayer
{
    /// <summary>
    /// Data access for faculties (Khoa). Every operation goes through a stored procedure with named
    /// parameters, and each call creates its own provider.
    /// </summary>
    public class KhoaDAL
    {
        public KhoaDAL()
        {

        }

        /// <summary>
        /// Get a record set of object Khoa
        /// </summary>
        public DataTable SelectAll()
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_Khoa_SelectAll";
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure);
        }
        

        /// <summary>
        /// Get a record set of object Khoa with condition IdKhoa
        /// </summary>
        public DataTable SelectOnlyByIdKhoa(int wIdKhoa)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_Khoa_SelectOnlyByIdKhoa";
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure,
                                          new SqlServerDataProvider.DatabaseParamCls("@wIdKhoa", wIdKhoa));
        }

        /// <summary>
        /// Update a record of object Khoa with condition IdKhoa
        /// </summary>
        public bool UpdateOnlyByIdKhoa(int IdKhoa, string TenKhoa, int wIdKhoa)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_Khoa_UpdateOnlyByIdKhoa";
            return provider.ExecuteNonQuery(sqlProc, CommandType.StoredProcedure,
                new SqlServerDataProvider.DatabaseParamCls("@IdKhoa", IdKhoa),
                new SqlServerDataProvider.DatabaseParamCls("@TenKhoa", TenKhoa),
                new SqlServerDataProvider.DatabaseParamCls("@wIdKhoa", wIdKhoa)
                );
        }        

        /// <summary>
        /// Delete a record of object Khoa with condition IdKhoa
        /// </summary>
        public bool DeleteOnlyByIdKhoa(int wIdKhoa)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_Khoa_DeleteOnlyByIdKhoa";
            return provider.ExecuteNonQuery(sqlProc, CommandType.StoredProcedure,
                                             new SqlServerDataProvider.DatabaseParamCls("@wIdKhoa", wIdKhoa));
        }

        /// <summary>
        /// Insert a record of object Khoa
        /// </summary>
        public bool Insert(int IdKhoa, string TenKhoa)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_Khoa_Insert";
            return provider.ExecuteNonQuery(sqlProc, CommandType.StoredProcedure,
            new SqlServerDataProvider.DatabaseParamCls("@IdKhoa", IdKhoa),
            new SqlServerDataProvider.DatabaseParamCls("@TenKhoa", TenKhoa)
                );
        }        

        /// <summary>
        /// Get a record set of object Khoa with condition PagesAll
        /// </summary>
        public DataTable PagesAll(int currentPage, int size)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_Khoa_PagesAll";
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure,
                                          new SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage),
                                          new SqlServerDataProvider.DatabaseParamCls("@size", size)
                                          );
        }        
    }
}
