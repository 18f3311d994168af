/*
 * Wraps the Lop stored procedures. Each method creates its own SqlServerDataProvider, names one
 * procedure and hands over the arguments as named parameters. Reads return a DataTable through
 * GetRecordSet, and writes return the bool from ExecuteNonQuery. The class keeps no state, so
 * calls are independent and can come in any order.
 */
using System.Data;
using System.Data.SqlClient;
using forever.Dorsanor.CshapDataProvider;

namespace StudentHostel.DataObjectLayer
{
    /// <summary>
    /// @Date: 1/26/2015 7:45:29 PM	
    /// @Description:Lớp Lop           
    /// @Access	DAL
    /// </summary>
    public class LopDAL
    {
   		public LopDAL()
		{}
   

    
        /// <summary>
        /// Parameterless GetRecordSet overload, since this procedure takes no arguments.
        /// </summary>
        public DataTable SelectAll()
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_Lop_SelectAll";
            return databaseProvider.GetRecordSet(sp_name, CommandType.StoredProcedure);
        }
        /// <summary>
        /// A single key still yields a DataTable, from which the caller reads the row.
        /// </summary>
        public DataTable SelectOnlyByIdLop(int wIdLop)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_Lop_SelectOnlyByIdLop";
            var parameters = new []
				{                
					new SqlServerDataProvider.DatabaseParamCls("@wIdLop",wIdLop)                    				
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }

        public bool UpdateOnlyByIdLop(string TenLop, int IdKhoa, int wIdLop)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_Lop_UpdateOnlyByIdLop";
            var parameters = new []
				{  
					new SqlServerDataProvider.DatabaseParamCls("@TenLop",TenLop),					
					new SqlServerDataProvider.DatabaseParamCls("@IdKhoa",IdKhoa),					
					new SqlServerDataProvider.DatabaseParamCls("@wIdLop",wIdLop)					
				};
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }

        public bool DeleteOnlyByIdLop(int wIdLop)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_Lop_DeleteOnlyByIdLop";
            var parameters = new []
				{  
					new SqlServerDataProvider.DatabaseParamCls("@wIdLop",wIdLop)					
				};
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends only TenLop and IdKhoa, with no IdLop. The bool result carries no new key back, so
        /// a caller needing the new IdLop has to look it up afterwards, for example through
        /// SelectListByIdKhoa.
        /// </summary>
        public bool Insert(string TenLop, int IdKhoa)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_Lop_Insert";
            var parameters = new []
				{                                        
					new SqlServerDataProvider.DatabaseParamCls("@TenLop",TenLop),					
					new SqlServerDataProvider.DatabaseParamCls("@IdKhoa",IdKhoa)					
				};
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Page number and size go out unchanged; nothing here rejects zero or negative values.
        /// </summary>
        public DataTable PagesAll(int currentPage, int size)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_Lop_PagesAll";
            var parameters = new []
				{                
					new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),                    
					new SqlServerDataProvider.DatabaseParamCls("@size",size)                    
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }
        public DataTable SelectListByIdKhoa(int wIdKhoa)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_Lop_SelectListByIdKhoa";
            var parameters = new []
				{                
					new SqlServerDataProvider.DatabaseParamCls("@wIdKhoa",wIdKhoa)                    				
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }
    }
}
