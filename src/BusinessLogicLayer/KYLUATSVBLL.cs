/*
 * Passes requests about KYLUATSV records through to a KYLUATSVDAL, which can select, update,
 * delete and page them by single rows or by one of several int keys. Each public method creates
 * its own KYLUATSVDAL, makes exactly one call on it with its arguments in unchanged order, and
 * returns that call's DataTable or bool. No fields exist, so separate calls share no state and
 * need no set order. Nothing is validated here, so zero ids, null NoiDung or bad paging values go
 * straight to the DAL.
 */
using System;
using StudentHostel.DataAccessLayer;
using System.Data;


namespace StudentHostel.BusinessLogicLayer
{
    public class KYLUATSVBLL
    {
        public KYLUATSVBLL()
        {
        }

        public System.Data.DataTable SelectAll()
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.SelectAll();
        }

        /// <summary>
        /// The four SelectListBy methods, and the matching DeleteListBy and PagesListBy groups,
        /// each key on one of wIdSV, wIdKyLuat, wIdTrangThai or wIdCBQL. They differ only in the
        /// DAL method they call.
        /// </summary>
        public System.Data.DataTable SelectListByIdSV(int wIdSV)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.SelectListByIdSV(wIdSV);
        }

        public System.Data.DataTable SelectListByIdKyLuat(int wIdKyLuat)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.SelectListByIdKyLuat(wIdKyLuat);
        }

        public System.Data.DataTable SelectListByIdTrangThai(int wIdTrangThai)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.SelectListByIdTrangThai(wIdTrangThai);
        }

        public System.Data.DataTable SelectListByIdCBQL(int wIdCBQL)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.SelectListByIdCBQL(wIdCBQL);
        }

        public System.Data.DataTable SelectOnlyByIdKyLuatSV(int wIdKyLuatSV)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.SelectOnlyByIdKyLuatSV(wIdKyLuatSV);
        }

        /// <summary>
        /// Seven of these eleven parameters are ints, in the order IdKyLuatSV, IdSV, IdKyLuat,
        /// IdXuLy, IdTrangThai, IdCBQL and wIdKyLuatSV, so a misplaced argument compiles and
        /// silently lands in the wrong column. NgayXuLy is non-nullable, so every update sends a
        /// date for it.
        /// </summary>
        public bool UpdateOnlyByIdKyLuatSV(int IdKyLuatSV, int IdSV, int IdKyLuat, DateTime NgayViPham, string NoiDung, int IdXuLy, DateTime NgayXuLy, bool IsDelete, int IdTrangThai, int IdCBQL, int wIdKyLuatSV)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.UpdateOnlyByIdKyLuatSV(IdKyLuatSV, IdSV, IdKyLuat, NgayViPham, NoiDung, IdXuLy, NgayXuLy, IsDelete, IdTrangThai, IdCBQL, wIdKyLuatSV);
        }

        public bool DeleteOnlyByIdKyLuatSV(int wIdKyLuatSV)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.DeleteOnlyByIdKyLuatSV(wIdKyLuatSV);
        }

        /// <summary>
        /// Each DeleteListBy call can affect many rows but reports back only the DAL's single bool,
        /// with no count.
        /// </summary>
        public bool DeleteListByIdSV(int wIdSV)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.DeleteListByIdSV(wIdSV);
        }

        public bool DeleteListByIdKyLuat(int wIdKyLuat)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.DeleteListByIdKyLuat(wIdKyLuat);
        }

        public bool DeleteListByIdTrangThai(int wIdTrangThai)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.DeleteListByIdTrangThai(wIdTrangThai);
        }

        public bool DeleteListByIdCBQL(int wIdCBQL)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.DeleteListByIdCBQL(wIdCBQL);
        }

        /// <summary>
        /// Like the update, Insert needs IdKyLuatSV and a non-nullable NgayXuLy from the caller, so
        /// a date must be supplied even at creation.
        /// </summary>
        public bool Insert(int IdKyLuatSV, int IdSV, int IdKyLuat, DateTime NgayViPham, string NoiDung, int IdXuLy, DateTime NgayXuLy, bool IsDelete, int IdTrangThai, int IdCBQL)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.Insert(IdKyLuatSV, IdSV, IdKyLuat, NgayViPham, NoiDung, IdXuLy, NgayXuLy, IsDelete, IdTrangThai, IdCBQL);
        }

        /// <summary>
        /// The paging arguments pass through without checks, so the DAL alone decides what page 0
        /// or a size of 0 returns.
        /// </summary>
        public System.Data.DataTable PagesAll(int currentPage, int size)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.PagesAll(currentPage, size);
        }

        public System.Data.DataTable PagesListByIdSV(int wIdSV, int currentPage, int size)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.PagesListByIdSV(wIdSV, currentPage, size);
        }

        public System.Data.DataTable PagesListByIdKyLuat(int wIdKyLuat, int currentPage, int size)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.PagesListByIdKyLuat(wIdKyLuat, currentPage, size);
        }

        public System.Data.DataTable PagesListByIdTrangThai(int wIdTrangThai, int currentPage, int size)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.PagesListByIdTrangThai(wIdTrangThai, currentPage, size);
        }

        public System.Data.DataTable PagesListByIdCBQL(int wIdCBQL, int currentPage, int size)
        {
            KYLUATSVDAL kyLuatSVDAL = new KYLUATSVDAL();
            return kyLuatSVDAL.PagesListByIdCBQL(wIdCBQL, currentPage, size);
        }
    }
}
