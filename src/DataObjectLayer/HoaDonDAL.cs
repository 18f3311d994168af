/*
 * Reads and writes invoice rows of the HoaDon table and their child rows, and each public method
 * builds its own SqlServerDataProvider, so the class keeps no fields and no state carries from one
 * call to the next. Most methods hand their arguments as parameters to a named stored procedure
 * and return the provider's DataTable or bool. Insert, OnSearch, SelectInfoByIdHD and SelectByMaHD
 * build SQL text instead. The three search methods join each invoice to its price sheet, invoice
 * type, staff member, room and area, and skip rows flagged IsDelete. DeleteOnlyByIdHD clears two
 * child tables first and only then asks the procedure to remove the invoice itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using forever.Dorsanor.CshapDataProvider;
using System.Data;
using System.Web.UI.WebControls;

namespace StudentHostel.DataObjectLayer
{
    public class HoaDonDAL
    {
        /// <summary>
        /// Nothing to set up here, since every method opens its own provider when called.
        /// </summary>
        public HoaDonDAL()
        {
        }

        /// <summary>
        /// Get a record set of object HoaDon
        /// </summary>
        public DataTable SelectAll()
        {
            // Takes no filter, so which rows make up the full set is decided by the procedure
            // alone.
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_SelectAll";
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Get a record set of object HoaDon with condition IdCBQL
        /// </summary>
        public DataTable SelectListByIdCBQL(int wIdCBQL)
        {
            // The staff id is passed only as the @wIdCBQL parameter and never placed in the
            // procedure name or text.
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_SelectListByIdCBQL";
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure,
                                          new SqlServerDataProvider.DatabaseParamCls("@wIdCBQL", wIdCBQL));
        }

        /// <summary>
        /// Get a record set of object HoaDon with condition IdPhong
        /// </summary>
        public DataTable SelectListByIdPhong(int wIdPhong)
        {
            // Same shape as SelectListByIdCBQL, with the room id sent as @wIdPhong.
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_SelectListByIdPhong";
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure,
                                          new SqlServerDataProvider.DatabaseParamCls("@wIdPhong", wIdPhong));
        }

        /// <summary>
        /// Get a record set of object HoaDon with condition IdBGHD
        /// </summary>
        public DataTable SelectListByIdBGHD(int wIdBGHD)
        {
            // Same shape again, with the price sheet id sent as @wIdBGHD.
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_SelectListByIdBGHD";
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure,
                                          new SqlServerDataProvider.DatabaseParamCls("@wIdBGHD", wIdBGHD));
        }

        /// <summary>
        /// Get a record set of object HoaDon with condition IdHD
        /// </summary>
        public DataTable SelectOnlyByIdHD(int wIdHD)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_SelectOnlyByIdHD";
            // Returns a DataTable even though it looks up one id, so a caller wanting the single
            // invoice takes it from the table's rows.
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure,
                                          new SqlServerDataProvider.DatabaseParamCls("@wIdHD", wIdHD));
        }

        /// <summary>
        /// Update a record of object HoaDon with condition IdHD
        /// </summary>
        public bool UpdateOnlyByIdHD(string MaHD, int IdCBQL, int IdPhong, double ThanhTien,
            DateTime NgayLapBieu, DateTime NgayThu, DateTime TgKetThuc, DateTime TgBatDau,
            string GhiChu, bool IsDelete, int IdBGHD, int wIdHD, int idTrangThaiHoaDon)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_UpdateOnlyByIdHD";
            // wIdHD picks the row to change and is kept apart from the values written, and
            // idTrangThaiHoaDon is sent under the name @TrangThai. NgayThu is a plain DateTime
            // here, unlike the nullable one Insert takes, so this method always sends a date for
            // it.
            return provider.ExecuteNonQuery(sqlProc, CommandType.StoredProcedure,
                new SqlServerDataProvider.DatabaseParamCls("@MaHD", MaHD),
                new SqlServerDataProvider.DatabaseParamCls("@IdCBQL", IdCBQL),
                new SqlServerDataProvider.DatabaseParamCls("@IdPhong", IdPhong),
                new SqlServerDataProvider.DatabaseParamCls("@ThanhTien", ThanhTien),
                new SqlServerDataProvider.DatabaseParamCls("@NgayLapBieu", NgayLapBieu),
                new SqlServerDataProvider.DatabaseParamCls("@NgayThu", NgayThu),
                new SqlServerDataProvider.DatabaseParamCls("@TgKetThuc", TgKetThuc),
                new SqlServerDataProvider.DatabaseParamCls("@TgBatDau", TgBatDau),
                new SqlServerDataProvider.DatabaseParamCls("@GhiChu", GhiChu),
                new SqlServerDataProvider.DatabaseParamCls("@IsDelete", IsDelete),
                new SqlServerDataProvider.DatabaseParamCls("@IdBGHD", IdBGHD),
                new SqlServerDataProvider.DatabaseParamCls("@wIdHD", wIdHD),
                new SqlServerDataProvider.DatabaseParamCls("@TrangThai", idTrangThaiHoaDon)
                );
        }

        /// <summary>
        /// Delete a record of object HoaDon with condition IdHD
        /// </summary>
        public bool DeleteOnlyByIdHD(int wIdHD)
        {
            // The deletes run one after another on this one provider, child rows first, and their
            // results decide whether the invoice row itself is removed.
            SqlServerDataProvider provider = new SqlServerDataProvider();

            // Removes the HDNoiTru rows tied to the invoice. The id is an int, so formatting it
            // into the text gives a plain number, as in [IdHD] =42, and the result is kept for the
            // check below.
            string s = @"DELETE FROM [dbo].[HDNoiTru] WHERE ";
            StringBuilder sbsql = new StringBuilder(s);
            sbsql.AppendFormat("[IdHD] ={0}", wIdHD);
            var result = provider.ExecuteNonQuery(sbsql.ToString());

            // Reuses s and sbsql to build the second statement, which removes the HDSINHHOAT rows
            // for the same id.
            s = @"DELETE FROM [dbo].[HDSINHHOAT] WHERE ";
            sbsql = new StringBuilder(s);
            sbsql.AppendFormat("[IdHD] ={0}", wIdHD);
            // The second delete is the left operand of ||, so it runs whatever the first one
            // returned, and only then is the saved first result tested. If either returns true the
            // procedure runs: an invoice whose first delete gives false and whose second gives
            // true still goes on.
            if (provider.ExecuteNonQuery(sbsql.ToString())
                 || result)
            {
                // The invoice row itself goes through the stored procedure, and that call's result
                // becomes the method's result.
                string sqlProc = "Sproc_HoaDon_DeleteOnlyByIdHD";
                return provider.ExecuteNonQuery(sqlProc, CommandType.StoredProcedure,
                                                 new SqlServerDataProvider.DatabaseParamCls("@wIdHD", wIdHD));
            }
            // When both child deletes return false, the procedure is never called and the invoice
            // row is not touched.
            return false;
        }

        /// <summary>
        /// Delete a record of object HoaDon with condition IdCBQL
        /// </summary>
        public bool DeleteListByIdCBQL(int wIdCBQL)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_DeleteListByIdCBQL";
            return provider.ExecuteNonQuery(sqlProc, CommandType.StoredProcedure,
                                             new SqlServerDataProvider.DatabaseParamCls("@wIdCBQL", wIdCBQL));
        }

        /// <summary>
        /// Delete a record of object HoaDon with condition IdPhong
        /// </summary>
        public bool DeleteListByIdPhong(int wIdPhong)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_DeleteListByIdPhong";
            return provider.ExecuteNonQuery(sqlProc, CommandType.StoredProcedure,
                                             new SqlServerDataProvider.DatabaseParamCls("@wIdPhong", wIdPhong));
        }

        /// <summary>
        /// Delete a record of object HoaDon with condition IdBGHD
        /// </summary>
        public bool DeleteListByIdBGHD(int wIdBGHD)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_DeleteListByIdBGHD";
            return provider.ExecuteNonQuery(sqlProc, CommandType.StoredProcedure,
                                             new SqlServerDataProvider.DatabaseParamCls("@wIdBGHD", wIdBGHD));
        }

        /// <summary>
        /// Insert a record of object HoaDon
        /// </summary>
        public bool Insert(string MaHD, int IdCBQL, int IdPhong, double ThanhTien, DateTime NgayLapBieu,
                           DateTime? NgayThu, DateTime TgKetThuc, DateTime TgBatDau, string GhiChu, bool IsDelete, int IdBGHD,
                           int idTrangThaiHoaDon)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_Insert";

            // The statement text depends on NgayThu. With a value, both lists have twelve entries;
            // without one, the column and its @NgayThu placeholder are both dropped, leaving
            // eleven, so the column gets whatever the table supplies. The two lists stay aligned
            // because both ternaries test the same HasValue. The @NgayThu parameter is still
            // passed below in either case, just not referenced when absent.
            string strSql = @"INSERT INTO [dbo].[HoaDon](" + 
                                                        "[MaHD] ,"+
                                                        "[IdCBQL] ,"+
                                                        "[IdPhong] ,"+
                                                        "[ThanhTien] ,"+
                                                        "[NgayLapBieu] ,"+
		                                                (NgayThu.HasValue == true?"[NgayThu],":"")+
		                                                "[TgKetThuc] , "+
		                                                "[TgBatDau] ,"+
		                                                "[GhiChu] ,"+
		                                                "	[IsDelete] ,"+
		                                                "[IdBGHD], "+
		                                                "TrangThai) "+
                                                "VALUES (" +
                                                        "@MaHD , " +
                                                         "@IdCBQL ,		" +
                                                         "@IdPhong ,	" +
                                                         "@ThanhTien ,	" +
                                                         "@NgayLapBieu ,		" + 
                                                         (NgayThu.HasValue == true?"@NgayThu,":"") +
                                                         " 		"+
		                                                 "@TgKetThuc , "+
		                                                 "@TgBatDau ,		"+
		                                                 "@GhiChu ,		"+
		                                                 "@IsDelete, "+
		                                                 "@IdBGHD,"+
                                                          "@TrangThai" +
                                                    ")";
            // Every value is sent as a parameter, so dates and the double ThanhTien keep their
            // value whatever the current culture. A null MaHD or GhiChu is stored as an empty
            // string.
            return provider.ExecuteNonQuery(strSql, CommandType.Text,
                new SqlServerDataProvider.DatabaseParamCls("@MaHD", MaHD ?? ""),
                new SqlServerDataProvider.DatabaseParamCls("@IdCBQL", IdCBQL),
                new SqlServerDataProvider.DatabaseParamCls("@IdPhong", IdPhong),
                new SqlServerDataProvider.DatabaseParamCls("@ThanhTien", ThanhTien),
                new SqlServerDataProvider.DatabaseParamCls("@NgayLapBieu", NgayLapBieu),
                new SqlServerDataProvider.DatabaseParamCls("@NgayThu", NgayThu),
                new SqlServerDataProvider.DatabaseParamCls("@TgKetThuc", TgKetThuc),
                new SqlServerDataProvider.DatabaseParamCls("@TgBatDau", TgBatDau),
                new SqlServerDataProvider.DatabaseParamCls("@GhiChu", GhiChu ?? ""),
                new SqlServerDataProvider.DatabaseParamCls("@IsDelete", IsDelete),
                new SqlServerDataProvider.DatabaseParamCls("@IdBGHD", IdBGHD),
                new SqlServerDataProvider.DatabaseParamCls("@TrangThai", idTrangThaiHoaDon)
                );
        }
        /// <summary>
        /// Get a record set of object HoaDon with condition PagesAll
        /// </summary>
        public DataTable PagesAll(int currentPage, int size)
        {
            // currentPage and size go to the procedure exactly as given. No range check happens
            // here, so how a page of 0 or a size of 0 behaves is up to the procedure.
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_PagesAll";
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure,
                                          new SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage),
                                          new SqlServerDataProvider.DatabaseParamCls("@size", size)
                                          );
        }

        /// <summary>
        /// Get a record set of object HoaDon with condition PagesListByIdCBQL
        /// </summary>
        public DataTable PagesListByIdCBQL(int wIdCBQL, int currentPage, int size)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_PagesListByIdCBQL";
            // Same paging pair as PagesAll, with the staff id added as a filter parameter ahead of
            // them.
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure,
                                          new SqlServerDataProvider.DatabaseParamCls("@wIdCBQL", wIdCBQL),
                                          new SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage),
                                          new SqlServerDataProvider.DatabaseParamCls("@size", size)
                                          );
        }

        /// <summary>
        /// Get a record set of object HoaDon with condition PagesListByIdPhong
        /// </summary>
        public DataTable PagesListByIdPhong(int wIdPhong, int currentPage, int size)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_PagesListByIdPhong";
            // Same paging pair as PagesAll, with the room id added as a filter parameter.
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure,
                                          new SqlServerDataProvider.DatabaseParamCls("@wIdPhong", wIdPhong),
                                          new SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage),
                                          new SqlServerDataProvider.DatabaseParamCls("@size", size)
                                          );
        }

        /// <summary>
        /// Get a record set of object HoaDon with condition PagesListByIdBGHD
        /// </summary>
        public DataTable PagesListByIdBGHD(int wIdBGHD, int currentPage, int size)
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_PagesListByIdBGHD";
            // Same paging pair as PagesAll, with the price sheet id added as a filter parameter.
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure,
                                          new SqlServerDataProvider.DatabaseParamCls("@wIdBGHD", wIdBGHD),
                                          new SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage),
                                          new SqlServerDataProvider.DatabaseParamCls("@size", size)
                                          );
        }
        public DataTable SelectInfo()
        {
            var provider = new SqlServerDataProvider();
            string sqlProc = "Sproc_HoaDon_SelectInfo";
            return provider.GetRecordSet(sqlProc, CommandType.StoredProcedure
                                          );
        }

         public DataTable OnSearch(
                                        String MaHD,
                                        int LoaiHoaDon,
                                        int LoaiBieuGiaHoaDon,
                                        int IdCBQL,
                                        DateTime? NgayBatDau,
                                        DateTime? NgayKetThuc,
                                        DateTime? NgayTaoHoaDon,
                                        DateTime? NgayThuTien,
                                        int Phong,
                                        int KhuVuc,
                                        int TrangThaiHoaDon)
         {
             SqlServerDataProvider provider = new SqlServerDataProvider();

             // The joins are inner joins, so an invoice missing its price sheet, invoice type,
             // staff member, room or area does not appear at all. CONVERT style 103 is the
             // dd/mm/yyyy form and only matters where the stored value is text. The 1=1 lets every
             // filter below begin with AND.
             String s = @"SELECT hd.[IdHD]
      ,hd.[MaHD]
      ,hd.[IdCBQL]
      ,hd.[IdPhong]
      ,hd.[ThanhTien]
      ,convert(datetime, hd.[NgayLapBieu], 103) as [NgayLapBieu]
      ,convert(datetime, hd.[NgayThu], 103) as NgayThu
      ,convert(datetime, hd.[TgKetThuc], 103) as TgKetThuc
      ,convert(datetime, hd.[TgBatDau], 103) as  TgBatDau
      ,hd.[GhiChu]
      ,hd.[IdBGHD], hd.TrangThai, 
	   bghd.IdBGHD, 
	   bghd.TenBG,
	   bghd.SoTen,
	   bghd.DonVi,  
	   lhd.IdLoaiHoaDon,
	   lhd.TenLoaiHoaDon, 
	   cb.IdCBQL,
	   cb.MaDaiDien,
	   cb.HoTenCBQL, 
	   p.IdPhong,
	   p.TenPhong,
	   p.SoLuongToiDa, 
	   k.IdKhuVuc,
	   k.TenKhuVuc 
FROM [HoaDon] hd 
INNER JOIN BieuGiaHoaDon bghd ON bghd.IdBGHD = hd.IdBGHD 
INNER JOIN LoaiHoaDon lhd ON lhd.IdLoaiHoaDon = bghd.IdLoaiHoaDon 
INNER JOIN CanBo cb ON cb.IdCBQL = hd.IdCBQL 
INNER JOIN PHONG p ON p.IdPhong =hd.IdPhong  
INNER JOIN KHUVUC k ON k.IdKhuVuc = p.IdKhuVuc 
WHERE hd.IsDelete =0 and 1=1 
";
             StringBuilder sbsql = new StringBuilder(s);
             
            
             
             // The code is matched exactly, not with LIKE, so a partial code finds nothing.
             if (MaHD != null && !MaHD.Equals(""))
             {
                 sbsql.Append(" AND hd.MaHD = @MaHD");
             }
              // Integer filters are formatted straight into the text. Any value of 0 or below
              // means no filter, so an id of 0 can never be searched for.
              if (LoaiHoaDon > 0)
                {
                    sbsql.AppendFormat(" AND lhd.IdLoaiHoaDon = {0}", LoaiHoaDon);
                }
                if (LoaiBieuGiaHoaDon > 0)
                {
                    sbsql.AppendFormat(" AND bghd.IdBGHD = {0}", LoaiBieuGiaHoaDon);
                }
                if (IdCBQL > 0)
                {
                    sbsql.AppendFormat(" AND cb.IdCBQL = {0}", IdCBQL);
                }
                // The default DateTime means no date was picked, so it adds no filter. A picked
                // date is sent as a parameter, whatever the current culture.
                List<SqlServerDataProvider.DatabaseParamCls> _params = new List<SqlServerDataProvider.DatabaseParamCls>();
                // Only the date part is compared, so an invoice whose TgBatDau falls at 14:30 on
                // the picked day still matches a date picked at midnight.
                if (NgayBatDau != null && NgayBatDau != DateTime.MinValue)
                {
                    sbsql.Append(" AND CAST(hd.TgBatDau AS DATE) = CAST(@NgayBatDau AS DATE)");
                    _params.Add(new SqlServerDataProvider.DatabaseParamCls("@NgayBatDau", NgayBatDau));
                }

                if (NgayKetThuc != null && NgayKetThuc != DateTime.MinValue)
                {
                    sbsql.Append(" AND CAST(hd.TgKetThuc AS DATE) =  CAST(@NgayKetThuc AS DATE)");
                    _params.Add(new SqlServerDataProvider.DatabaseParamCls("@NgayKetThuc", NgayKetThuc));
                }

                if (NgayTaoHoaDon != null && NgayTaoHoaDon != DateTime.MinValue)
                {
                    sbsql.Append(" AND CAST(hd.NgayLapBieu AS DATE) =  CAST(@NgayTaoHoaDon AS DATE)");
                    _params.Add(new SqlServerDataProvider.DatabaseParamCls("@NgayTaoHoaDon", NgayTaoHoaDon));
                }

                if (NgayThuTien != null && NgayThuTien != DateTime.MinValue)
                {
                    sbsql.Append(" AND CAST(hd.NgayThu AS DATE) =  CAST(@NgayThuTien AS DATE)");
                    _params.Add(new SqlServerDataProvider.DatabaseParamCls("@NgayThuTien", NgayThuTien));
                }
                if (Phong > 0)
                {
                    sbsql.AppendFormat(" AND p.IdPhong = {0}", Phong);
                }
                if (KhuVuc > 0)
                {
                    sbsql.AppendFormat(" AND k.IdKhuVuc = {0}", KhuVuc);
                }
                if (TrangThaiHoaDon > 0)
                {
                    sbsql.AppendFormat(" AND hd.TrangThai = {0}", TrangThaiHoaDon);
                }
             // @MaHD is added on every call, even when no code was given and the text never
             // mentions it. A null code is sent as an empty string.
             _params.Add(new SqlServerDataProvider.DatabaseParamCls("@MaHD", MaHD ?? ""));
             // The list holds exactly the date parameters the text refers to, plus @MaHD, so no
             // date parameter is sent without its condition.
             return provider.GetRecordSet(sbsql.ToString(), CommandType.Text, _params.ToArray());
         }



         /// <summary>
         /// Reads one invoice with the same joins and columns as OnSearch. The invoice comes back
         /// only if it is not flagged IsDelete and all of its linked rows exist.
         /// </summary>
         public DataTable SelectInfoByIdHD(int IdHD)
         {
             SqlServerDataProvider provider = new SqlServerDataProvider();

             String s = @"SELECT hd.[IdHD]
      ,hd.[MaHD]
      ,hd.[IdCBQL]
      ,hd.[IdPhong]
      ,hd.[ThanhTien]
      ,convert(datetime, hd.[NgayLapBieu], 103) as [NgayLapBieu]  
      ,convert(datetime, hd.[NgayThu], 103) as NgayThu
      ,convert(datetime, hd.[TgKetThuc], 103) as TgKetThuc
      ,convert(datetime, hd.[TgBatDau], 103) as  TgBatDau
      ,hd.[GhiChu]
      ,hd.[IdBGHD], hd.[IdBGHD], hd.TrangThai, 
	   bghd.IdBGHD, 
	   bghd.TenBG,
	   bghd.SoTen,
	   bghd.DonVi,  
	   lhd.IdLoaiHoaDon,
	   lhd.TenLoaiHoaDon, 
	   cb.IdCBQL,
	   cb.MaDaiDien,
	   cb.HoTenCBQL, 
	   p.IdPhong,
	   p.TenPhong,
	   p.SoLuongToiDa, 
	   k.IdKhuVuc,
	   k.TenKhuVuc 
FROM [HoaDon] hd 
INNER JOIN BieuGiaHoaDon bghd ON bghd.IdBGHD = hd.IdBGHD 
INNER JOIN LoaiHoaDon lhd ON lhd.IdLoaiHoaDon = bghd.IdLoaiHoaDon 
INNER JOIN CanBo cb ON cb.IdCBQL = hd.IdCBQL 
INNER JOIN PHONG p ON p.IdPhong =hd.IdPhong  
INNER JOIN KHUVUC k ON k.IdKhuVuc = p.IdKhuVuc 
WHERE hd.IsDelete =0 and 1=1 
";
             StringBuilder sbsql = new StringBuilder(s);
             // IdHD is an int, and an int never equals the string "", so this test always passes
             // and the id condition is always added.
             if (!IdHD.Equals(""))
             {
                 sbsql.AppendFormat(" AND hd.[IdHD] = {0}", IdHD);
             }
             // Called without a command type or parameters, since the id is already part of the
             // text.
             return provider.GetRecordSet(sbsql.ToString());
         }



         /// <summary>
         /// Finds invoices by exact code using the OnSearch joins. A null or empty maHD adds no
         /// condition, so every non-deleted invoice that has all its links is returned.
         /// </summary>
         public DataTable SelectByMaHD(string maHD)
         {
             SqlServerDataProvider provider = new SqlServerDataProvider();

             String s = @"SELECT hd.[IdHD]
      ,hd.[MaHD]
      ,hd.[IdCBQL]
      ,hd.[IdPhong]
      ,hd.[ThanhTien]
      ,convert(datetime, hd.[NgayLapBieu], 103) as [NgayLapBieu] 
      ,convert(datetime, hd.[NgayThu], 103) as NgayThu
      ,convert(datetime, hd.[TgKetThuc], 103) as TgKetThuc
      ,convert(datetime, hd.[TgBatDau], 103) as  TgBatDau
      ,hd.[GhiChu]
      ,hd.[IdBGHD], hd.[IdBGHD], hd.TrangThai, 
	   bghd.IdBGHD, 
	   bghd.TenBG,
	   bghd.SoTen,
	   bghd.DonVi,  
	   lhd.IdLoaiHoaDon,
	   lhd.TenLoaiHoaDon, 
	   cb.IdCBQL,
	   cb.MaDaiDien,
	   cb.HoTenCBQL, 
	   p.IdPhong,
	   p.TenPhong,
	   p.SoLuongToiDa, 
	   k.IdKhuVuc,
	   k.TenKhuVuc 
FROM [HoaDon] hd 
INNER JOIN BieuGiaHoaDon bghd ON bghd.IdBGHD = hd.IdBGHD 
INNER JOIN LoaiHoaDon lhd ON lhd.IdLoaiHoaDon = bghd.IdLoaiHoaDon 
INNER JOIN CanBo cb ON cb.IdCBQL = hd.IdCBQL 
INNER JOIN PHONG p ON p.IdPhong =hd.IdPhong  
INNER JOIN KHUVUC k ON k.IdKhuVuc = p.IdKhuVuc 
WHERE hd.IsDelete =0 and 1=1 
";
             StringBuilder sbsql = new StringBuilder(s);
             if (maHD != null && !maHD.Equals(""))
             {
                 sbsql.Append(" AND hd.[MaHD] = @MaHD");
             }
             // @MaHD is sent even when the text does not use it, with null turned into an empty
             // string. The table can hold more than one row if the same code appears on several
             // invoices.
             return provider.GetRecordSet(sbsql.ToString(), CommandType.Text,
                                          new SqlServerDataProvider.DatabaseParamCls("@MaHD", maHD ?? ""));
         }
    }
}
