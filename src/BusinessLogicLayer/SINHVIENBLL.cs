/*
 * Forwards SINHVIENDAL operations: lookups by IdSV, MaSV, IdTrangThai or IdPhong, a multi-field
 * search, a validation lookup, paging, insert, update and delete. Every method creates its own
 * SINHVIENDAL and passes its arguments through in the same order. It returns the result untouched,
 * so the class keeps no state and calls can come in any order.
 */
using System;
using StudentHostel.DataObjectLayer;
using System.Data;

namespace StudentHostel.BusinessLogicLayer
{
    public class SINHVIENBLL
    {
        public SINHVIENBLL()
        {
        }
        public DataTable SelectAll()
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.SelectAll();
        }
        public DataTable SelectInfo()
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.SelectInfo();
        }
        public DataTable SelectListByIdTrangThai(int wIdTrangThai)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.SelectListByIdTrangThai(wIdTrangThai);
        }
        public DataTable SelectOnlyByIdSV(int wIdSV)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.SelectOnlyByIdSV(wIdSV);
        }
        public DataTable SelectOnlyByMaSV(string wMaSV)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.SelectOnlyByMaSV(wMaSV);
        }
        /// <summary>
        /// Calls SelectOnlyByMaSVs, a separate DAL method from SelectOnlyByMaSV; the single string
        /// is passed as is, and how it is matched is decided in SINHVIENDAL.
        /// </summary>
        public DataTable SelectOnlyByMaSVs(string maSV)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.SelectOnlyByMaSVs(maSV);
        }
        /// <summary>
        /// wIdSV picks the row; every other value, including idPhong which comes after it, is
        /// forwarded. There is no MatKhau argument, so this path never passes one to the DAL.
        /// </summary>
        public bool UpdateOnlyByIdSV(string MaSV, DateTime NgaySinh, string HoTen, string CMND, string Email, string ThanNhan, string SDTGiaDinh, string SDT, bool GioiTinh, string Tinh, string QueQuanChiTiet, string QuocTich, string DanToc, string TonGiao, int IdTrangThai, bool IsDelete, string GhiChu, int IdLop, int wIdSV, int idPhong)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.UpdateOnlyByIdSV(MaSV, NgaySinh, HoTen, CMND, Email, ThanNhan, SDTGiaDinh, SDT, GioiTinh, Tinh, QueQuanChiTiet, QuocTich, DanToc, TonGiao, IdTrangThai, IsDelete, GhiChu, IdLop, wIdSV, idPhong);
        }
        public bool DeleteOnlyByIdSV(int wIdSV)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.DeleteOnlyByIdSV(wIdSV);
        }
        public bool DeleteListByIdTrangThai(int wIdTrangThai)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.DeleteListByIdTrangThai(wIdTrangThai);
        }
        /// <summary>
        /// The only method here that carries MatKhau; apart from that value and the absence of
        /// wIdSV, the values follow the order of UpdateOnlyByIdSV.
        /// </summary>
        public bool Insert(string MaSV, DateTime NgaySinh, string HoTen, string CMND, string Email, string ThanNhan, string SDTGiaDinh, string SDT, bool GioiTinh, string Tinh, string QueQuanChiTiet, string QuocTich, string DanToc, string TonGiao, string MatKhau, int IdTrangThai, bool IsDelete, string GhiChu, int IdLop, int IdPhong)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.Insert(MaSV, NgaySinh, HoTen, CMND, Email, ThanNhan, SDTGiaDinh, SDT, GioiTinh, Tinh, QueQuanChiTiet, QuocTich, DanToc, TonGiao, MatKhau, IdTrangThai, IsDelete, GhiChu, IdLop, IdPhong);
        }
        public DataTable PagesAll(int currentPage, int size)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.PagesAll(currentPage, size);
        }
        public DataTable PagesListByIdTrangThai(int wIdTrangThai, int currentPage, int size)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.PagesListByIdTrangThai(wIdTrangThai, currentPage, size);
        }
        /// <summary>
        /// Takes MaSV, CMND, Email and SDT in the order the pages pass them, sends them together to
        /// one DAL lookup in the DAL's order and returns its table without filtering.
        /// </summary>
        public DataTable SelectByValidate(string MaSV, string CMND, string Email, string SDT)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.SelectByValidate(CMND, MaSV, Email, SDT);
        }
        /// <summary>
        /// Passes all sixteen filters through. GioiTinh is an int here, while Insert and
        /// UpdateOnlyByIdSV take a bool, and NgayVaoKTX goes through as a string with no date
        /// parsing.
        /// </summary>
        public DataTable OnSearch(string MaSV, string HoTen, string CMND, string Email, string SDT, int GioiTinh, string Tinh, string QuocTich, string DanToc, string TonGiao,
            string NgayVaoKTX, int IdTrangThai, int idPhong, int idKhuVuc, int IdLop, int IdKhoa)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.OnSearch(MaSV, HoTen, CMND, Email, SDT, GioiTinh, Tinh, QuocTich, DanToc, TonGiao, NgayVaoKTX, IdTrangThai, idPhong, idKhuVuc, IdLop, IdKhoa);
        }

        /// <summary>
        /// Marked internal, so only code in this assembly can call it; the other members are
        /// public.
        /// </summary>
        internal DataTable SelectListByIdPhong(int idPhong)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.SelectListByIdPhong(idPhong);
        }

        public DataTable SelectListNotPhong(int idPhong, int kieuPhong)
        {
            SINHVIENDAL a = new SINHVIENDAL();
            return a.SelectListNotPhong(idPhong, kieuPhong);
        }
    }
}
