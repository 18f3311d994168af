/*
 * Maps each LoaiHoaDon stored procedure onto one method. Each method builds a new
 * SqlServerDataProvider, names the procedure and passes the arguments as named parameters. Queries
 * return a DataTable from GetRecordSet, while inserts, updates and deletes return the bool from
 * ExecuteNonQuery. With no fields, calls share no state and need no particular order.
 */
using System.Data;
using System.Data.SqlClient;
using forever.Dorsanor.CshapDataProvider;

namespace StudentHostel.DataObjectLayer
{
    /// <summary>
	/// @Date: 1/26/2015 7:45:29 PM	
	/// @Description:Lớp LoaiHoaDon           
	/// @Access	DAL
	/// </summary>
    public class LoaiHoaDonDAL
    {
   		public LoaiHoaDonDAL()
		{}

    
        /// <summary>
        /// Parameterless GetRecordSet overload, since this procedure takes no arguments.
        /// </summary>
        public DataTable SelectAll()
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_LoaiHoaDon_SelectAll";
            return databaseProvider.GetRecordSet(sp_name, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Returns a DataTable even for one key, so the caller takes the row from it.
        /// </summary>
        public DataTable SelectOnlyByIdLoaiHoaDon(int wIdLoaiHoaDon)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_LoaiHoaDon_SelectOnlyByIdLoaiHoaDon";
            var parameters = new []
				{                
					new SqlServerDataProvider.DatabaseParamCls("@wIdLoaiHoaDon",wIdLoaiHoaDon)                    				
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }

        public bool UpdateOnlyByIdLoaiHoaDon(int IdLoaiHoaDon, string TenLoaiHoaDon, int wIdLoaiHoaDon)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_LoaiHoaDon_UpdateOnlyByIdLoaiHoaDon";
            var parameters = new []
				{  
					new SqlServerDataProvider.DatabaseParamCls("@IdLoaiHoaDon",IdLoaiHoaDon),					
					new SqlServerDataProvider.DatabaseParamCls("@TenLoaiHoaDon",TenLoaiHoaDon),					
					new SqlServerDataProvider.DatabaseParamCls("@wIdLoaiHoaDon",wIdLoaiHoaDon)					
				};
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }

        public bool DeleteOnlyByIdLoaiHoaDon(int wIdLoaiHoaDon)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_LoaiHoaDon_DeleteOnlyByIdLoaiHoaDon";
            var parameters = new []
				{  
					new SqlServerDataProvider.DatabaseParamCls("@wIdLoaiHoaDon",wIdLoaiHoaDon)					
				};
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The caller supplies IdLoaiHoaDon for the new record here, unlike LopDAL.Insert, which
        /// sends no key.
        /// </summary>
        public bool Insert(int IdLoaiHoaDon, string TenLoaiHoaDon)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_LoaiHoaDon_Insert";
            var parameters = new []
				{                      
                    new SqlServerDataProvider.DatabaseParamCls("@IdLoaiHoaDon",IdLoaiHoaDon),    
					new SqlServerDataProvider.DatabaseParamCls("@TenLoaiHoaDon",TenLoaiHoaDon)					
				};
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// currentPage and size are forwarded untouched; nothing here checks them for zero or
        /// negative values.
        /// </summary>
        public DataTable PagesAll(int currentPage, int size)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_LoaiHoaDon_PagesAll";
            var parameters = new []
				{                
					new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),                    
					new SqlServerDataProvider.DatabaseParamCls("@size",size)                    
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }
    }
}
