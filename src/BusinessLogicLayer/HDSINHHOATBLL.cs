/*
 * Relays HDSINHHOAT record operations to HDSINHHOATDAL, addressed either by one record key wIdHDSH
 * or by wIdHD for list reads, list deletion and list paging. A new HDSINHHOATDAL is made per call
 * and its result returned untouched, so the class keeps no state.
 */
using System.Data;
using System.Web;
using System.Data.SqlClient;
using StudentHostel.DataObjectLayer;

namespace StudentHostel.BusinessLogicLayer
{
    public class HDSINHHOATBLL
    {
        public HDSINHHOATBLL()
        {

        }
        public DataTable SelectAll()
        {
            HDSINHHOATDAL sHDSINHHOATDAL = new HDSINHHOATDAL();
            return sHDSINHHOATDAL.SelectAll();
        }
        public DataTable SelectListByIdHD(int wIdHD)
        {
            HDSINHHOATDAL sHDSINHHOATDAL = new HDSINHHOATDAL();
            return sHDSINHHOATDAL.SelectListByIdHD(wIdHD);
        }
        public DataTable SelectOnlyByIdHDSH(int wIdHDSH)
        {
            HDSINHHOATDAL sHDSINHHOATDAL = new HDSINHHOATDAL();
            return sHDSINHHOATDAL.SelectOnlyByIdHDSH(wIdHDSH);
        }
        /// <summary>
        /// ChiSoTruoc, ChiSoSau and HieuChiSo are all supplied by the caller and forwarded as
        /// given. This layer neither derives HieuChiSo from the other two nor checks them against
        /// each other.
        /// </summary>
        public bool UpdateOnlyByIdHDSH(double ChiSoTruoc, double ChiSoSau, double HieuChiSo, int IdHD, int wIdHDSH)
        {
            HDSINHHOATDAL sHDSINHHOATDAL = new HDSINHHOATDAL();
            return sHDSINHHOATDAL.UpdateOnlyByIdHDSH(ChiSoTruoc, ChiSoSau, HieuChiSo, IdHD, wIdHDSH);
        }
        public bool DeleteOnlyByIdHDSH(int wIdHDSH)
        {
            HDSINHHOATDAL sHDSINHHOATDAL = new HDSINHHOATDAL();
            return sHDSINHHOATDAL.DeleteOnlyByIdHDSH(wIdHDSH);
        }
        /// <summary>
        /// Takes wIdHD rather than the single record key wIdHDSH.
        /// </summary>
        public bool DeleteListByIdHD(int wIdHD)
        {
            HDSINHHOATDAL sHDSINHHOATDAL = new HDSINHHOATDAL();
            return sHDSINHHOATDAL.DeleteListByIdHD(wIdHD);
        }
        /// <summary>
        /// Takes the same three doubles as the update, in the same order, then IdHD; there is no
        /// record key argument.
        /// </summary>
        public bool Insert(double ChiSoTruoc, double ChiSoSau, double HieuChiSo, int IdHD)
        {
            HDSINHHOATDAL sHDSINHHOATDAL = new HDSINHHOATDAL();
            return sHDSINHHOATDAL.Insert(ChiSoTruoc, ChiSoSau, HieuChiSo, IdHD);
        }
         public DataTable PagesAll(int currentPage, int size)
        {
            HDSINHHOATDAL sHDSINHHOATDAL = new HDSINHHOATDAL();
            return sHDSINHHOATDAL.PagesAll(currentPage,size);
        }
        public DataTable PagesListByIdHD(int wIdHD,int currentPage, int size)
        {
            HDSINHHOATDAL sHDSINHHOATDAL = new HDSINHHOATDAL();
            return sHDSINHHOATDAL.PagesListByIdHD(wIdHD, currentPage, size);
        }
    }
}
