/*
 * Forwards LoaiHoaDon select, update, delete, insert and paging calls to a LoaiHoaDonDAL made
 * fresh for each call. It returns that DAL's DataTable or bool untouched, holds no state, and does
 * not check ids, names or paging values.
 */
using StudentHostel.DataObjectLayer;
using System.Data;


namespace StudentHostel.BusinessLogicLayer
{
    public class LoaiHoaDonBLL
    {
        public LoaiHoaDonBLL()
        {
        }

        public System.Data.DataTable SelectAll()
        {
            LoaiHoaDonDAL loaiHoaDonDAL = new LoaiHoaDonDAL();
            return loaiHoaDonDAL.SelectAll();
        }

        public System.Data.DataTable SelectOnlyByIdLoaiHoaDon(int wIdLoaiHoaDon)
        {
            LoaiHoaDonDAL loaiHoaDonDAL = new LoaiHoaDonDAL();
            return loaiHoaDonDAL.SelectOnlyByIdLoaiHoaDon(wIdLoaiHoaDon);
        }

        /// <summary>
        /// Both IdLoaiHoaDon and wIdLoaiHoaDon go to the DAL in this order, so callers must supply
        /// both.
        /// </summary>
        public bool UpdateOnlyByIdLoaiHoaDon(int IdLoaiHoaDon, string TenLoaiHoaDon, int wIdLoaiHoaDon)
        {
            LoaiHoaDonDAL loaiHoaDonDAL = new LoaiHoaDonDAL();
            return loaiHoaDonDAL.UpdateOnlyByIdLoaiHoaDon(IdLoaiHoaDon, TenLoaiHoaDon, wIdLoaiHoaDon);
        }

        public bool DeleteOnlyByIdLoaiHoaDon(int wIdLoaiHoaDon)
        {
            LoaiHoaDonDAL loaiHoaDonDAL = new LoaiHoaDonDAL();
            return loaiHoaDonDAL.DeleteOnlyByIdLoaiHoaDon(wIdLoaiHoaDon);
        }

        /// <summary>
        /// Unlike LopBLL.Insert, this takes the id from the caller.
        /// </summary>
        public bool Insert(int IdLoaiHoaDon, string TenLoaiHoaDon)
        {
            LoaiHoaDonDAL loaiHoaDonDAL = new LoaiHoaDonDAL();
            return loaiHoaDonDAL.Insert(IdLoaiHoaDon, TenLoaiHoaDon);
        }

        public System.Data.DataTable PagesAll(int currentPage, int size)
        {
            LoaiHoaDonDAL loaiHoaDonDAL = new LoaiHoaDonDAL();
            return loaiHoaDonDAL.PagesAll(currentPage, size);
        }
    }
}
