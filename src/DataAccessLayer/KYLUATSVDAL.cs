/*
 * Wraps each KYLUATSV stored procedure in one C# method. Every method creates its own
 * SqlServerDataProvider, names a fixed procedure, packs its arguments into DatabaseParamCls
 * name/value pairs and returns what the provider gives back. Reads go through GetRecordSet and
 * return a DataTable. Inserts, updates and deletes go through ExecuteNonQuery and return its bool.
 * The class has no fields, so no state passes between calls, and methods can be called in any
 * order or on separate instances. No argument is checked or changed here before it is sent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using forever.Dorsanor.CshapDataProvider;

namespace StudentHostel.DataAccessLayer
{
    /// <summary>
	/// @Date: 3/3/2015 8:13:59 PM	
	/// @Description:Lớp KYLUATSV           
	/// @Access	DAL
	/// </summary>
    public class KYLUATSVDAL
    {

        /// <summary>
        /// Empty constructor: with no fields to set, any new instance behaves the same as any
        /// other.
        /// </summary>
        public KYLUATSVDAL()
        { }

        /// <summary>
        /// Uses the GetRecordSet overload without a parameter array, because this procedure is
        /// called with no arguments.
        /// </summary>
        public DataTable SelectAll()
        {
            var databaseProvider = new SqlServerDataProvider();
            // The procedure name is a plain string constant, so renaming the procedure in the
            // database means changing this literal by hand; the compiler cannot check the two
            // against each other.
            const string sp_name = "Sproc_KYLUATSV_SelectAll";
            return databaseProvider.GetRecordSet(sp_name, CommandType.StoredProcedure);
        }
        public DataTable SelectListByIdSV(int wIdSV)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_SelectListByIdSV";
            // The name string, with its @ sign, must match a parameter the procedure declares; a
            // typo here compiles and shows up only when the call runs.
            var parameters = new[] 
				{                
					new SqlServerDataProvider.DatabaseParamCls("@wIdSV",wIdSV)                    				
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }

        public DataTable SelectListByIdKyLuat(int wIdKyLuat)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_SelectListByIdKyLuat";
            var parameters = new[] 
				{                
					new SqlServerDataProvider.DatabaseParamCls("@wIdKyLuat",wIdKyLuat)                    				
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }

        public DataTable SelectListByIdTrangThai(int wIdTrangThai)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_SelectListByIdTrangThai";
            var parameters = new[] 
				{                
					new SqlServerDataProvider.DatabaseParamCls("@wIdTrangThai",wIdTrangThai)                    				
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }

        public DataTable SelectListByIdCBQL(int wIdCBQL)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_SelectListByIdCBQL";
            var parameters = new[] 
				{                
					new SqlServerDataProvider.DatabaseParamCls("@wIdCBQL",wIdCBQL)                    				
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Even for a single key the result is a DataTable, not one record, so the caller picks the
        /// row out of the table itself.
        /// </summary>
        public DataTable SelectOnlyByIdKyLuatSV(int wIdKyLuatSV)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_SelectOnlyByIdKyLuatSV";
            var parameters = new[] 
				{                
					new SqlServerDataProvider.DatabaseParamCls("@wIdKyLuatSV",wIdKyLuatSV)                    				
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }

        public bool UpdateOnlyByIdKyLuatSV(int IdKyLuatSV, int IdSV, int IdKyLuat, DateTime NgayViPham, string NoiDung, int IdXuLy, DateTime NgayXuLy, bool IsDelete, int IdTrangThai, int IdCBQL, int wIdKyLuatSV)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_UpdateOnlyByIdKyLuatSV";
            // The signature requires every field. Changing one field still means passing values
            // for all the others, which can be taken from the row SelectOnlyByIdKyLuatSV returns.
            var parameters = new[]
				{   
                    new SqlServerDataProvider.DatabaseParamCls("@IdKyLuatSV",IdKyLuatSV),
					new SqlServerDataProvider.DatabaseParamCls("@IdSV",IdSV),					
					new SqlServerDataProvider.DatabaseParamCls("@IdKyLuat",IdKyLuat),					
					new SqlServerDataProvider.DatabaseParamCls("@NgayViPham",NgayViPham),					
					new SqlServerDataProvider.DatabaseParamCls("@NoiDung",NoiDung),					
					new SqlServerDataProvider.DatabaseParamCls("@IdXuLy",IdXuLy),					
					new SqlServerDataProvider.DatabaseParamCls("@NgayXuLy",NgayXuLy),					
					new SqlServerDataProvider.DatabaseParamCls("@IsDelete",IsDelete),					
					new SqlServerDataProvider.DatabaseParamCls("@IdTrangThai",IdTrangThai),					
					new SqlServerDataProvider.DatabaseParamCls("@IdCBQL",IdCBQL),					
					new SqlServerDataProvider.DatabaseParamCls("@wIdKyLuatSV",wIdKyLuatSV)					
				};
            // The bool comes straight from ExecuteNonQuery; nothing here inspects it or raises on
            // false.
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }

        public bool DeleteOnlyByIdKyLuatSV(int wIdKyLuatSV)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_DeleteOnlyByIdKyLuatSV";
            var parameters = new[] 
				{  
					new SqlServerDataProvider.DatabaseParamCls("@wIdKyLuatSV",wIdKyLuatSV)					
				};
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Each DeleteListBy method sends one filter value to its own procedure. The value sent is
        /// not IdKyLuatSV, so this code does not limit the call to a single record.
        /// </summary>
        public bool DeleteListByIdSV(int wIdSV)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_DeleteListByIdSV";
            var parameters = new[] 
				{  
					new SqlServerDataProvider.DatabaseParamCls("@wIdSV",wIdSV)					
				};
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }

        public bool DeleteListByIdKyLuat(int wIdKyLuat)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_DeleteListByIdKyLuat";
            var parameters = new[] 
				{  
					new SqlServerDataProvider.DatabaseParamCls("@wIdKyLuat",wIdKyLuat)					
				};
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }

        public bool DeleteListByIdTrangThai(int wIdTrangThai)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_DeleteListByIdTrangThai";
            var parameters = new[] 
				{  
					new SqlServerDataProvider.DatabaseParamCls("@wIdTrangThai",wIdTrangThai)					
				};
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }

        public bool DeleteListByIdCBQL(int wIdCBQL)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_DeleteListByIdCBQL";
            var parameters = new[] 
				{  
					new SqlServerDataProvider.DatabaseParamCls("@wIdCBQL",wIdCBQL)					
				};
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The caller must supply IdKyLuatSV for the new record, unlike LopDAL.Insert, which sends
        /// no key. The parameter order matches UpdateOnlyByIdKyLuatSV without its trailing
        /// wIdKyLuatSV.
        /// </summary>
        public bool Insert(int IdKyLuatSV ,int IdSV, int IdKyLuat, DateTime NgayViPham, string NoiDung, int IdXuLy, DateTime NgayXuLy, bool IsDelete, int IdTrangThai, int IdCBQL)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_Insert";
            var parameters = new[]
				{                      
                    new SqlServerDataProvider.DatabaseParamCls("@IdKyLuatSV",IdKyLuatSV),    
					new SqlServerDataProvider.DatabaseParamCls("@IdSV",IdSV),					
					new SqlServerDataProvider.DatabaseParamCls("@IdKyLuat",IdKyLuat),					
					new SqlServerDataProvider.DatabaseParamCls("@NgayViPham",NgayViPham),					
					new SqlServerDataProvider.DatabaseParamCls("@NoiDung",NoiDung),					
					new SqlServerDataProvider.DatabaseParamCls("@IdXuLy",IdXuLy),					
					new SqlServerDataProvider.DatabaseParamCls("@NgayXuLy",NgayXuLy),					
					new SqlServerDataProvider.DatabaseParamCls("@IsDelete",IsDelete),					
					new SqlServerDataProvider.DatabaseParamCls("@IdTrangThai",IdTrangThai),					
					new SqlServerDataProvider.DatabaseParamCls("@IdCBQL",IdCBQL)					
				};
            return databaseProvider.ExecuteNonQuery(sp_name, parameters, CommandType.StoredProcedure);
        }

        public DataTable PagesAll(int currentPage, int size)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_PagesAll";
            var parameters = new[] 
				{                
					new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),                    
					new SqlServerDataProvider.DatabaseParamCls("@size",size)                    
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }
        public DataTable PagesListByIdSV(int wIdSV, int currentPage, int size)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_PagesListByIdSV";
            var parameters = new[] 
				{   
                    new SqlServerDataProvider.DatabaseParamCls("@wIdSV",wIdSV),
					new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),                    
					new SqlServerDataProvider.DatabaseParamCls("@size",size)                    
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }

        public DataTable PagesListByIdKyLuat(int wIdKyLuat, int currentPage, int size)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_PagesListByIdKyLuat";
            var parameters = new[] 
				{   
                    new SqlServerDataProvider.DatabaseParamCls("@wIdKyLuat",wIdKyLuat),
					new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),                    
					new SqlServerDataProvider.DatabaseParamCls("@size",size)                    
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }

        public DataTable PagesListByIdTrangThai(int wIdTrangThai, int currentPage, int size)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_PagesListByIdTrangThai";
            var parameters = new[] 
				{   
                    new SqlServerDataProvider.DatabaseParamCls("@wIdTrangThai",wIdTrangThai),
					new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),                    
					new SqlServerDataProvider.DatabaseParamCls("@size",size)                    
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }

        public DataTable PagesListByIdCBQL(int wIdCBQL, int currentPage, int size)
        {
            var databaseProvider = new SqlServerDataProvider();
            const string sp_name = "Sproc_KYLUATSV_PagesListByIdCBQL";
            var parameters = new[] 
				{   
                    new SqlServerDataProvider.DatabaseParamCls("@wIdCBQL",wIdCBQL),
					new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),                    
					new SqlServerDataProvider.DatabaseParamCls("@size",size)                    
				};
            return databaseProvider.GetRecordSet(sp_name, parameters, CommandType.StoredProcedure);
        }
    }
}
