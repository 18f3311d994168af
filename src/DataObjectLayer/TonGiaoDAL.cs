/*
 * Runs the TonGiao stored procedures. Each call builds a new SqlServerDataProvider and passes a
 * procedure name, named parameters and CommandType.StoredProcedure. Reads return a DataTable and
 * writes return the bool from ExecuteNonQuery. The class has no fields, so calls are independent.
 * It is declared in StudentHostel.DataObjectLayer, so callers import that namespace rather than
 * StudentHostel.DataAccessLayer.
 */
using System.Data;
using forever.Dorsanor.CshapDataProvider;

namespace StudentHostel.DataObjectLayer
{
    public class TonGiaoDAL
    {
        public TonGiaoDAL() { }

        public DataTable SelectAll()
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TonGiao_SelectAll";
            return dbprovider.GetRecordSet(storeName, CommandType.StoredProcedure);
        }
        
        public DataTable SelectOnlyByIdTonGiao(int wIdTonGiao)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TonGiao_SelectOnlyByIdTonGiao"; 
            // "@wIdTonGiao" has to match the name the procedure declares, as does every parameter
            // name in this class.
            return dbprovider.GetRecordSet(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@wIdTonGiao", wIdTonGiao) }, CommandType.StoredProcedure); 
        }

        public bool UpdateOnlyByIdTonGiao(int IdTonGiao, string TenTonGiao, int wIdTonGiao)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TonGiao_UpdateOnlyByIdTonGiao";
            // IdTonGiao and wIdTonGiao are sent as distinct parameters, so a caller can pass
            // different values for them. Their effect is decided by
            // Sproc_TonGiao_UpdateOnlyByIdTonGiao.
            return dbprovider.ExecuteNonQuery(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@IdTonGiao", IdTonGiao), new SqlServerDataProvider.DatabaseParamCls("@TenTonGiao", TenTonGiao),new SqlServerDataProvider.DatabaseParamCls("@wIdTonGiao", wIdTonGiao) }, CommandType.StoredProcedure);
        }

        public bool DeleteOnlyByIdTonGiao(int wIdTonGiao)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TonGiao_DeleteOnlyByIdTonGiao";
            return dbprovider.ExecuteNonQuery(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@wIdTonGiao", wIdTonGiao) }, CommandType.StoredProcedure);
        }

        public bool Insert(int IdTonGiao, string TenTonGiao)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TonGiao_Insert";
            // The caller supplies the id as well as the name, so both go to Sproc_TonGiao_Insert
            // as given.
            return dbprovider.ExecuteNonQuery(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@IdTonGiao", IdTonGiao), new SqlServerDataProvider.DatabaseParamCls("@TenTonGiao", TenTonGiao) }, CommandType.StoredProcedure);
        }

        public DataTable PagesAll(int currentPage, int size)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string storeName = "Sproc_TonGiao_PagesAll";
            // currentPage and size are passed through unchecked. A zero or negative size reaches
            // the procedure as is, and the page boundaries are computed there.
            return dbprovider.GetRecordSet(storeName, new SqlServerDataProvider.DatabaseParamCls[] { new SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage), new SqlServerDataProvider.DatabaseParamCls("@size", size) }, CommandType.StoredProcedure);
        }
    }
}
