/*
 * Wraps the BieuGiaHoaDon stored procedures, plus one PHONG procedure, as plain methods. Each
 * method builds a new SqlServerDataProvider, names a procedure, attaches its arguments as named
 * parameters and returns the provider's result unchanged: a DataTable for reads, a bool for
 * writes. The class keeps no fields, so the methods can be called in any order on any instance.
 * Callers receive raw DataTables and must know the column layout each procedure returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using forever.Dorsanor.CshapDataProvider;

namespace StudentHostel.DataAccessLayer
{
    public class BieuGiaHoaDonDAL
    {
        public BieuGiaHoaDonDAL() { }

        public DataTable SelectAll()
        {
            // Each call gets its own provider. Nothing is shared between calls, which is why the
            // empty constructor has nothing to set up.
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_BieuGiaHoaDon_SelectAll";
            return dbprovider.GetRecordSet(sproc, CommandType.StoredProcedure);
        }
        public DataTable SelectOnlyByIdBGHD(int wIdBGHD)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_BieuGiaHoaDon_SelectOnlyByIdBGHD";
            return dbprovider.GetRecordSet(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@wIdBGHD",wIdBGHD)}, CommandType.StoredProcedure);
        }
        public DataTable SelectListByIdLoaiBieuGia(int idLoaiBieuGia)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_BieuGiaHoaDon_SelectListByIdLoaiHoaDon";
            return dbprovider.GetRecordSet(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@wIdLoaiHoaDon",idLoaiBieuGia)}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Both the room id and the room name go to Sproc_PHONG_SelectOnlyByTenPhong as given, and
        /// no filtering happens in C#.
        /// </summary>
        public DataTable SelectOnlyByTenPhong(int wIdPhong, string wTenPhong)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_PHONG_SelectOnlyByTenPhong";
            return dbprovider.GetRecordSet(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@wIdPhong",wIdPhong),
            	new SqlServerDataProvider.DatabaseParamCls("@wTenPhong",wTenPhong)}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// wIdBGHD comes last and selects the row. The seven values before it are the fields sent
        /// for writing, and IsDelete among them lets an update set that flag directly.
        /// </summary>
        public bool UpdateOnlyByIdBGHD(string TenBG, double SoTen, DateTime TgBatDauThucHien, DateTime TgKetThucThucHien, int TenLoaiBieuGia, string DonVi,bool IsDelete, int wIdBGHD)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_BieuGiaHoaDon_UpdateOnlyByIdBGHD";
            // No exception handling here, so provider errors reach the caller. Otherwise the bool
            // comes back unchanged.
            return dbprovider.ExecuteNonQuery(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@TenBG",TenBG),
								new SqlServerDataProvider.DatabaseParamCls("@SoTen",SoTen),
								new SqlServerDataProvider.DatabaseParamCls("@TgBatDauThucHien",TgBatDauThucHien),
								new SqlServerDataProvider.DatabaseParamCls("@TgKetThucThucHien",TgKetThucThucHien),
								new SqlServerDataProvider.DatabaseParamCls("@TenLoaiBieuGia",TenLoaiBieuGia),
								new SqlServerDataProvider.DatabaseParamCls("@DonVi",DonVi),
								new SqlServerDataProvider.DatabaseParamCls("@IsDelete",IsDelete),
            	new SqlServerDataProvider.DatabaseParamCls("@wIdBGHD",wIdBGHD)}, CommandType.StoredProcedure);
        }
        public bool DeleteOnlyByIdBGHD(int wIdBGHD)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_BieuGiaHoaDon_DeleteOnlyByIdBGHD";
            return dbprovider.ExecuteNonQuery(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@wIdBGHD",wIdBGHD)}, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The parameter list is the update's seven field values without the key, so the row's id
        /// is never supplied from here. Keep the two lists in step when the table changes.
        /// </summary>
        public bool Insert(string TenBG, double SoTen, DateTime TgBatDauThucHien, DateTime TgKetThucThucHien, int TenLoaiBieuGia, string DonVi, bool IsDelete)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_BieuGiaHoaDon_Insert";
            return dbprovider.ExecuteNonQuery(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@TenBG",TenBG),
								new SqlServerDataProvider.DatabaseParamCls("@SoTen",SoTen),
								new SqlServerDataProvider.DatabaseParamCls("@TgBatDauThucHien",TgBatDauThucHien),
								new SqlServerDataProvider.DatabaseParamCls("@TgKetThucThucHien",TgKetThucThucHien),
								new SqlServerDataProvider.DatabaseParamCls("@TenLoaiBieuGia",TenLoaiBieuGia),
								new SqlServerDataProvider.DatabaseParamCls("@DonVi",DonVi),
								new SqlServerDataProvider.DatabaseParamCls("@IsDelete",IsDelete)}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// currentPage and size pass through unchecked. Page numbering and the handling of zero or
        /// negative values are left to Sproc_BieuGiaHoaDon_PagesAll.
        /// </summary>
        public DataTable PagesAll(int currentPage, int size)
        {
            SqlServerDataProvider dbprovider = new SqlServerDataProvider();
            string sproc = @"Sproc_BieuGiaHoaDon_PagesAll";
            return dbprovider.GetRecordSet(sproc, new SqlServerDataProvider.DatabaseParamCls[] {
            	new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),
            	new SqlServerDataProvider.DatabaseParamCls("@size",size)}, CommandType.StoredProcedure);
        }
    }
}
