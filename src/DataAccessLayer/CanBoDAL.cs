/*
 * Maps the CanBo stored procedures to methods that list, page, read by key, insert, update and
 * delete rows, plus a login lookup and a plain SQL read of the table. Each call builds its own
 * SqlServerDataProvider and returns either a DataTable or the provider's bool, so no state crosses
 * calls and no call order is needed. Insert and UpdateOnlyByIdCBQL send the same twelve field
 * parameters in the same order, with the update adding the wIdCBQL key last.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using forever.Dorsanor.CshapDataProvider;
namespace StudentHostel.DataAccessLayer
{
    public class CanBoDAL
    {
        public CanBoDAL() { }

        public DataTable SelectAll()
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_CanBo_SelectAll";
            return dbprovider.GetRecordSet(sproc, CommandType.StoredProcedure);
        }
        public DataTable SelectOnlyByIdCBQL(int wIdCBQL)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_CanBo_SelectOnlyByIdCBQL";
            return dbprovider.GetRecordSet(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@wIdCBQL",wIdCBQL)}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// All twelve field values are sent on every call with no checking or conversion here. A
        /// caller changing a single field still has to pass the current values of the other eleven,
        /// MatKhau and Image included.
        /// </summary>
        public bool UpdateOnlyByIdCBQL(string MaDaiDien, DateTime NgaySinh, string HoTenCBQL, string SDT, string Email, int IdChucVu, string TenDangNhap, string MatKhau, int IdPhanQuyen ,bool IsDelete, string DiaChi, string Image, int wIdCBQL)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_CanBo_UpdateOnlyByIdCBQL";
            // The @-prefixed strings are the procedure's parameter names. Renaming a C# argument
            // is harmless, but changing a string without changing the procedure breaks the call.
            return dbprovider.ExecuteNonQuery(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@MaDaiDien",MaDaiDien),
								new SqlServerDataProvider.DatabaseParamCls("@NgaySinh",NgaySinh),
								new SqlServerDataProvider.DatabaseParamCls("@HoTenCBQL",HoTenCBQL),
								new SqlServerDataProvider.DatabaseParamCls("@SDT",SDT),
								new SqlServerDataProvider.DatabaseParamCls("@Email",Email),
								new SqlServerDataProvider.DatabaseParamCls("@IdChucVu",IdChucVu),
								new SqlServerDataProvider.DatabaseParamCls("@TenDangNhap",TenDangNhap),
								new SqlServerDataProvider.DatabaseParamCls("@MatKhau",MatKhau),
								new SqlServerDataProvider.DatabaseParamCls("@IdPhanQuyen",IdPhanQuyen),
								new SqlServerDataProvider.DatabaseParamCls("@IsDelete",IsDelete),
								new SqlServerDataProvider.DatabaseParamCls("@DiaChi",DiaChi),
								new SqlServerDataProvider.DatabaseParamCls("@Image",Image),
            	new SqlServerDataProvider.DatabaseParamCls("@wIdCBQL",wIdCBQL)}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Only the key is sent; what removal means for the row is decided inside
        /// Sproc_CanBo_DeleteOnlyByIdCBQL.
        /// </summary>
        public bool DeleteOnlyByIdCBQL(int wIdCBQL)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_CanBo_DeleteOnlyByIdCBQL";
            return dbprovider.ExecuteNonQuery(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@wIdCBQL",wIdCBQL)}, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Takes no id argument, so the new row's IdCBQL is not provided by this method. The
        /// argument order matches UpdateOnlyByIdCBQL minus its trailing key.
        /// </summary>
        public bool Insert(string MaDaiDien, DateTime NgaySinh, string HoTenCBQL, string SDT, string Email, int IdChucVu, string TenDangNhap, string MatKhau, int IdPhanQuyen, bool IsDelete, string DiaChi, string Image)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_CanBo_Insert";
            return dbprovider.ExecuteNonQuery(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@MaDaiDien",MaDaiDien),
            	new SqlServerDataProvider.DatabaseParamCls("@NgaySinh",NgaySinh),
            	new SqlServerDataProvider.DatabaseParamCls("@HoTenCBQL",HoTenCBQL),
            	new SqlServerDataProvider.DatabaseParamCls("@SDT",SDT),
            	new SqlServerDataProvider.DatabaseParamCls("@Email",Email),
            	new SqlServerDataProvider.DatabaseParamCls("@IdChucVu",IdChucVu),
            	new SqlServerDataProvider.DatabaseParamCls("@TenDangNhap",TenDangNhap),
            	new SqlServerDataProvider.DatabaseParamCls("@MatKhau",MatKhau),
            	new SqlServerDataProvider.DatabaseParamCls("@IdPhanQuyen",IdPhanQuyen),
            	new SqlServerDataProvider.DatabaseParamCls("@IsDelete",IsDelete),
            	new SqlServerDataProvider.DatabaseParamCls("@DiaChi",DiaChi),
            	new SqlServerDataProvider.DatabaseParamCls("@Image",Image)}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// currentPage and size go straight to Sproc_CanBo_PagesAll. Page numbering and
        /// out-of-range values are handled there, not here.
        /// </summary>
        public DataTable PagesAll(int currentPage, int size)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_CanBo_PagesAll";
            return dbprovider.GetRecordSet(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),
            	new SqlServerDataProvider.DatabaseParamCls("@size",size)}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Internal, so only code in the same assembly can call it. Both the email and the password
        /// reach Sproc_CanBo_Login exactly as passed, and callers decide the outcome from whatever
        /// rows come back.
        /// </summary>
        internal DataTable Login(string email, string password)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_CanBo_Login";
            return dbprovider.GetRecordSet(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@email",email),
            	new SqlServerDataProvider.DatabaseParamCls("@password",password)}, CommandType.StoredProcedure);
        }
        public DataTable CheckEmail(string email)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            // The fixed query has no WHERE clause. The returned table therefore holds the thirteen
            // listed columns for every CanBo row, whatever its IsDelete value.
            string sql = @"SELECT [IdCBQL],[MaDaiDien] ,[NgaySinh],[HoTenCBQL],[SDT],[Email],[IdChucVu],[TenDangNhap],[MatKhau],[IdPhanQuyen],[IsDelete],[DiaChi] ,[Image] FROM [CanBo]";
            // Uses the provider overload that takes only SQL text, with no CommandType or
            // parameter array.
            return dbprovider.GetRecordSet(sql);
        }
    }
}
