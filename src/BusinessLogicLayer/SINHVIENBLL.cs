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
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.SelectAll();
        }
        public DataTable SelectInfo()
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.SelectInfo();
        }
        public DataTable SelectListByIdTrangThai(int wIdTrangThai)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.SelectListByIdTrangThai(wIdTrangThai);
        }
        public DataTable SelectOnlyByIdSV(int wIdSV)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.SelectOnlyByIdSV(wIdSV);
        }
        public DataTable SelectOnlyByMaSV(string wMaSV)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.SelectOnlyByMaSV(wMaSV);
        }
        /// <summary>
        /// Calls SelectOnlyByMaSVs, a separate DAL method from SelectOnlyByMaSV; the single string
        /// is passed as is, and how it is matched is decided in SINHVIENDAL.
        /// </summary>
        public DataTable SelectOnlyByMaSVs(string maSV)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.SelectOnlyByMaSVs(maSV);
        }
        /// <summary>
        /// wIdSV picks the row; every other value, including idPhong which comes after it, is
        /// forwarded. There is no MatKhau argument, so this path never passes one to the DAL.
        /// </summary>
        public bool UpdateOnlyByIdSV(string MaSV, DateTime NgaySinh, string HoTen, string CMND, string Email, string ThanNhan, string SDTGiaDinh, string SDT, bool GioiTinh, string Tinh, string QueQuanChiTiet, string QuocTich, string DanToc, string TonGiao, int IdTrangThai, bool IsDelete, string GhiChu, int IdLop, int wIdSV, int idPhong)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.UpdateOnlyByIdSV(MaSV, NgaySinh, HoTen, CMND, Email, ThanNhan, SDTGiaDinh, SDT, GioiTinh, Tinh, QueQuanChiTiet, QuocTich, DanToc, TonGiao, IdTrangThai, IsDelete, GhiChu, IdLop, wIdSV, idPhong);
        }
        public bool DeleteOnlyByIdSV(int wIdSV)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.DeleteOnlyByIdSV(wIdSV);
        }
        public bool DeleteListByIdTrangThai(int wIdTrangThai)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.DeleteListByIdTrangThai(wIdTrangThai);
        }
        /// <summary>
        /// The only method here that carries MatKhau; apart from that value and the absence of
        /// wIdSV, the values follow the order of UpdateOnlyByIdSV.
        /// </summary>
        public bool Insert(string MaSV, DateTime NgaySinh, string HoTen, string CMND, string Email, string ThanNhan, string SDTGiaDinh, string SDT, bool GioiTinh, string Tinh, string QueQuanChiTiet, string QuocTich, string DanToc, string TonGiao, string MatKhau, int IdTrangThai, bool IsDelete, string GhiChu, int IdLop, int IdPhong)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.Insert(MaSV, NgaySinh, HoTen, CMND, Email, ThanNhan, SDTGiaDinh, SDT, GioiTinh, Tinh, QueQuanChiTiet, QuocTich, DanToc, TonGiao, MatKhau, IdTrangThai, IsDelete, GhiChu, IdLop, IdPhong);
        }
        public DataTable PagesAll(int currentPage, int size)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.PagesAll(currentPage, size);
        }
        public DataTable PagesListByIdTrangThai(int wIdTrangThai, int currentPage, int size)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.PagesListByIdTrangThai(wIdTrangThai, currentPage, size);
        }
        /// <summary>
        /// Takes MaSV, CMND, Email and SDT in the order the pages pass them, sends them together to
        /// one DAL lookup in the DAL's order and returns its table without filtering.
        /// </summary>
        public DataTable SelectByValidate(string MaSV, string CMND, string Email, string SDT)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.SelectByValidate(CMND, MaSV, Email, SDT);
        }
        /// <summary>
        /// Passes all sixteen filters through. GioiTinh is an int here, while Insert and
        /// UpdateOnlyByIdSV take a bool, and NgayVaoKTX goes through as a string with no date
        /// parsing.
        /// </summary>
        public DataTable OnSearch(string MaSV, string HoTen, string CMND, string Email, string SDT, int GioiTinh, string Tinh, string QuocTich, string DanToc, string TonGiao,
            string NgayVaoKTX, int IdTrangThai, int idPhong, int idKhuVuc, int IdLop, int IdKhoa)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.OnSearch(MaSV, HoTen, CMND, Email, SDT, GioiTinh, Tinh, QuocTich, DanToc, TonGiao, NgayVaoKTX, IdTrangThai, idPhong, idKhuVuc, IdLop, IdKhoa);
        }

        /// <summary>
        /// Marked internal, so only code in this assembly can call it; the other members are
        /// public.
        /// </summary>
        internal DataTable SelectListByIdPhong(int idPhong)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.SelectListByIdPhong(idPhong);
        }

        public DataTable SelectListNotPhong(int idPhong, int kieuPhong)
        {
            SINHVIENDAL sinhVienDAL = new SINHVIENDAL();
            return sinhVienDAL.SelectListNotPhong(idPhong, kieuPhong);
        }
    }
}
