/*
 * Forwards TrangThaiDAL calls, creating a new TrangThaiDAL in each method and returning its result
 * untouched, so the class holds no state.
 */
using System.Data;
using StudentHostel.DataAccessLayer;

namespace StudentHostel.BusinessLogicLayer
{
    public class TrangThaiBLL
    {
        public TrangThaiBLL()
        {
        }
        public DataTable SelectAll()
        {
            TrangThaiDAL trangThaiDAL = new TrangThaiDAL();
            return trangThaiDAL.SelectAll();
        }
        /// <summary>
        /// Passes LoaiTrangThai straight to TrangThaiDAL.SelectListByLoaiTrangThai; which values it
        /// accepts is decided there.
        /// </summary>
        public DataTable SelectListByLoaiTrangThai(int LoaiTrangThai)
        {
            TrangThaiDAL trangThaiDAL = new TrangThaiDAL();
            return trangThaiDAL.SelectListByLoaiTrangThai(LoaiTrangThai);
        }
        public DataTable SelectOnlyByIdTrangThai(int wIdTrangThai)
        {
            TrangThaiDAL trangThaiDAL = new TrangThaiDAL();
            return trangThaiDAL.SelectOnlyByIdTrangThai(wIdTrangThai);
        }
        /// <summary>
        /// IdTrangThai, TenTrangThai and LoaiTrangThai are forwarded with wIdTrangThai last, so
        /// callers fill both id arguments.
        /// </summary>
        public bool UpdateOnlyByIdTrangThai(int IdTrangThai, string TenTrangThai, int LoaiTrangThai, int wIdTrangThai)
        {
            TrangThaiDAL trangThaiDAL = new TrangThaiDAL();
            return trangThaiDAL.UpdateOnlyByIdTrangThai(IdTrangThai, TenTrangThai, LoaiTrangThai, wIdTrangThai);
        }
        public bool DeleteOnlyByIdTrangThai(int wIdTrangThai)
        {
            TrangThaiDAL trangThaiDAL = new TrangThaiDAL();
            return trangThaiDAL.DeleteOnlyByIdTrangThai(wIdTrangThai);
        }
        /// <summary>
        /// IdTrangThai comes from the caller, as in TonGiaoBLL.Insert, rather than being created
        /// here.
        /// </summary>
        public bool Insert(int IdTrangThai, string TenTrangThai, int LoaiTrangThai)
        {
            TrangThaiDAL trangThaiDAL = new TrangThaiDAL();
            return trangThaiDAL.Insert(IdTrangThai, TenTrangThai, LoaiTrangThai);
        }
        public DataTable PagesAll(int currentPage, int size)
        {
            TrangThaiDAL trangThaiDAL = new TrangThaiDAL();
            return trangThaiDAL.PagesAll(currentPage, size);
        }
    }
}
