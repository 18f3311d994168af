/*
 * Wraps database access for the SINHVIEN table, with one method per query or write. Every method
 * creates its own SqlServerDataProvider and either names a stored procedure or assembles SQL text,
 * then passes values as DatabaseParamCls name/value pairs. Reads return the DataTable from
 * GetRecordSet, and writes return the bool from ExecuteNonQuery. The class holds no fields, so
 * nothing is shared between calls and they may run in any order. OnSearch and SelectByValidates
 * grow their WHERE clause from whichever inputs are non-empty, while UpdateNoiTru and
 * SelectListNotPhong write their values straight into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using forever.Dorsanor.CshapDataProvider;
using System.Data;
using studenthostel.per.forever.project.studenthostel.Commom;

namespace StudentHostel.DataObjectLayer
{
    /// <summary>
    /// There are no fields, and each method opens its own provider, so an instance carries nothing
    /// from one call to the next.
    /// </summary>
    public class SINHVIENDAL
    {

        public SINHVIENDAL()
        {
        }

        public DataTable SelectOnlyByMaSVs(string maSV)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_SelectOnlyByMaSVs";
            return _instance.GetRecordSet(_sqlString, new SqlServerDataProvider.DatabaseParamCls[]
			{
				new SqlServerDataProvider.DatabaseParamCls("@maSV", maSV)
			}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Has no parameters, so it uses the GetRecordSet overload that takes only the command text
        /// and the command type.
        /// </summary>
        public DataTable SelectAll()
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_SelectAll";
            return _instance.GetRecordSet(_sqlString, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Same shape as SelectAll, but runs a separate procedure, so the columns returned may
        /// differ.
        /// </summary>
        public DataTable SelectInfo()
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_SelectInfo";
            return _instance.GetRecordSet(_sqlString, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Whichever rows the procedure matches for the given IdTrangThai come back as one
        /// DataTable, with no paging.
        /// </summary>
        public DataTable SelectListByIdTrangThai(int wIdTrangThai)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_SelectListByIdTrangThai";
            return _instance.GetRecordSet(_sqlString, new SqlServerDataProvider.DatabaseParamCls[]
			{
				new SqlServerDataProvider.DatabaseParamCls("@wIdTrangThai", wIdTrangThai)
			}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Looks up by the numeric IdSV key, unlike the two MaSV lookups, which take strings.
        /// </summary>
        public DataTable SelectOnlyByIdSV(int wIdSV)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_SelectOnlyByIdSV";
            return _instance.GetRecordSet(_sqlString, new SqlServerDataProvider.DatabaseParamCls[]
			{
				new SqlServerDataProvider.DatabaseParamCls("@wIdSV", wIdSV)
			}, CommandType.StoredProcedure);
        }
        public DataTable SelectOnlyByMaSV(string wMaSV)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_SelectOnlyByMaSV";
            return _instance.GetRecordSet(_sqlString, new SqlServerDataProvider.DatabaseParamCls[]
			{
				new SqlServerDataProvider.DatabaseParamCls("@wMaSV", wMaSV)
			}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// The column values are passed first and the row key wIdSV last. MatKhau is not among the
        /// parameters, so this procedure receives no password value. The bool is whatever
        /// ExecuteNonQuery reports for the procedure run.
        /// </summary>
        public bool UpdateOnlyByIdSV(string MaSV, DateTime NgaySinh, string HoTen, string CMND, string Email, string ThanNhan, string SDTGiaDinh, string SDT, bool GioiTinh, string Tinh, string QueQuanChiTiet, string QuocTich, string DanToc, string TonGiao, int IdTrangThai, bool IsDelete, string GhiChu, int IdLop, int wIdSV, int IdPhong)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_UpdateOnlyByIdSV";
            return _instance.ExecuteNonQuery(_sqlString, new SqlServerDataProvider.DatabaseParamCls[]
			{
				new SqlServerDataProvider.DatabaseParamCls("@MaSV", MaSV),
				new SqlServerDataProvider.DatabaseParamCls("@NgaySinh", NgaySinh),
				new SqlServerDataProvider.DatabaseParamCls("@HoTen", HoTen),
				new SqlServerDataProvider.DatabaseParamCls("@CMND", CMND),
				new SqlServerDataProvider.DatabaseParamCls("@Email", Email),
				new SqlServerDataProvider.DatabaseParamCls("@ThanNhan", ThanNhan),
				new SqlServerDataProvider.DatabaseParamCls("@SDTGiaDinh", SDTGiaDinh),
				new SqlServerDataProvider.DatabaseParamCls("@SDT", SDT),
				new SqlServerDataProvider.DatabaseParamCls("@GioiTinh", GioiTinh),
				new SqlServerDataProvider.DatabaseParamCls("@Tinh", Tinh),
				new SqlServerDataProvider.DatabaseParamCls("@QueQuanChiTiet", QueQuanChiTiet),
				new SqlServerDataProvider.DatabaseParamCls("@QuocTich", QuocTich),
				new SqlServerDataProvider.DatabaseParamCls("@DanToc", DanToc),
				new SqlServerDataProvider.DatabaseParamCls("@TonGiao", TonGiao),
				new SqlServerDataProvider.DatabaseParamCls("@IdTrangThai", IdTrangThai),
				new SqlServerDataProvider.DatabaseParamCls("@IsDelete", IsDelete),
				new SqlServerDataProvider.DatabaseParamCls("@GhiChu", GhiChu),
				new SqlServerDataProvider.DatabaseParamCls("@IdLop", IdLop),
                new SqlServerDataProvider.DatabaseParamCls("@IdPhong", IdPhong),
				new SqlServerDataProvider.DatabaseParamCls("@wIdSV", wIdSV)
			}, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends only the IdSV key. Whether the row is removed or flagged through IsDelete is up to
        /// the procedure.
        /// </summary>
        public bool DeleteOnlyByIdSV(int wIdSV)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_DeleteOnlyByIdSV";
            return _instance.ExecuteNonQuery(_sqlString, new SqlServerDataProvider.DatabaseParamCls[]
			{
				new SqlServerDataProvider.DatabaseParamCls("@wIdSV", wIdSV)
			}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Acts on every row the procedure matches for the given IdTrangThai, not on a single row.
        /// </summary>
        public bool DeleteListByIdTrangThai(int wIdTrangThai)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_DeleteListByIdTrangThai";
            return _instance.ExecuteNonQuery(_sqlString, new SqlServerDataProvider.DatabaseParamCls[]
			{
				new SqlServerDataProvider.DatabaseParamCls("@wIdTrangThai", wIdTrangThai)
			}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Unlike InsertInput, this takes IsDelete as a bool and also sends IdPhong and MatKhau.
        /// Both methods call different procedures, so they are not substitutes for each other.
        /// </summary>
        public bool Insert(string MaSV, DateTime NgaySinh, string HoTen, string CMND, string Email, string ThanNhan, string SDTGiaDinh, string SDT, bool GioiTinh, string Tinh, string QueQuanChiTiet, string QuocTich, string DanToc, string TonGiao, string MatKhau, int IdTrangThai, bool IsDelete, string GhiChu, int IdLop, int IdPhong)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_Insert";
            return _instance.ExecuteNonQuery(_sqlString, new SqlServerDataProvider.DatabaseParamCls[]
			{
				new SqlServerDataProvider.DatabaseParamCls("@MaSV", MaSV),
				new SqlServerDataProvider.DatabaseParamCls("@NgaySinh", NgaySinh),
				new SqlServerDataProvider.DatabaseParamCls("@HoTen", HoTen),
				new SqlServerDataProvider.DatabaseParamCls("@CMND", CMND),
				new SqlServerDataProvider.DatabaseParamCls("@Email", Email),
				new SqlServerDataProvider.DatabaseParamCls("@ThanNhan", ThanNhan),
				new SqlServerDataProvider.DatabaseParamCls("@SDTGiaDinh", SDTGiaDinh),
				new SqlServerDataProvider.DatabaseParamCls("@SDT", SDT),
				new SqlServerDataProvider.DatabaseParamCls("@GioiTinh", GioiTinh),
				new SqlServerDataProvider.DatabaseParamCls("@Tinh", Tinh),
				new SqlServerDataProvider.DatabaseParamCls("@QueQuanChiTiet", QueQuanChiTiet),
				new SqlServerDataProvider.DatabaseParamCls("@QuocTich", QuocTich),
				new SqlServerDataProvider.DatabaseParamCls("@DanToc", DanToc),
				new SqlServerDataProvider.DatabaseParamCls("@TonGiao", TonGiao),
				new SqlServerDataProvider.DatabaseParamCls("@MatKhau", MatKhau),
				new SqlServerDataProvider.DatabaseParamCls("@IdTrangThai", IdTrangThai),
				new SqlServerDataProvider.DatabaseParamCls("@IsDelete", IsDelete),
				new SqlServerDataProvider.DatabaseParamCls("@GhiChu", GhiChu),
				new SqlServerDataProvider.DatabaseParamCls("@IdLop", IdLop),
                new SqlServerDataProvider.DatabaseParamCls("@IdPhong", IdPhong)
			}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// currentPage and size are forwarded unchanged. How a page number becomes a row range is
        /// decided inside the procedure.
        /// </summary>
        public DataTable PagesAll(int currentPage, int size)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_PagesAll";
            return _instance.GetRecordSet(_sqlString, new SqlServerDataProvider.DatabaseParamCls[]
			{
				new SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage),
				new SqlServerDataProvider.DatabaseParamCls("@size", size)
			}, CommandType.StoredProcedure);
        }
        public DataTable PagesListByIdTrangThai(int wIdTrangThai, int currentPage, int size)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_PagesListByIdTrangThai";
            return _instance.GetRecordSet(_sqlString, new SqlServerDataProvider.DatabaseParamCls[]
			{
				new SqlServerDataProvider.DatabaseParamCls("@wIdTrangThai", wIdTrangThai),
				new SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage),
				new SqlServerDataProvider.DatabaseParamCls("@size", size)
			}, CommandType.StoredProcedure);
        }
        /// <summary>
        /// The parameters are listed alphabetically by name. IsDelete is an int here, and there is
        /// no IdPhong, so callers moving from Insert must convert the flag and drop the room value.
        /// </summary>
        public bool InsertInput(string CMND, string DanToc, string Email, string GhiChu, bool GioiTinh, string HoTen, int IdLop, int IdTrangThai, int IsDelete, string MaSV, string MatKhau, DateTime NgaySinh, string QueQuanChiTiet, string QuocTich, string SDT, string SDTGiaDinh, string ThanNhan, string Tinh, string TonGiao)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_InsertInput";
            return _instance.ExecuteNonQuery(_sqlString, new SqlServerDataProvider.DatabaseParamCls[]
			{
				new SqlServerDataProvider.DatabaseParamCls("@CMND", CMND),
				new SqlServerDataProvider.DatabaseParamCls("@DanToc", DanToc),
				new SqlServerDataProvider.DatabaseParamCls("@Email", Email),
				new SqlServerDataProvider.DatabaseParamCls("@GhiChu", GhiChu),
				new SqlServerDataProvider.DatabaseParamCls("@GioiTinh", GioiTinh),
				new SqlServerDataProvider.DatabaseParamCls("@HoTen", HoTen),
				new SqlServerDataProvider.DatabaseParamCls("@IdLop", IdLop),
				new SqlServerDataProvider.DatabaseParamCls("@IdTrangThai", IdTrangThai),
				new SqlServerDataProvider.DatabaseParamCls("@IsDelete", IsDelete),
				new SqlServerDataProvider.DatabaseParamCls("@MaSV", MaSV),
				new SqlServerDataProvider.DatabaseParamCls("@MatKhau", MatKhau),
				new SqlServerDataProvider.DatabaseParamCls("@NgaySinh", NgaySinh),
				new SqlServerDataProvider.DatabaseParamCls("@QueQuanChiTiet", QueQuanChiTiet),
				new SqlServerDataProvider.DatabaseParamCls("@QuocTich", QuocTich),
				new SqlServerDataProvider.DatabaseParamCls("@SDT", SDT),
				new SqlServerDataProvider.DatabaseParamCls("@SDTGiaDinh", SDTGiaDinh),
				new SqlServerDataProvider.DatabaseParamCls("@ThanNhan", ThanNhan),
				new SqlServerDataProvider.DatabaseParamCls("@Tinh", Tinh),
				new SqlServerDataProvider.DatabaseParamCls("@TonGiao", TonGiao)
			}, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Builds a plain UPDATE as text with no DatabaseParamCls list, so every value is turned
        /// into text inside the statement. It sets four columns on the single row whose IdSV
        /// matches.
        /// </summary>
        internal bool UpdateNoiTru(int idSV, int idTrangThai, int isDelete, int idPhong, DateTime? NgayXinVao)
        {
            string _sqlNgayXinVao = "";
            // With a value, the date becomes a quoted year-month-day literal. Month and day are
            // not zero-padded, so single-digit months and days appear as one digit.
            if (NgayXinVao.HasValue)
            {
                DateTime _temp = NgayXinVao.Value;
                _sqlNgayXinVao = "'" + _temp.Year + "-" + _temp.Month + "-" + _temp.Day + "'";
            }
            else
            {
                // Without a value, the literal NULL is written, so the stored NgayXinVao is
                // cleared rather than left unchanged.
                _sqlNgayXinVao = "NULL";
            }
            // The ints are concatenated through their ToString forms. isDelete goes in as a number
            // rather than a bool, and the WHERE on IdSV limits the change to one row.
            string _sqlString = "UPDATE SINHVIEN SET "
                + "IdTrangThai = " + idTrangThai + "" +
                ",IsDelete = " + isDelete +
                ", IdPhong=" + idPhong +
                ", NgayXinVao =" + _sqlNgayXinVao
                + " WHERE IdSV = " + idSV;
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            return _instance.ExecuteNonQuery(_sqlString);
        }

        /// <summary>
        /// Always starts from a fixed SELECT over SINHVIEN and its joined tables, then adds one AND
        /// condition for each filter argument that is set. Unset filters add nothing, so calling it
        /// with every filter empty returns all rows with IsDelete = 0 that survive the joins.
        /// </summary>
        internal DataTable OnSearch(string MaSV, string HoTen, string CMND, string Email, string SDT, int GioiTinh, string Tinh, string QuocTich, string DanToc, string TonGiao, string NgayVaoKTX, int IdTrangThai, int idPhong,int idKhuVuc, int IdLop, int IdKhoa)
        {
            // The inner joins to TrangThai, Lop and Khoa drop rows that lack a match there. The
            // left joins to Phong and KHUVUC keep rows with no room, with those columns as NULL.
            // GioiTinh is replaced by a text label: 'True' gives the first label, and any other
            // value, including NULL, gives the second. The WHERE 1=1 lets every later condition
            // begin with " and".
            string _sqlSelect = @"SELECT 
				IdSV ,
				MaSV ,
				NgaySinh,
				HoTen,
				CMND,
				Email,
				ThanNhan,
				SDTGiaDinh,
				SDT,
				case GioiTinh
				WHEN 'True' THEN N'Nam' 
				ELSE N'Nữ' END AS GioiTinh,
				Tinh,
				QueQuanChiTiet,
				QuocTich,
				DanToc,
				TonGiao,
				MatKhau,
				s.IsDelete,
				GhiChu,
				l.IdLop,
				l.TenLop,
				tt.IdTrangThai,
				tt.TenTrangThai,
				kh.IdKhoa,
				kh.TenKhoa,
				p.IdPhong,				
				p.TenPhong,
                k.IdKhuVuc,
                k.TenKhuVuc
				FROM 
				dbo . SINHVIEN  s INNER JOIN TrangThai tt ON tt.IdTrangThai = s.IdTrangThai 
				INNER  join Lop l ON l.IdLop = s.IdLop 
				INNER JOIN Khoa kh ON kh.IdKhoa = l.IdKhoa 
				LEFT JOIN Phong p ON p.IdPhong = s.IdPhong 
                LEFT JOIN KHUVUC k ON k.IdKhuVuc = p.IdKhuVuc 
				Where 1=1 and s.IsDelete=0 ";
            StringBuilder _sqlString = new StringBuilder(_sqlSelect);
            List<SqlServerDataProvider.DatabaseParamCls> _params = new List<SqlServerDataProvider.DatabaseParamCls>();
            // The text filters skip null or "" and otherwise match a substring through LIKE, with
            // a wildcard on each side. For example, a MaSV argument "12" matches any MaSV
            // containing "12".
            if (MaSV != null && !MaSV.Equals(""))
            {
                _sqlString.Append(" and MaSV like '%' + @MaSV + '%'");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@MaSV", MaSV));
            }

            if (HoTen != null && !HoTen.Equals(""))
            {
                // The N prefix keeps the wildcard literals Unicode, matching the Unicode text that
                // HoTen may hold.
                _sqlString.Append(" and HoTen like N'%' + @HoTen + N'%'");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@HoTen", HoTen));
            }

            if (CMND != null && !CMND.Equals(""))
            {
                _sqlString.Append(" and CMND like '%' + @CMND + '%'");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@CMND", CMND));
            }

            if (Email != null && !Email.Equals(""))
            {
                _sqlString.Append(" and Email like '%' + @Email + '%'");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@Email", Email));
            }

            if (SDT != null && !SDT.Equals(""))
            {
                _sqlString.Append(" and SDT like '%' + @SDT + '%'");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@SDT", SDT));
            }

            // Any negative GioiTinh means no filter. A value of 0 or more is written into the text
            // in quotes, so 1 appends " and GioiTinh = '1'".
            if (GioiTinh >= 0)
            {
                _sqlString.AppendFormat(" and GioiTinh = '{0}'", GioiTinh);
            }

            // The literal "-- Xin lựa chọn --" is treated like an empty value, so no Tinh filter
            // is added. DanToc and TonGiao use the same check below.
            if (Tinh != null && !Tinh.Equals("") && !Tinh.Equals("-- Xin lựa chọn --"))
            {
                _sqlString.Append(" and Tinh = @Tinh");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@Tinh", Tinh));
            }

            // Unlike Tinh, DanToc and TonGiao, this equality filter has no check for the "-- Xin
            // lựa chọn --" text, so that string would be matched literally.
            if (QuocTich != null && !QuocTich.Equals(""))
            {
                _sqlString.Append(" and QuocTich = @QuocTich");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@QuocTich", QuocTich));
            }

            if (DanToc != null && !DanToc.Equals("")  && !DanToc.Equals("-- Xin lựa chọn --"))
            {
                _sqlString.Append(" and DanToc = @DanToc");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@DanToc", DanToc));
            }

            if (TonGiao != null && !TonGiao.Equals("") && !TonGiao.Equals("-- Xin lựa chọn --"))
            {
                _sqlString.Append(" and TonGiao = @TonGiao");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@TonGiao", TonGiao));
            }

            // The argument is a string passed as a parameter and compared for equality with
            // NgayXinVao. How it is read as a date is left to the server.
            if (NgayVaoKTX != null && !NgayVaoKTX.Equals(""))
            {
                _sqlString.Append(" and NgayXinVao = @NgayVaoKTX");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@NgayVaoKTX", NgayVaoKTX));
            }

            // The id filters apply only to values above zero, so 0 or a negative value means
            // "any". Each value is an int, formatted directly into the text.
            if (IdTrangThai>0)
            {
                _sqlString.AppendFormat(" and tt.IdTrangThai = {0}", IdTrangThai);
            }

            if (idPhong > 0)
            {
                _sqlString.AppendFormat(" and p.IdPhong = {0}", idPhong);
            }


            if (idKhuVuc>0)
            {
                _sqlString.AppendFormat(" and k.IdKhuVuc = {0}", idKhuVuc);
            }

            if (IdLop > 0)
            {
                _sqlString.AppendFormat(" and l.IdLop = {0}", IdLop);
            }


            if (IdKhoa > 0)
            {
                _sqlString.AppendFormat(" and kh.IdKhoa = {0}", IdKhoa);
            }


            // Only the filters that added a condition contributed to _params, so the parameter
            // array always matches the placeholders in the text.
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            return _instance.GetRecordSet(_sqlString.ToString(), _params.ToArray(), CommandType.Text);
        }


        /// <summary>
        /// The argument order here is CMND, MaSV, Email, SDT, while SelectByValidates takes CMND,
        /// Email, MaSV, SDT. Since all four are strings, swapped positional arguments would compile
        /// and send the wrong values.
        /// </summary>
        public DataTable SelectByValidate(string CMND, string MaSV, string Email, string SDT)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_SelectByValidate";
            return _instance.GetRecordSet(_sqlString, new SqlServerDataProvider.DatabaseParamCls[]
			{
				new SqlServerDataProvider.DatabaseParamCls("@CMND", CMND),
				new SqlServerDataProvider.DatabaseParamCls("@Email", Email),
				new SqlServerDataProvider.DatabaseParamCls("@MaSV", MaSV),
				new SqlServerDataProvider.DatabaseParamCls("@SDT", SDT)
			}, CommandType.StoredProcedure);
        }


        public DataTable SelectByValidates(string CMND, string Email, string MaSV, string SDT)
        {
            string _querySelect = "SELECT * FROM [dbo].[SINHVIEN] WHERE 1=1 and IsDelete =0  and ( 1=2 ";
            StringBuilder _sqlString = new StringBuilder(_querySelect);
            List<SqlServerDataProvider.DatabaseParamCls> _params = new List<SqlServerDataProvider.DatabaseParamCls>();
            if (CMND!=null && !CMND.Equals(""))
            {
                _sqlString.Append(" or CMND= @CMND");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@CMND", CMND));
            }

            if (Email != null && !Email.Equals(""))
            {
                _sqlString.Append(" or Email= @Email");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@Email", Email));
            }

            if (MaSV != null && !MaSV.Equals(""))
            {
                _sqlString.Append(" or MaSV= @MaSV");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@MaSV", MaSV));
            }

            if (SDT != null && !SDT.Equals(""))
            {
                _sqlString.Append(" or SDT= @SDT");
                _params.Add(new SqlServerDataProvider.DatabaseParamCls("@SDT", SDT));
            }
            // Closes the parenthesis opened in _querySelect. Without it the OR terms would not be
            // grouped under the IsDelete condition, and the text would not parse.
            _sqlString.Append(" )");
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            return _instance.GetRecordSet(_sqlString.ToString(), _params.ToArray(), CommandType.Text);
       }

        /// <summary>
        /// Uses the GetRecordSet overload that takes the command type before the single parameter,
        /// rather than an array after it.
        /// </summary>
        internal DataTable SelectListByIdPhong(int idPhong)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            string _sqlString = @"Sproc_SINHVIEN_SelectListByIdPhong";
            return _instance.GetRecordSet(_sqlString, CommandType.StoredProcedure, new SqlServerDataProvider.DatabaseParamCls("@IdPhong", idPhong));
        }

        /// <summary>
        /// Starts from the text in Constant.QUERY_SELECTSINHVIEN_NOTPHONG and always limits the
        /// rows to IdTrangThai 1 or 2. It then optionally excludes one room and optionally filters
        /// on GioiTinh. The appended fragments begin with " and", so they depend on that constant
        /// already ending inside a WHERE clause.
        /// </summary>
        internal DataTable SelectListNotPhong(int idPhong, int kieuPhong)
        {
            SqlServerDataProvider _instance = new SqlServerDataProvider();
            StringBuilder _qSelect = new StringBuilder(Constant.QUERY_SELECTSINHVIEN_NOTPHONG);
            _qSelect.Append(" and tt.IdTrangThai IN (1,2) ");
            if (idPhong >0)
            {
                // The explicit "is null" is required because "!=" against a NULL IdPhong is not
                // true in SQL. Without it, rows with no room at all would be dropped along with
                // those in room idPhong.
                _qSelect.AppendFormat(" and (s.IdPhong is null or s.IdPhong != {0})",idPhong);
            }
            // Only kieuPhong 0 or 1 adds a GioiTinh filter. Values such as -1 or 2 leave every
            // GioiTinh in the result.
            if (kieuPhong > -1 && kieuPhong <2)
            {
                _qSelect.AppendFormat(" and s.GioiTinh = {0}", kieuPhong);
            }
            // Uses the overload that takes only the SQL text, with no parameters, since every
            // value was already written into the string.
            return _instance.GetRecordSet(_qSelect.ToString());
        }
    }
}
