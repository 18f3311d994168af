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
            TrangThaiDAL a = new TrangThaiDAL();
            return a.SelectAll();
        }
        /// <summary>
        /// Passes LoaiTrangThai straight to TrangThaiDAL.SelectListByLoaiTrangThai; which values it
        /// accepts is decided there.
        /// </summary>
        public DataTable SelectListByLoaiTrangThai(int LoaiTrangThai)
        {
            TrangThaiDAL a = new TrangThaiDAL();
            return a.SelectListByLoaiTrangThai(LoaiTrangThai);
        }
        public DataTable SelectOnlyByIdTrangThai(int wIdTrangThai)
        {
            TrangThaiDAL a = new TrangThaiDAL();
            return a.SelectOnlyByIdTrangThai(wIdTrangThai);
        }
        /// <summary>
        /// IdTrangThai, TenTrangThai and LoaiTrangThai are forwarded with wIdTrangThai last, so
        /// callers fill both id arguments.
        /// </summary>
        public bool UpdateOnlyByIdTrangThai(int IdTrangThai, string TenTrangThai, int LoaiTrangThai, int wIdTrangThai)
        {
            TrangThaiDAL a = new TrangThaiDAL();
            return a.UpdateOnlyByIdTrangThai(IdTrangThai, TenTrangThai, LoaiTrangThai, wIdTrangThai);
        }
        public bool DeleteOnlyByIdTrangThai(int wIdTrangThai)
        {
            TrangThaiDAL a = new TrangThaiDAL();
            return a.DeleteOnlyByIdTrangThai(wIdTrangThai);
        }
        /// <summary>
        /// IdTrangThai comes from the caller, as in TonGiaoBLL.Insert, rather than being created
        /// here.
        /// </summary>
        public bool Insert(int IdTrangThai, string TenTrangThai, int LoaiTrangThai)
        {
            TrangThaiDAL a = new TrangThaiDAL();
            return a.Insert(IdTrangThai, TenTrangThai, LoaiTrangThai);
        }
        public DataTable PagesAll(int currentPage, int size)
        {
            TrangThaiDAL a = new TrangThaiDAL();
            return a.PagesAll(currentPage, size);
        }
    }
}
