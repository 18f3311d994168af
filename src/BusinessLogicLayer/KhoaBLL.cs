/*
 * Gives callers KhoaDAL's select, update, delete, insert and paging calls, creating a new KhoaDAL
 * for each call. Each result is returned unchanged, and no state is kept.
 */
using StudentHostel.DataObjectLayer;
using System.Data;



namespace StudentHostel.BusinessLogicLayer
{
    public class KhoaBLL
    {
        public KhoaBLL()
        {
        }

        public System.Data.DataTable SelectAll()
        {
            KhoaDAL khoaDAL = new KhoaDAL();
            return khoaDAL.SelectAll();
        }

        public System.Data.DataTable SelectOnlyByIdKhoa(int wIdKhoa)
        {
            KhoaDAL khoaDAL = new KhoaDAL();
            return khoaDAL.SelectOnlyByIdKhoa(wIdKhoa);
        }

        /// <summary>
        /// IdKhoa and wIdKhoa are both forwarded in this order, so a caller must supply both.
        /// </summary>
        public bool UpdateOnlyByIdKhoa(int IdKhoa, string TenKhoa, int wIdKhoa)
        {
            KhoaDAL khoaDAL = new KhoaDAL();
            return khoaDAL.UpdateOnlyByIdKhoa(IdKhoa, TenKhoa, wIdKhoa);
        }

        public bool DeleteOnlyByIdKhoa(int wIdKhoa)
        {
            KhoaDAL khoaDAL = new KhoaDAL();
            return khoaDAL.DeleteOnlyByIdKhoa(wIdKhoa);
        }

        public bool Insert(int IdKhoa, string TenKhoa)
        {
            KhoaDAL khoaDAL = new KhoaDAL();
            return khoaDAL.Insert(IdKhoa, TenKhoa);
        }

        public System.Data.DataTable PagesAll(int currentPage, int size)
        {
            KhoaDAL khoaDAL = new KhoaDAL();
            return khoaDAL.PagesAll(currentPage, size);
        }
    }
}
