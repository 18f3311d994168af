/*
 * Serves KhuVuc lookups, writes and paging, usually through a fresh KhuVucDAL per call. Two
 * lookups keyed on a room id and name go instead through BieuGiaHoaDonDAL and PHONGDAL. Every
 * result is returned unchanged, the class keeps no state, and arguments go on in the order
 * received without checks.
 */
using StudentHostel.DataAccessLayer;
using System.Data;

namespace StudentHostel.BusinessLogicLayer
{
    public class KhuVucBLL
    {
        public KhuVucBLL()
        {
        }

        public System.Data.DataTable SelectAll()
        {
            KhuVucDAL khuVucDAL = new KhuVucDAL();
            return khuVucDAL.SelectAll();
        }

        public System.Data.DataTable SelectOnlyByIdKhuVuc(int wIdKhuVuc)
        {
            KhuVucDAL khuVucDAL = new KhuVucDAL();
            return khuVucDAL.SelectOnlyByIdKhuVuc(wIdKhuVuc);
        }
        /// <summary>
        /// This goes through BieuGiaHoaDonDAL rather than KhuVucDAL, passing wIdPhong and wTenPhong
        /// unchanged. Its result depends on that class's query, not on KhuVuc data.
        /// </summary>
        public DataTable SelectOnlyByTenPhong(int wIdPhong, string wTenPhong)
        {
            BieuGiaHoaDonDAL bieuGiaHoaDonDAL= new BieuGiaHoaDonDAL();
            return bieuGiaHoaDonDAL.SelectOnlyByTenPhong(wIdPhong, wTenPhong);
        }

        public System.Data.DataTable SelectOnlyByIdKhuVucAndTenKhuVuc(int wIdKhuVuc, string wTenKhuVuc)
        {
            KhuVucDAL khuVucDAL = new KhuVucDAL();
            return khuVucDAL.SelectOnlyByIdKhuVucAndTenKhuVuc(wIdKhuVuc, wTenKhuVuc);
        }
        /// <summary>
        /// This one uses PHONGDAL, so it shares a parameter list with SelectOnlyByTenPhong but runs
        /// a different query.
        /// </summary>
        public System.Data.DataTable SelectOnlyByIdPhongAndTenPhong(int wIdPhong, string wTenPhong)
        {
            PHONGDAL phongDAL = new PHONGDAL();
            return phongDAL.SelectOnlyByIdPhongAndTenPhong(wIdPhong, wTenPhong);
        }

        public System.Data.DataTable SelectOnlyByTenKhuVuc(string wTenKhuVuc)
        {
            KhuVucDAL khuVucDAL = new KhuVucDAL();
            return khuVucDAL.SelectOnlyByTenKhuVuc(wTenKhuVuc);
        }

        /// <summary>
        /// IsDelete comes first and the key wIdKhuVuc comes last, and no separate IdKhuVuc is
        /// taken.
        /// </summary>
        public bool UpdateOnlyByIdKhuVuc(bool IsDelete, string TenKhuVuc, int IdCBQL, int wIdKhuVuc)
        {
            KhuVucDAL khuVucDAL = new KhuVucDAL();
            return khuVucDAL.UpdateOnlyByIdKhuVuc(IsDelete, TenKhuVuc, IdCBQL, wIdKhuVuc);
        }

        public bool DeleteOnlyByIdKhuVuc(int wIdKhuVuc)
        {
            KhuVucDAL khuVucDAL = new KhuVucDAL();
            return khuVucDAL.DeleteOnlyByIdKhuVuc(wIdKhuVuc);
        }

        /// <summary>
        /// No id parameter exists, so a new area's key is not chosen by the caller here, and IdCBQL
        /// follows TenKhuVuc as in the update.
        /// </summary>
        public bool Insert(bool IsDelete, string TenKhuVuc, int IdCBQL)
        {
            KhuVucDAL khuVucDAL = new KhuVucDAL();
            return khuVucDAL.Insert(IsDelete, TenKhuVuc, IdCBQL);
        }

        public System.Data.DataTable PagesAll(int currentPage, int size)
        {
            KhuVucDAL khuVucDAL = new KhuVucDAL();
            return khuVucDAL.PagesAll(currentPage, size);
        }
    }
}
