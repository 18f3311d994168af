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
            PHONGDAL a = new PHONGDAL();
            return a.SelectAll();
        }
        public DataTable SelectInfo()
        {
            PHONGDAL a = new PHONGDAL();
            return a.SelectInfo();
        }
        /// <summary>
        /// Hands all five filters to PHONGDAL.SelectInfoWhere in the same order; how an empty name
        /// or a zero id is treated is decided there, not here.
        /// </summary>
        public DataTable SelectInfoWhere(string tenPhong, string soLuongToiDa, int idKhuVuc, int loaiPhong, int kieuPhong)
        {
            PHONGDAL a = new PHONGDAL();
            return a.SelectInfoWhere(tenPhong, soLuongToiDa, idKhuVuc, loaiPhong, kieuPhong);
        }
        public DataTable SelectListByIdKhuVuc(int wIdKhuVuc)
        {
            PHONGDAL a = new PHONGDAL();
            return a.SelectListByIdKhuVuc(wIdKhuVuc);
        }
        public DataTable SelectListByIdBGHD(int wIdBGHD)
        {
            PHONGDAL a = new PHONGDAL();
            return a.SelectListByIdBGHD(wIdBGHD);
        }
        public DataTable SelectOnlyByIdPhong(int wIdPhong)
        {
            PHONGDAL a = new PHONGDAL();
            return a.SelectOnlyByIdPhong(wIdPhong);
        }
        public DataTable SelectOnlyByTenPhong(string wTenPhong)
        {
            PHONGDAL a = new PHONGDAL();
            return a.SelectOnlyByTenPhong(wTenPhong);
        }
        /// <summary>
        /// wIdPhong, the last argument, picks the row; the six values before it are passed in the
        /// order PHONGDAL.UpdateOnlyByIdPhong takes them.
        /// </summary>
        public bool UpdateOnlyByIdPhong(string TenPhong, int IdKhuVuc, int SoLuongToiDa, int IdBGHD, int kieuPhong, bool IsDelete, int wIdPhong)
        {
            PHONGDAL a = new PHONGDAL();
            return a.UpdateOnlyByIdPhong(TenPhong, IdKhuVuc, SoLuongToiDa, IdBGHD, kieuPhong, IsDelete, wIdPhong);
        }
        public DataTable SelectOnlyByIdPhongAndTenPhong(int wIdPhong, string wTenPhong)
        {
            PHONGDAL a = new PHONGDAL();
            return a.SelectOnlyByIdPhongAndTenPhong(wIdPhong, wTenPhong);
        }
        public bool DeleteOnlyByIdPhong(int wIdPhong)
        {
            PHONGDAL a = new PHONGDAL();
            return a.DeleteOnlyByIdPhong(wIdPhong);
        }
        public bool DeleteListByIdKhuVuc(int wIdKhuVuc)
        {
            PHONGDAL a = new PHONGDAL();
            return a.DeleteListByIdKhuVuc(wIdKhuVuc);
        }
        public bool DeleteListByIdBGHD(int wIdBGHD)
        {
            PHONGDAL a = new PHONGDAL();
            return a.DeleteListByIdBGHD(wIdBGHD);
        }
        /// <summary>
        /// The fifth value here is IdTrangThai, where UpdateOnlyByIdPhong has kieuPhong in that
        /// slot; the bool is whatever PHONGDAL.Insert reports.
        /// </summary>
        public bool Insert(string TenPhong, int IdKhuVuc, int SoLuongToiDa, int IdBGHD, int IdTrangThai, bool IsDelete)
        {
            PHONGDAL a = new PHONGDAL();
            return a.Insert(TenPhong, IdKhuVuc, SoLuongToiDa, IdBGHD, IdTrangThai, IsDelete);
        }
        /// <summary>
        /// currentPage and size go through unchecked, so a zero or negative page reaches the DAL as
        /// given.
        /// </summary>
        public DataTable PagesAll(int currentPage, int size)
        {
            PHONGDAL a = new PHONGDAL();
            return a.PagesAll(currentPage, size);
        }
        public DataTable PagesListByIdKhuVuc(int wIdKhuVuc, int currentPage, int size)
        {
            PHONGDAL a = new PHONGDAL();
            return a.PagesListByIdKhuVuc(wIdKhuVuc, currentPage, size);
        }
    }
}
