/*
 * Exposes the DanToc stored procedures for listing, paging, reading by key, inserting, updating
 * and deleting, each call through a new SqlServerDataProvider. Unlike the other two classes, the
 * caller supplies the id on insert. TenDanToc travels as a byte array passed through untouched.
 */
using System.Data;
using System.Data.SqlClient;
using forever.Dorsanor.CshapDataProvider;

namespace StudentHostel.DataObjectLayer
{
    public class DanTocDAL
    {
        public DanTocDAL() { }

        public DataTable SelectAll()
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_DanToc_SelectAll";
            return dbprovider.GetRecordSet(sproc, CommandType.StoredProcedure);
        }
        public DataTable SelectOnlyByIdDanToc(int wIdDanToc)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_DanToc_SelectOnlyByIdDanToc";
            return dbprovider.GetRecordSet(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@wIdDanToc",wIdDanToc)}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Two ids are sent. wIdDanToc is the key that the select and delete procedures also use to
        /// pick a row, while IdDanToc goes alongside TenDanToc as a separate value.
        /// </summary>
        public bool UpdateOnlyByIdDanToc(int IdDanToc, byte[] TenDanToc, int wIdDanToc)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_DanToc_UpdateOnlyByIdDanToc";
            return dbprovider.ExecuteNonQuery(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@IdDanToc",IdDanToc),
								new SqlServerDataProvider.DatabaseParamCls("@TenDanToc",TenDanToc),
            	new SqlServerDataProvider.DatabaseParamCls("@wIdDanToc",wIdDanToc)}, CommandType.StoredProcedure);
        }
        public bool DeleteOnlyByIdDanToc(int wIdDanToc)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_DanToc_DeleteOnlyByIdDanToc";
            return dbprovider.ExecuteNonQuery(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@wIdDanToc",wIdDanToc)}, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The id is chosen by the caller, so a duplicate IdDanToc reaches Sproc_DanToc_Insert
        /// unchecked, and any failure shows up only through the provider's result or exception.
        /// </summary>
        public bool Insert(int IdDanToc, byte[] TenDanToc)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_DanToc_Insert";
            return dbprovider.ExecuteNonQuery(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@IdDanToc",IdDanToc),
								new SqlServerDataProvider.DatabaseParamCls("@TenDanToc",TenDanToc)}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Paging arguments pass through unchanged, with numbering and bounds left to
        /// Sproc_DanToc_PagesAll.
        /// </summary>
        public DataTable PagesAll(int currentPage, int size)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_DanToc_PagesAll";
            return dbprovider.GetRecordSet(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),
            	new SqlServerDataProvider.DatabaseParamCls("@size",size)}, CommandType.StoredProcedure);
        }
    }
}
