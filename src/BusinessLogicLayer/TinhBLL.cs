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
            TinhDAL tinhDAL = new TinhDAL();
            return tinhDAL.SelectAll();
        }
        public DataTable SelectOnlyByIdTinh(int wIdTinh)
        {
            TinhDAL tinhDAL = new TinhDAL();
            return tinhDAL.SelectOnlyByIdTinh(wIdTinh);
        }
        /// <summary>
        /// TenTinh is the new value and wIdTinh selects which row receives it.
        /// </summary>
        public bool UpdateOnlyByIdTinh(string TenTinh, int wIdTinh)
        {
            TinhDAL tinhDAL = new TinhDAL();
            return tinhDAL.UpdateOnlyByIdTinh(TenTinh, wIdTinh);
        }
        public bool DeleteOnlyByIdTinh(int wIdTinh)
        {
            TinhDAL tinhDAL = new TinhDAL();
            return tinhDAL.DeleteOnlyByIdTinh(wIdTinh);
        }
        public bool Insert(string TenTinh)
        {
            TinhDAL tinhDAL = new TinhDAL();
            return tinhDAL.Insert(TenTinh);
        }
        public DataTable PagesAll(int currentPage, int size)
        {
            TinhDAL tinhDAL = new TinhDAL();
            return tinhDAL.PagesAll(currentPage, size);
        }
    }
}
