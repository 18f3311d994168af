/*
 * Forwards each Lop request to a LopDAL created for that call and returns its DataTable or bool
 * unchanged. It keeps no state and passes names, ids and paging values on without checks.
 */
using StudentHostel.DataObjectLayer;
using System.Data;


namespace StudentHostel.BusinessLogicLayer
{
    public class LopBLL
    {
        public LopBLL()
        {
        }

        public System.Data.DataTable SelectAll()
        {
            LopDAL lopDAL = new LopDAL();
            return lopDAL.SelectAll();
        }

        public System.Data.DataTable SelectOnlyByIdLop(int wIdLop)
        {
            LopDAL lopDAL = new LopDAL();
            return lopDAL.SelectOnlyByIdLop(wIdLop);
        }

        /// <summary>
        /// Only wIdLop keys the update, and IdKhoa travels with the new TenLop.
        /// </summary>
        public bool UpdateOnlyByIdLop(string TenLop, int IdKhoa, int wIdLop)
        {
            LopDAL lopDAL = new LopDAL();
            return lopDAL.UpdateOnlyByIdLop(TenLop, IdKhoa, wIdLop);
        }

        public bool DeleteOnlyByIdLop(int wIdLop)
        {
            LopDAL lopDAL = new LopDAL();
            return lopDAL.DeleteOnlyByIdLop(wIdLop);
        }

        /// <summary>
        /// No Lop id is taken, so a new row's key is not supplied from here.
        /// </summary>
        public bool Insert(string TenLop, int IdKhoa)
        {
            LopDAL lopDAL = new LopDAL();
            return lopDAL.Insert(TenLop, IdKhoa);
        }

        public System.Data.DataTable PagesAll(int currentPage, int size)
        {
            LopDAL lopDAL = new LopDAL();
            return lopDAL.PagesAll(currentPage, size);
        }

        /// <summary>
        /// This filters Lop rows by IdKhoa, the same key that UpdateOnlyByIdLop and Insert write.
        /// </summary>
        public System.Data.DataTable SelectListByIdKhoa(int wIdKhoa)
        {
            LopDAL lopDAL = new LopDAL();
            return lopDAL.SelectListByIdKhoa(wIdKhoa);
        }
    }
}
