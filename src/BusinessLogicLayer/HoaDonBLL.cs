/*
 * Forwards invoice reads, writes and paged listings to a HoaDonDAL and hands back its DataTable or
 * bool unchanged. Every public method creates its own HoaDonDAL and makes one call on it, passing
 * its arguments in the same order it received them. The class has no fields, so instances share no
 * state and the methods can be called in any order. It adds no checks of its own, so null strings,
 * unknown ids and odd paging values reach the DAL exactly as the caller sent them.
 */
using System;
using StudentHostel.DataObjectLayer;
using System.Data;


namespace StudentHostel.BusinessLogicLayer
{
    public class HoaDonBLL
    {
        public HoaDonBLL()
        {
        }

        public System.Data.DataTable SelectAll()
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.SelectAll();
        }

        /// <summary>
        /// The three SelectListBy methods differ only in the single int key they filter on and the
        /// DAL method they call, and each returns the DAL's table as is.
        /// </summary>
        public System.Data.DataTable SelectListByIdCBQL(int wIdCBQL)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.SelectListByIdCBQL(wIdCBQL);
        }

        public System.Data.DataTable SelectListByIdPhong(int wIdPhong)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.SelectListByIdPhong(wIdPhong);
        }

        public System.Data.DataTable SelectListByIdBGHD(int wIdBGHD)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.SelectListByIdBGHD(wIdBGHD);
        }

        public System.Data.DataTable SelectOnlyByIdHD(int wIdHD)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.SelectOnlyByIdHD(wIdHD);
        }

        /// <summary>
        /// wIdHD sits between IdBGHD and idTrangThaiHoaDon both here and in the DAL call, and all
        /// three are ints, so reordering one list without the other would still compile and
        /// silently shift values.
        /// </summary>
        public bool UpdateOnlyByIdHD(string MaHD, int IdCBQL, int IdPhong, double ThanhTien, DateTime NgayLapBieu, DateTime NgayThu, DateTime TgKetThuc, DateTime TgBatDau, string GhiChu, bool IsDelete, int IdBGHD, int wIdHD, int idTrangThaiHoaDon)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.UpdateOnlyByIdHD(MaHD, IdCBQL, IdPhong, ThanhTien, NgayLapBieu, NgayThu, TgKetThuc, TgBatDau, GhiChu, IsDelete, IdBGHD, wIdHD, idTrangThaiHoaDon);
        }

        /// <summary>
        /// This method and the DeleteListBy methods return only the DAL's bool; this layer does not
        /// first check that the id exists, and it deletes nothing in related tables itself.
        /// </summary>
        public bool DeleteOnlyByIdHD(int wIdHD)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.DeleteOnlyByIdHD(wIdHD);
        }

        public bool DeleteListByIdCBQL(int wIdCBQL)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.DeleteListByIdCBQL(wIdCBQL);
        }

        public bool DeleteListByIdPhong(int wIdPhong)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.DeleteListByIdPhong(wIdPhong);
        }

        public bool DeleteListByIdBGHD(int wIdBGHD)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.DeleteListByIdBGHD(wIdBGHD);
        }

        /// <summary>
        /// NgayThu is nullable here, so a new invoice can be stored with no collection date and a
        /// null is passed straight on. UpdateOnlyByIdHD takes a non-nullable DateTime instead, so
        /// every update sends a date.
        /// </summary>
        public bool Insert(string MaHD, int IdCBQL, int IdPhong, double ThanhTien, DateTime NgayLapBieu, DateTime? NgayThu, DateTime TgKetThuc, DateTime TgBatDau, string GhiChu, bool IsDelete, int IdBGHD, int idTrangThaiHoaDon)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.Insert(MaHD, IdCBQL, IdPhong, ThanhTien, NgayLapBieu, NgayThu, TgKetThuc, TgBatDau, GhiChu, IsDelete, IdBGHD, idTrangThaiHoaDon);
        }

        /// <summary>
        /// currentPage and size are passed on without clamping, so zero or negative values, and
        /// whichever page-numbering base the caller uses, must already match what the DAL expects.
        /// </summary>
        public System.Data.DataTable PagesAll(int currentPage, int size)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.PagesAll(currentPage, size);
        }

        public System.Data.DataTable PagesListByIdCBQL(int wIdCBQL, int currentPage, int size)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.PagesListByIdCBQL(wIdCBQL, currentPage, size);
        }

        public System.Data.DataTable PagesListByIdPhong(int wIdPhong, int currentPage, int size)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.PagesListByIdPhong(wIdPhong, currentPage, size);
        }

        public System.Data.DataTable PagesListByIdBGHD(int wIdBGHD, int currentPage, int size)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.PagesListByIdBGHD(wIdBGHD, currentPage, size);
        }

        public System.Data.DataTable SelectInfo()
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.SelectInfo();
        }

        /// <summary>
        /// Every filter goes to the DAL even when the caller means "any". The four dates may be
        /// null, and each int filter arrives as the caller chose, so the caller and the DAL have to
        /// agree on how an unused int filter is written.
        /// </summary>
        public System.Data.DataTable OnSearch(string MaHD, int LoaiHoaDon, int LoaiBieuGiaHoaDon, int IdCBQL, DateTime? NgayBatDau, DateTime? NgayKetThuc, DateTime? NgayTaoHoaDon, DateTime? NgayThuTien, int Phong, int KhuVuc, int TrangThaiHoaDon)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.OnSearch(MaHD, LoaiHoaDon, LoaiBieuGiaHoaDon, IdCBQL, NgayBatDau, NgayKetThuc, NgayTaoHoaDon, NgayThuTien, Phong, KhuVuc, TrangThaiHoaDon);
        }

        public System.Data.DataTable SelectInfoByIdHD(int IdHD)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.SelectInfoByIdHD(IdHD);
        }

        /// <summary>
        /// Only this method is internal, so only code in the same assembly can look an invoice up
        /// by its MaHD string, and a null maHD is forwarded as is.
        /// </summary>
        internal DataTable SelectByMaHD(string maHD)
        {
            HoaDonDAL hoaDonDAL = new HoaDonDAL();
            return hoaDonDAL.SelectByMaHD(maHD);
        }
    }
}
