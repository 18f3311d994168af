/*
 * Wraps TonGiaoDAL one call at a time: a fresh TonGiaoDAL per method, arguments forwarded
 * unchanged, result returned as is, with no state kept between calls.
 */
using System.Data;
using StudentHostel.DataObjectLayer;

namespace StudentHostel.BusinessLogicLayer
{
    public class TonGiaoBLL
    {
        public TonGiaoBLL()
        {
        }
        public DataTable SelectAll()
        {
            TonGiaoDAL tonGiaoDAL = new TonGiaoDAL();
            return tonGiaoDAL.SelectAll();
        }
        public DataTable SelectOnlyByIdTonGiao(int wIdTonGiao)
        {
            TonGiaoDAL tonGiaoDAL = new TonGiaoDAL();
            return tonGiaoDAL.SelectOnlyByIdTonGiao(wIdTonGiao);
        }
        /// <summary>
        /// Both IdTonGiao and wIdTonGiao are forwarded, with TenTonGiao between them, so callers
        /// must supply each even when they hold the same number.
        /// </summary>
        public bool UpdateOnlyByIdTonGiao(int IdTonGiao, string TenTonGiao, int wIdTonGiao)
        {
            TonGiaoDAL tonGiaoDAL = new TonGiaoDAL();
            return tonGiaoDAL.UpdateOnlyByIdTonGiao(IdTonGiao, TenTonGiao, wIdTonGiao);
        }
        public bool DeleteOnlyByIdTonGiao(int wIdTonGiao)
        {
            TonGiaoDAL tonGiaoDAL = new TonGiaoDAL();
            return tonGiaoDAL.DeleteOnlyByIdTonGiao(wIdTonGiao);
        }
        /// <summary>
        /// IdTonGiao comes from the caller; nothing here generates it.
        /// </summary>
        public bool Insert(int IdTonGiao, string TenTonGiao)
        {
            TonGiaoDAL tonGiaoDAL = new TonGiaoDAL();
            return tonGiaoDAL.Insert(IdTonGiao, TenTonGiao);
        }
        public DataTable PagesAll(int currentPage, int size)
        {
            TonGiaoDAL tonGiaoDAL = new TonGiaoDAL();
            return tonGiaoDAL.PagesAll(currentPage, size);
        }
    }
}
