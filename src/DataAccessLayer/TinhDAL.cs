/*
 * Wraps the Tinh stored procedures. Each method creates its own SqlServerDataProvider, names one
 * procedure and passes that name, any parameters and CommandType.StoredProcedure. Reads return the
 * DataTable from GetRecordSet. Writes return the bool from ExecuteNonQuery. No fields are kept, so
 * calls share no state and may come in any order.
 */
using System.Data;
using forever.Dorsanor.CshapDataProvider;

namespace StudentHostel.DataAccessLayer
{
    public class TinhDAL
    {
        public TinhDAL() { }

        public DataTable SelectAll()
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_Tinh_SelectAll";
            return dbprovider.GetRecordSet(storeName, CommandType.StoredProcedure);
        }
        
        public DataTable SelectOnlyByIdTinh(int wIdTinh)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_Tinh_SelectOnlyByIdTinh"; 
            // The string "@wIdTinh" has to match the parameter name that the procedure declares.
            // The same holds for every parameter name in this class.
            return dbprovider.GetRecordSet(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@wIdTinh", wIdTinh) }, CommandType.StoredProcedure); 
        }

        public bool UpdateOnlyByIdTinh(string TenTinh, int wIdTinh)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_Tinh_UpdateOnlyByIdTinh";
            // TenTinh is passed on unchecked, so a null or empty name goes to the procedure as
            // given.
            return dbprovider.ExecuteNonQuery(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@TenTinh", TenTinh),new SqlServerDataProvider.DatabaseParamCls("@wIdTinh", wIdTinh) }, CommandType.StoredProcedure);
        }

        public bool DeleteOnlyByIdTinh(int wIdTinh)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_Tinh_DeleteOnlyByIdTinh";
            return dbprovider.ExecuteNonQuery(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@wIdTinh", wIdTinh) }, CommandType.StoredProcedure);
        }

        public bool Insert(string TenTinh)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_Tinh_Insert";
            // Only the name is sent. No id is passed, unlike the Insert methods of TrangThaiDAL
            // and TonGiaoDAL.
            return dbprovider.ExecuteNonQuery(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@TenTinh", TenTinh) }, CommandType.StoredProcedure);
        }

        public DataTable PagesAll(int currentPage, int size)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_Tinh_PagesAll";
            // currentPage and size are forwarded without checks, so zero or negative values reach
            // Sproc_Tinh_PagesAll unchanged.
            return dbprovider.GetRecordSet(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage), new SqlServerDataProvider.DatabaseParamCls("@size", size) }, CommandType.StoredProcedure);
        }
    }
}
