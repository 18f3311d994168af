/*
 * Passes calls for BieuGiaHoaDon records from the business layer to BieuGiaHoaDonDAL without
 * checking or changing any argument or result. Each method builds a fresh BieuGiaHoaDonDAL and
 * returns whatever it returns, so the class holds no state and its methods can be called in any
 * order.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using StudentHostel.DataAccessLayer;

namespace StudentHostel.BusinessLogicLayer
{
    public class BieuGiaHoaDonBLL
    {
        public BieuGiaHoaDonBLL()
        {

        }
        public DataTable SelectAll()
        {
            BieuGiaHoaDonDAL sBieuGiaHoaDonDAL = new BieuGiaHoaDonDAL();
            return sBieuGiaHoaDonDAL.SelectAll();
        }
        public DataTable SelectOnlyByIdBGHD(int wIdBGHD)
        {
            BieuGiaHoaDonDAL sBieuGiaHoaDonDAL = new BieuGiaHoaDonDAL();
            return sBieuGiaHoaDonDAL.SelectOnlyByIdBGHD(wIdBGHD);
        }
        public DataTable SelectListByIdLoaiBieuGia(int wIdLoaiBieuGia)
        {
            BieuGiaHoaDonDAL sBieuGiaHoaDonDAL = new BieuGiaHoaDonDAL();
            return sBieuGiaHoaDonDAL.SelectListByIdLoaiBieuGia(wIdLoaiBieuGia);
        }
        /// <summary>
        /// The new field values come first and the row key wIdBGHD comes last, matching the DAL
        /// call below. Two DateTimes and two strings sit side by side, so a swapped argument would
        /// still compile; keep the order aligned with the DAL signature.
        /// </summary>
        public bool UpdateOnlyByIdBGHD( string TenBG, double SoTen, DateTime TgBatDauThucHien, DateTime TgKetThucThucHien, int TenLoaiBieuGia, string DonVi, bool IsDelete, int wIdBGHD)
        {
            BieuGiaHoaDonDAL sBieuGiaHoaDonDAL = new BieuGiaHoaDonDAL();
            return sBieuGiaHoaDonDAL.UpdateOnlyByIdBGHD( TenBG,  SoTen,  TgBatDauThucHien,  TgKetThucThucHien, TenLoaiBieuGia, DonVi, IsDelete, wIdBGHD);
        }
        public bool DeleteOnlyByIdBGHD(int wIdBGHD)
        {
            BieuGiaHoaDonDAL sBieuGiaHoaDonDAL = new BieuGiaHoaDonDAL();
            return sBieuGiaHoaDonDAL.DeleteOnlyByIdBGHD(wIdBGHD);
        }
        public bool Insert(string TenBG, double SoTen, DateTime TgBatDauThucHien, DateTime TgKetThucThucHien, int TenLoaiBieuGia, string DonVi, bool IsDelete)
        {
            BieuGiaHoaDonDAL sBieuGiaHoaDonDAL = new BieuGiaHoaDonDAL();
            return sBieuGiaHoaDonDAL.Insert( TenBG,  SoTen,  TgBatDauThucHien,  TgKetThucThucHien,  TenLoaiBieuGia,  DonVi,  IsDelete);
        }
         /// <summary>
         /// currentPage and size reach the DAL unchanged, and no range check happens in this layer.
         /// </summary>
         public DataTable PagesAll(int currentPage, int size)
        {
            BieuGiaHoaDonDAL sBieuGiaHoaDonDAL = new BieuGiaHoaDonDAL();
            return sBieuGiaHoaDonDAL.PagesAll(currentPage,size);
        }

    }
}
