/*
 * Runs the TrangThai stored procedures through a new SqlServerDataProvider per call. Queries come
 * back as DataTables and writes as the bool from ExecuteNonQuery. Rows can be fetched all at once,
 * by id, by LoaiTrangThai or a page at a time. One method targets a KhuVuc procedure with the same
 * pattern. The class holds no fields, so one instance can be reused or many created without
 * affecting results.
 */
using System.Data;
using forever.Dorsanor.CshapDataProvider;

namespace StudentHostel.DataAccessLayer
{
    public class TrangThaiDAL
    {
        public TrangThaiDAL() { }

        public DataTable SelectAll()
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TrangThai_SelectAll";
            // This uses the GetRecordSet overload with no parameter array, since the procedure
            // takes no arguments.
            return dbprovider.GetRecordSet(storeName, CommandType.StoredProcedure);
        }
        
        public DataTable SelectOnlyByIdTrangThai(int wIdTrangThai)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TrangThai_SelectOnlyByIdTrangThai"; 
            return dbprovider.GetRecordSet(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@wIdTrangThai", wIdTrangThai) }, CommandType.StoredProcedure); 
        }

        public DataTable SelectListByLoaiTrangThai(int LoaiTrangThai)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TrangThai_SelectListByLoaiTrangThai";
            // This filters by LoaiTrangThai, the same int that Insert and UpdateOnlyByIdTrangThai
            // send as @LoaiTrangThai, so rows written with a given type come back under that
            // value.
            return dbprovider.GetRecordSet(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@LoaiTrangThai", LoaiTrangThai) }, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Calls a KhuVuc procedure, not a TrangThai one, and returns the area rows it selects.
        /// </summary>
        public DataTable SelectOnlyByIdKhuVucAndTenKhuVuc(int wIdKhuVuc, string wTenKhuVuc)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_KhuVuc_SelectOnlyByIdKhuVucAndTenKhuVuc"; 
            // Both the id and the name are sent unchecked. What happens when only one of them
            // matches is left to the procedure.
            return dbprovider.GetRecordSet(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@wIdKhuVuc", wIdKhuVuc), new SqlServerDataProvider.DatabaseParamCls("@wTenKhuVuc", wTenKhuVuc) }, CommandType.StoredProcedure);
        }

        public bool UpdateOnlyByIdTrangThai(int IdTrangThai, string TenTrangThai, int LoaiTrangThai, int wIdTrangThai)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TrangThai_UpdateOnlyByIdTrangThai";
            // Four parameters go out: the three column values plus wIdTrangThai. IdTrangThai and
            // wIdTrangThai are separate parameters, so callers can pass different values for them.
            // How each one is used is decided inside Sproc_TrangThai_UpdateOnlyByIdTrangThai.
            return dbprovider.ExecuteNonQuery(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@IdTrangThai", IdTrangThai), new SqlServerDataProvider.DatabaseParamCls("@TenTrangThai", TenTrangThai), new SqlServerDataProvider.DatabaseParamCls("@LoaiTrangThai", LoaiTrangThai),new SqlServerDataProvider.DatabaseParamCls("@wIdTrangThai", wIdTrangThai) }, CommandType.StoredProcedure);
        }

        public bool DeleteOnlyByIdTrangThai(int wIdTrangThai)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TrangThai_DeleteOnlyByIdTrangThai";
            return dbprovider.ExecuteNonQuery(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@wIdTrangThai", wIdTrangThai) }, CommandType.StoredProcedure);
        }

        public bool Insert(int IdTrangThai, string TenTrangThai, int LoaiTrangThai)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TrangThai_Insert";
            // The caller supplies IdTrangThai along with the name and type. A duplicate id is sent
            // unchanged, and the result depends on the procedure.
            return dbprovider.ExecuteNonQuery(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@IdTrangThai", IdTrangThai), new SqlServerDataProvider.DatabaseParamCls("@TenTrangThai", TenTrangThai), new SqlServerDataProvider.DatabaseParamCls("@LoaiTrangThai", LoaiTrangThai) }, CommandType.StoredProcedure);
        }

        public DataTable PagesAll(int currentPage, int size)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TrangThai_PagesAll";
            // Paging values pass through unvalidated. For example, currentPage 0 or size -1 reach
            // Sproc_TrangThai_PagesAll exactly as given.
            return dbprovider.GetRecordSet(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage), new SqlServerDataProvider.DatabaseParamCls("@size", size) }, CommandType.StoredProcedure);
        }
    }
}
