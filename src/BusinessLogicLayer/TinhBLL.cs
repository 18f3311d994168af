/*
 * Wraps TinhDAL: each method makes a new TinhDAL, forwards its arguments and returns the DataTable
 * or bool it gets back. There is no shared state and no call order to keep.
 */
using System.Data;
using StudentHostel.DataAccessLayer;

namespace StudentHostel.BusinessLogicLayer
{
    public class TinhBLL
    {
        public TinhBLL()
        {
        }
        public DataTable SelectAll()
        {
            TinhDAL a = new TinhDAL();
            return a.SelectAll();
        }
        public DataTable SelectOnlyByIdTinh(int wIdTinh)
        {
            TinhDAL a = new TinhDAL();
            return a.SelectOnlyByIdTinh(wIdTinh);
        }
        /// <summary>
        /// TenTinh is the new value and wIdTinh selects which row receives it.
        /// </summary>
        public bool UpdateOnlyByIdTinh(string TenTinh, int wIdTinh)
        {
            TinhDAL a = new TinhDAL();
            return a.UpdateOnlyByIdTinh(TenTinh, wIdTinh);
        }
        public bool DeleteOnlyByIdTinh(int wIdTinh)
        {
            TinhDAL a = new TinhDAL();
            return a.DeleteOnlyByIdTinh(wIdTinh);
        }
        public bool Insert(string TenTinh)
        {
            TinhDAL a = new TinhDAL();
            return a.Insert(TenTinh);
        }
        public DataTable PagesAll(int currentPage, int size)
        {
            TinhDAL a = new TinhDAL();
            return a.PagesAll(currentPage, size);
        }
    }
}
