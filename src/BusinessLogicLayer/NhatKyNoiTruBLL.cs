/*
 * Covers NhatKyNoiTru entries, which are keyed by an int MaNhatKy and linked to an IdSV and an
 * IdPhong, by forwarding each request to a new NhatKyNoiTruDAL. Each method returns that DAL's
 * DataTable or bool unchanged, no state is held, and nothing is validated. Argument order matters
 * most here because several adjacent parameters are ints of the same type.
 */
using System;
using StudentHostel.DataAccessLayer;
using System.Data;


namespace StudentHostel.BusinessLogicLayer
{
    public class NhatKyNoiTruBLL
    {
        public NhatKyNoiTruBLL()
        {
        }

        public DataTable SelectAll()
        {
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.SelectAll();
        }

        public DataTable SelectListByIdSV(int wIdSV)
        {
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.SelectListByIdSV(wIdSV);
        }

        public DataTable SelectListByIdPhong(int wIdPhong)
        {
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.SelectListByIdPhong(wIdPhong);
        }

        public DataTable SelectOnlyByMaNhatKy(int wMaNhatKy)
        {
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.SelectOnlyByMaNhatKy(wMaNhatKy);
        }

        /// <summary>
        /// Student first, then room, as the method name and its callers have them; the DAL takes
        /// them the other way round.
        /// </summary>
        public DataTable SelectListByIdSVAndIdPhong(int wIdSV, int wIdPhong)
        {
            // For example, wIdSV = 7 and wIdPhong = 12 reach the DAL as (12, 7). Both are ints, so
            // nothing but this order keeps the two filters from crossing.
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.SelectListByIdSVAndIdPhong(wIdPhong, wIdSV);
        }

        /// <summary>
        /// NgayRa is non-nullable, so every update writes an exit date, and wMaNhatKy, placed last,
        /// is the key.
        /// </summary>
        public bool UpdateOnlyByMaNhatKy(int IdSV, int IdPhong, DateTime NgayVao, string LyDo, DateTime NgayRa, bool NoiTru, string GhiChu, int wMaNhatKy)
        {
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.UpdateOnlyByMaNhatKy(IdSV, IdPhong, NgayVao, LyDo, NgayRa, NoiTru, GhiChu, wMaNhatKy);
        }

        public bool DeleteOnlyByMaNhatKy(int wMaNhatKy)
        {
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.DeleteOnlyByMaNhatKy(wMaNhatKy);
        }

        /// <summary>
        /// Each DeleteListBy method may remove several entries for one IdSV or IdPhong, but returns
        /// only the DAL's bool.
        /// </summary>
        public bool DeleteListByIdSV(int wIdSV)
        {
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.DeleteListByIdSV(wIdSV);
        }

        public bool DeleteListByIdPhong(int wIdPhong)
        {
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.DeleteListByIdPhong(wIdPhong);
        }

        /// <summary>
        /// Insert has no NgayRa or MaNhatKy parameter, so this call supplies neither an exit date
        /// nor a key. The new entry starts with only NgayVao, and NoiTru is passed as given.
        /// </summary>
        public bool Insert(int IdSV, int IdPhong, DateTime NgayVao, string LyDo, bool NoiTru, string GhiChu)
        {
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.Insert(IdSV, IdPhong, NgayVao, LyDo, NoiTru, GhiChu);
        }

        /// <summary>
        /// This and the two PagesListBy methods pass currentPage and size on unchanged, so paging
        /// conventions are settled in the DAL.
        /// </summary>
        public DataTable PagesAll(int currentPage, int size)
        {
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.PagesAll(currentPage, size);
        }

        public System.Data.DataTable PagesListByIdSV(int wIdSV, int currentPage, int size)
        {
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.PagesListByIdSV(wIdSV, currentPage, size);
        }

        public System.Data.DataTable PagesListByIdPhong(int wIdPhong, int currentPage, int size)
        {
            NhatKyNoiTruDAL nhatKyNoiTruDAL = new NhatKyNoiTruDAL();
            return nhatKyNoiTruDAL.PagesListByIdPhong(wIdPhong, currentPage, size);
        }
    }
}
