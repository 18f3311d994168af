/*
 * Forwards HDNoiTru record operations to HDNoiTruDAL, either by a single record key wIdHDNoiTru or
 * by wIdHD for the list reads, list delete and list paging. Each method makes a new HDNoiTruDAL
 * and returns its result unchanged, so there is no shared state.
 */
using System.Data;
using System.Web;
using System.Data.SqlClient;
using StudentHostel.DataObjectLayer;

namespace StudentHostel.BusinessLogicLayer
{
    public class HDNoiTruBLL
    {
        public HDNoiTruBLL()
        {

        }
        public DataTable SelectAll()
        {
            HDNoiTruDAL sHDNoiTruDAL = new HDNoiTruDAL();
            return sHDNoiTruDAL.SelectAll();
        }
        public DataTable SelectListByIdHD(int wIdHD)
        {
            HDNoiTruDAL sHDNoiTruDAL = new HDNoiTruDAL();
            return sHDNoiTruDAL.SelectListByIdHD(wIdHD);
        }
        public DataTable SelectOnlyByIdHDNoiTru(int wIdHDNoiTru)
        {
            HDNoiTruDAL sHDNoiTruDAL = new HDNoiTruDAL();
            return sHDNoiTruDAL.SelectOnlyByIdHDNoiTru(wIdHDNoiTru);
        }
        /// <summary>
        /// SoLuongThucTe and SoLuongToiDa are forwarded as given, and no comparison between them is
        /// made here. IdHD precedes them and the row key wIdHDNoiTru comes last.
        /// </summary>
        public bool UpdateOnlyByIdHDNoiTru(int IdHD, int SoLuongThucTe, int SoLuongToiDa, int wIdHDNoiTru)
        {
            HDNoiTruDAL sHDNoiTruDAL = new HDNoiTruDAL();
            return sHDNoiTruDAL.UpdateOnlyByIdHDNoiTru(IdHD, SoLuongThucTe, SoLuongToiDa, wIdHDNoiTru);
        }
        public bool DeleteOnlyByIdHDNoiTru(int wIdHDNoiTru)
        {
            HDNoiTruDAL sHDNoiTruDAL = new HDNoiTruDAL();
            return sHDNoiTruDAL.DeleteOnlyByIdHDNoiTru(wIdHDNoiTru);
        }
        /// <summary>
        /// Takes wIdHD rather than a single record key, and the bool is whatever the DAL returns.
        /// </summary>
        public bool DeleteListByIdHD(int wIdHD)
        {
            HDNoiTruDAL sHDNoiTruDAL = new HDNoiTruDAL();
            return sHDNoiTruDAL.DeleteListByIdHD(wIdHD);
        }
        public bool Insert(int IdHD, int SoLuongThucTe, int SoLuongToiDa)
        {
            HDNoiTruDAL sHDNoiTruDAL = new HDNoiTruDAL();
            return sHDNoiTruDAL.Insert(IdHD, SoLuongThucTe, SoLuongToiDa);
        }
         public DataTable PagesAll(int currentPage, int size)
        {
            HDNoiTruDAL sHDNoiTruDAL = new HDNoiTruDAL();
            return sHDNoiTruDAL.PagesAll(currentPage,size);
        }
        /// <summary>
        /// wIdHD goes first, then currentPage and size, in the same order the DAL takes them.
        /// </summary>
        public DataTable PagesListByIdHD(int wIdHD,int currentPage, int size)
        {
            HDNoiTruDAL sHDNoiTruDAL = new HDNoiTruDAL();
            return sHDNoiTruDAL.PagesListByIdHD(wIdHD, currentPage, size);
        }
    }
}
