/*
 * Forwards each KYLUAT request to a new KYLUATDAL and returns its DataTable or bool unchanged,
 * keeping no state between calls. Arguments, including the paging values, are passed on unchecked
 * and in the order received.
 */
using StudentHostel.DataAccessLayer;
using System.Data;


namespace StudentHostel.BusinessLogicLayer
{
    public class KYLUATBLL
    {
        public KYLUATBLL()
        {
        }

        public System.Data.DataTable SelectAll()
        {
            KYLUATDAL kyLuatDAL = new KYLUATDAL();
            return kyLuatDAL.SelectAll();
        }

        public System.Data.DataTable SelectOnlyByIdKyLuat(int wIdKyLuat)
        {
            KYLUATDAL kyLuatDAL = new KYLUATDAL();
            return kyLuatDAL.SelectOnlyByIdKyLuat(wIdKyLuat);
        }

        /// <summary>
        /// Both IdKyLuat and the trailing wIdKyLuat are sent, so a caller must fill in both. They
        /// are the same type, so swapping them compiles but changes the call.
        /// </summary>
        public bool UpdateOnlyByIdKyLuat(int IdKyLuat, int SoDiem, string NoiDung, int LoaiKyLuat, int IdPhanQuyen, bool IsDelete, string TenKyLuat, int wIdKyLuat)
        {
            KYLUATDAL kyLuatDAL = new KYLUATDAL();
            return kyLuatDAL.UpdateOnlyByIdKyLuat(IdKyLuat, SoDiem, NoiDung, LoaiKyLuat, IdPhanQuyen, IsDelete, TenKyLuat, wIdKyLuat);
        }

        public bool DeleteOnlyByIdKyLuat(int wIdKyLuat)
        {
            KYLUATDAL kyLuatDAL = new KYLUATDAL();
            return kyLuatDAL.DeleteOnlyByIdKyLuat(wIdKyLuat);
        }

        /// <summary>
        /// The caller supplies IdKyLuat, and the only thing returned is the DAL's bool.
        /// </summary>
        public bool Insert(int IdKyLuat, int SoDiem, string NoiDung, int LoaiKyLuat, int IdPhanQuyen, bool IsDelete, string TenKyLuat)
        {
            KYLUATDAL kyLuatDAL = new KYLUATDAL();
            return kyLuatDAL.Insert(IdKyLuat, SoDiem, NoiDung, LoaiKyLuat, IdPhanQuyen, IsDelete, TenKyLuat);
        }

        public System.Data.DataTable PagesAll(int currentPage, int size)
        {
            KYLUATDAL kyLuatDAL = new KYLUATDAL();
            return kyLuatDAL.PagesAll(currentPage, size);
        }
    }
}
