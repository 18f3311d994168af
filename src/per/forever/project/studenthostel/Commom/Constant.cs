/*
 * Holds one static SQL SELECT over SINHVIEN and its joined tables, ending so that further
 * conditions can be appended.
 */
using System.Web;

namespace studenthostel.per.forever.project.studenthostel.Commom
{
    public class Constant
    {
        public Constant()
        {
        }
        /// <summary>
        /// Returns only rows with s.IsDelete=0; NgaySinh comes back as text in SQL Server style 103
        /// (dd/mm/yyyy), and GioiTinh as N'Nam' for 'True', otherwise N'Nữ'. The inner joins drop
        /// rows with no matching TrangThai, Lop or Khoa. The left joins keep rows with no Phong or
        /// KHUVUC and leave those columns NULL. The text ends with "1=1 " and a space, so an " AND
        /// ..." clause can be appended directly.
        /// </summary>
        public static string QUERY_SELECTSINHVIEN_NOTPHONG = "SELECT " +
                " IdSV " +
                " ,MaSV " +
                " ,convert(varchar, NgaySinh, 103) AS " +
                " NgaySinh  " +
                " ,HoTen " +
                " ,CMND " +
                " ,Email " +
                " ,ThanNhan " +
                " ,SDTGiaDinh " +
                " ,SDT " +
                " , case GioiTinh WHEN 'True' THEN N'Nam' ELSE N'Nữ' END AS GioiTinh " +
                " ,Tinh " +
                " ,QueQuanChiTiet " +
                " ,QuocTich " +
                " ,DanToc " +
                " ,TonGiao " +
                " ,MatKhau " +
                " ,s.IsDelete " +
                " ,GhiChu " +
                " ,l.IdLop" +
                " ,l.TenLop" +
                ", tt.IdTrangThai " +
                " , tt.TenTrangThai" +
                ", kh.IdKhoa" +
                ", kh.TenKhoa" +
                ", p.IdPhong" +
                ", p.TenPhong, k.IdKhuVuc, k.TenKhuVuc " +
                " FROM " +
                " dbo . SINHVIEN " +
                " s INNER JOIN TrangThai tt ON tt.IdTrangThai = s.IdTrangThai " +
                "  INNER " +

                " join Lop l ON l.IdLop = s.IdLop  INNER JOIN Khoa kh ON kh.IdKhoa = l.IdKhoa" +
                "  LEFT JOIN Phong p ON p.IdPhong = s.IdPhong" +
                "  LEFT JOIN KHUVUC k ON k.IdKhuVuc = p.IdKhuVuc" +
                " WHERE s.IsDelete=0 and 1=1 ";
    }
}
