/*
 * Relays DanToc record operations to DanTocDAL, building a new DanTocDAL inside each method and
 * returning its result untouched, with no state kept between calls.
 */
using System.Data;
using System.Web;
using System.Data.SqlClient;
using StudentHostel.DataObjectLayer;

namespace StudentHostel.BusinessLogicLayer
{
    public class DanTocBLL
    {
        public DanTocBLL()
        {

        }
        public DataTable SelectAll()
        {
            DanTocDAL sDanTocDAL = new DanTocDAL();
            return sDanTocDAL.SelectAll();
        }
        public DataTable SelectOnlyByIdDanToc(int wIdDanToc)
        {
            DanTocDAL sDanTocDAL = new DanTocDAL();
            return sDanTocDAL.SelectOnlyByIdDanToc(wIdDanToc);
        }
        /// <summary>
        /// Both IdDanToc and wIdDanToc are forwarded. The last argument is the key and IdDanToc
        /// travels as a field value, so the code lets the two differ.
        /// </summary>
        public bool UpdateOnlyByIdDanToc(int IdDanToc, byte[] TenDanToc, int wIdDanToc)
        {
            DanTocDAL sDanTocDAL = new DanTocDAL();
            return sDanTocDAL.UpdateOnlyByIdDanToc(IdDanToc, TenDanToc, wIdDanToc);
        }
        public bool DeleteOnlyByIdDanToc(int wIdDanToc)
        {
            DanTocDAL sDanTocDAL = new DanTocDAL();
            return sDanTocDAL.DeleteOnlyByIdDanToc(wIdDanToc);
        }
        /// <summary>
        /// TenDanToc arrives as a byte array and is forwarded as the same array reference.
        /// </summary>
        public bool Insert(int IdDanToc, byte[] TenDanToc)
        {
            DanTocDAL sDanTocDAL = new DanTocDAL();
            return sDanTocDAL.Insert(IdDanToc, TenDanToc);
        }
         public DataTable PagesAll(int currentPage, int size)
        {
            DanTocDAL sDanTocDAL = new DanTocDAL();
            return sDanTocDAL.PagesAll(currentPage,size);
        }

    }
}
