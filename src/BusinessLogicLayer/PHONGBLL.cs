/*
 * Passes every PHONGDAL query, update, delete and insert straight through, one call per method.
 * Each method builds a fresh PHONGDAL, forwards its arguments unchanged and returns the DataTable
 * or bool it gets back. No state is shared between calls, so they can come in any order, and any
 * checking, paging math or SQL belongs to PHONGDAL.
 */
using System.Data;
using StudentHostel.DataAccessLayer;

namespace StudentHostel.BusinessLogicLayer
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls, and constructing it does
    /// nothing.
    /// </summary>
    public class PHONGBLL
    {
        public PHONGBLL()
        {
        }
        public DataTable SelectAll()
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.SelectAll();
        }
        public DataTable SelectInfo()
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.SelectInfo();
        }
        /// <summary>
        /// Hands all five filters to PHONGDAL.SelectInfoWhere in the same order; how an empty name
        /// or a zero id is treated is decided there, not here.
        /// </summary>
        public DataTable SelectInfoWhere(string tenPhong, string soLuongToiDa, int idKhuVuc, int idBGHD, int kieuPhong)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.SelectInfoWhere(tenPhong, soLuongToiDa, idKhuVuc, idBGHD, kieuPhong);
        }
        public DataTable SelectListByIdKhuVuc(int wIdKhuVuc)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.SelectListByIdKhuVuc(wIdKhuVuc);
        }
        public DataTable SelectListByIdBGHD(int wIdBGHD)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.SelectListByIdBGHD(wIdBGHD);
        }
        public DataTable SelectOnlyByIdPhong(int wIdPhong)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.SelectOnlyByIdPhong(wIdPhong);
        }
        public DataTable SelectOnlyByTenPhong(string wTenPhong)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.SelectOnlyByTenPhong(wTenPhong);
        }
        /// <summary>
        /// wIdPhong, the last argument, picks the row; the six values before it are passed in the
        /// order PHONGDAL.UpdateOnlyByIdPhong takes them.
        /// </summary>
        public bool UpdateOnlyByIdPhong(string TenPhong, int IdKhuVuc, int SoLuongToiDa, int IdBGHD, int kieuPhong, bool IsDelete, int wIdPhong)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.UpdateOnlyByIdPhong(TenPhong, IdKhuVuc, SoLuongToiDa, IdBGHD, kieuPhong, IsDelete, wIdPhong);
        }
        public DataTable SelectOnlyByIdPhongAndTenPhong(int wIdPhong, string wTenPhong)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.SelectOnlyByIdPhongAndTenPhong(wIdPhong, wTenPhong);
        }
        public bool DeleteOnlyByIdPhong(int wIdPhong)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.DeleteOnlyByIdPhong(wIdPhong);
        }
        public bool DeleteListByIdKhuVuc(int wIdKhuVuc)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.DeleteListByIdKhuVuc(wIdKhuVuc);
        }
        public bool DeleteListByIdBGHD(int wIdBGHD)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.DeleteListByIdBGHD(wIdBGHD);
        }
        /// <summary>
        /// The fifth value here is IdTrangThai, where UpdateOnlyByIdPhong has kieuPhong in that
        /// slot; the bool is whatever PHONGDAL.Insert reports.
        /// </summary>
        public bool Insert(string TenPhong, int IdKhuVuc, int SoLuongToiDa, int IdBGHD, int IdTrangThai, bool IsDelete)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.Insert(TenPhong, IdKhuVuc, SoLuongToiDa, IdBGHD, IdTrangThai, IsDelete);
        }
        /// <summary>
        /// currentPage and size go through unchecked, so a zero or negative page reaches the DAL as
        /// given.
        /// </summary>
        public DataTable PagesAll(int currentPage, int size)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.PagesAll(currentPage, size);
        }
        public DataTable PagesListByIdKhuVuc(int wIdKhuVuc, int currentPage, int size)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.PagesListByIdKhuVuc(wIdKhuVuc, currentPage, size);
        }
    }
}
