/*
 * Forwards CanBo record operations, the sign-in lookup and the email lookup to CanBoDAL. A new
 * CanBoDAL is created per call and its result is returned unchanged. Nothing is validated or
 * cached here, so the class keeps no state between calls.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using StudentHostel.DataAccessLayer;

namespace StudentHostel.BusinessLogicLayer
{
    public class CanBoBLL
    {
        public CanBoBLL()
        {

        }
        public DataTable SelectAll()
        {
            CanBoDAL sCanBoDAL = new CanBoDAL();
            return sCanBoDAL.SelectAll();
        }
        public DataTable SelectOnlyByIdCBQL(int wIdCBQL)
        {
            CanBoDAL sCanBoDAL = new CanBoDAL();
            return sCanBoDAL.SelectOnlyByIdCBQL(wIdCBQL);
        }
        /// <summary>
        /// All thirteen arguments are forwarded in the same order, with the key wIdCBQL last.
        /// Several strings sit next to each other (SDT and Email, TenDangNhap and MatKhau), so a
        /// misordered call compiles silently.
        /// </summary>
        public bool UpdateOnlyByIdCBQL(string MaDaiDien, DateTime NgaySinh, string HoTenCBQL, string SDT, string Email, int IdChucVu, string TenDangNhap, string MatKhau, int IdPhanQuyen, bool IsDelete, string DiaChi,  string Image, int wIdCBQL)
        {
            CanBoDAL sCanBoDAL = new CanBoDAL();
            return sCanBoDAL.UpdateOnlyByIdCBQL(MaDaiDien,NgaySinh,HoTenCBQL,SDT,Email,IdChucVu,TenDangNhap,MatKhau,IdPhanQuyen,IsDelete,DiaChi,Image, wIdCBQL);
        }
        public bool DeleteOnlyByIdCBQL(int wIdCBQL)
        {
            CanBoDAL sCanBoDAL = new CanBoDAL();
            return sCanBoDAL.DeleteOnlyByIdCBQL(wIdCBQL);
        }
        public bool Insert(string MaDaiDien, DateTime NgaySinh, string HoTenCBQL, string SDT, string Email, int IdChucVu, string TenDangNhap, string MatKhau, int IdPhanQuyen, bool IsDelete, string DiaChi, string Image)
        {
            CanBoDAL sCanBoDAL = new CanBoDAL();
            return sCanBoDAL.Insert(MaDaiDien, NgaySinh, HoTenCBQL, SDT, Email, IdChucVu, TenDangNhap, MatKhau, IdPhanQuyen, IsDelete, DiaChi, Image);
        }
         public DataTable PagesAll(int currentPage, int size)
        {
            CanBoDAL sCanBoDAL = new CanBoDAL();
            return sCanBoDAL.PagesAll(currentPage,size);
        }


         /// <summary>
         /// This method is internal, so only code in this assembly can call it. The email and
         /// password reach CanBoDAL.Login exactly as given.
         /// </summary>
         internal DataTable Login(string email, string password)
         {
             CanBoDAL sCanBoDAL = new CanBoDAL();
             return sCanBoDAL.Login(email, password);
         }

         /// <summary>
         /// The DataTable from the DAL comes back unchanged, so any reading of it, such as whether
         /// it has rows, is left to the caller.
         /// </summary>
         public DataTable CheckEmail(string email)
         {
             CanBoDAL sCanBoDAL = new CanBoDAL();
             return sCanBoDAL.CheckEmail(email);
         }
    }
}
