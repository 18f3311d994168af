/*
 * Reads and changes KHUVUC rows through stored procedures, and adds per-area occupancy figures
 * computed in C# for three lookups that return whole area rows. SelectAll, SelectOnlyByIdKhuVuc
 * and SelectOnlyByTenKhuVuc first fetch area rows. They then run one parameterized text query per
 * row that counts students in that area's non-deleted rooms, and write SoSVNoiTru, SoChoTrong and
 * sometimes SoLuongToiDa back into the same DataTable before returning it. The other methods pass
 * their arguments straight to a stored procedure and return the provider's result untouched. No
 * state is kept between calls; each method builds its own SqlServerDataProvider.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace StudentHostel.DataAccessLayer
{ 
    using System;
    using System.Data;
    using forever.Dorsanor.CshapDataProvider;
    public class KhuVucDAL
    {
        public KhuVucDAL()
        {
        }

        //Fuction SelectAll 
        public DataTable SelectAll()
        {
            // The provider made here is reused for the per-row count queries inside the loop
            // below.
            SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KHUVUC_SelectAll";
            // Lay ra danh sach khu vuc.
            DataTable tblResult = dtprovider.GetRecordSet(sprocName, CommandType.StoredProcedure);

            // A null or empty result is returned as is, with no computed columns filled.
            if (tblResult != null && tblResult.Rows.Count > 0)
            {
                // Each row costs one extra round trip: an area list of 20 rows issues 21 queries
                // in total.
                for (int i = 0; i < tblResult.Rows.Count; i++)
                {
                    // Lay  so num sinh vien cua mot khu vuc noi tru tinh ra so cho trong
                    String storeNumStudent = "SELECT k.IdKhuVuc,COUNT(s.IdSV) AS TongSV FROM khuvuc k LEFT JOIN PHONG p ON p.IdKhuVuc = k.IdKhuVuc LEFT JOIN SINHVIEN s ON s.IdPhong = p.IdPhong WHERE p.IdKhuVuc = @IdKhuVuc AND p.IsDelete=0 GROUP BY k.IdKhuVuc";
                    // The WHERE on p.IdKhuVuc leaves out areas that have no rooms, and
                    // p.IsDelete=0 leaves out deleted rooms, so such areas return no row and take
                    // the else branch below. The LEFT JOIN to SINHVIEN lets an empty room add 0 to
                    // the count. GROUP BY k.IdKhuVuc yields at most one row, which is read as
                    // Rows[0].
                    DataTable tb_StoreNumStudent = dtprovider.GetRecordSet(storeNumStudent, new SqlServerDataProvider.DatabaseParamCls("@IdKhuVuc", tblResult.Rows[i]["IdKhuVuc"]), CommandType.Text);
                    // dinh nghia khoi tao so cho trong cua mot khu vuc
                    tblResult.Rows[i]["SoSVNoiTru"] = 0;
                    // The returned table must already carry SoSVNoiTru and SoChoTrong columns,
                    // because the DataRow indexer throws for a column name the table does not
                    // have.
                    tblResult.Rows[i]["SoChoTrong"] = 0;

                    if (tb_StoreNumStudent != null && tb_StoreNumStudent.Rows.Count > 0)
                    {
                        // TongSV comes from COUNT, so it is a whole number of zero or more and
                        // parses as an int.
                        tblResult.Rows[i]["SoSVNoiTru"] = int.Parse(tb_StoreNumStudent.Rows[0]["TongSV"].ToString());
                        // A database NULL arrives as DBNull, not null, and DBNull.ToString() is
                        // the empty string, so the Equals("") test is what catches a missing
                        // capacity.
                        if (tblResult.Rows[i]["SoLuongToiDa"] != null && !tblResult.Rows[i]["SoLuongToiDa"].ToString().Equals(""))
                        {
                            // Free places are capacity minus counted students: SoLuongToiDa 40 and
                            // TongSV 12 give SoChoTrong 28; with 45 students the result is -5,
                            // since the value is not limited at zero.
                            tblResult.Rows[i]["SoChoTrong"] = int.Parse(tblResult.Rows[i]["SoLuongToiDa"].ToString()) - int.Parse(tblResult.Rows[i]["SoSVNoiTru"].ToString());

                        }
                        else
                        {
                            // A blank capacity is rewritten as 0 in the returned row, while
                            // SoChoTrong keeps its starting 0 even though students were counted.
                            tblResult.Rows[i]["SoLuongToiDa"] = 0;
                        }

                    }
                    else
                    {

                        // No count row means the area has no non-deleted rooms, so its free places
                        // equal the whole capacity; a blank capacity is again turned into 0 first.
                        if (tblResult.Rows[i]["SoLuongToiDa"] == null || tblResult.Rows[i]["SoLuongToiDa"].ToString().Equals(""))
                        {
                            tblResult.Rows[i]["SoLuongToiDa"] = 0;
                        }
                        // Example: capacity 30 with no counted rooms gives SoChoTrong 30.
                        tblResult.Rows[i]["SoChoTrong"] = int.Parse(tblResult.Rows[i]["SoLuongToiDa"].ToString());
                    }
                }
            }

            // The same table object returned by the procedure comes back here, now carrying the
            // computed values.
            return tblResult;
        }

        //Fuction SelectListBySoChoTrong 
        public DataTable SelectListBySoChoTrong(int wSoChoTrong)
        {
            SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KHUVUC_SelectListBySoChoTrong";
            return dtprovider.GetRecordSet(sprocName, new SqlServerDataProvider.DatabaseParamCls("@wSoChoTrong",wSoChoTrong), CommandType.StoredProcedure);
        }

        //Fuction SelectOnlyByIdKhuVuc 
        public DataTable SelectOnlyByIdKhuVuc(int wIdKhuVuc)
        {
            SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KHUVUC_SelectOnlyByIdKhuVuc";
            // Lay ra danh sach khu vuc
            DataTable tblResult = dtprovider.GetRecordSet(sprocName, new SqlServerDataProvider.DatabaseParamCls("@wIdKhuVuc", wIdKhuVuc), CommandType.StoredProcedure);
            // Applies the same occupancy fill as SelectAll to the rows found for wIdKhuVuc; the
            // three copies of this loop must be changed together when the rule changes.
            if (tblResult != null && tblResult.Rows.Count > 0)
            {
                for (int i = 0; i < tblResult.Rows.Count; i++)
                {
                    // Lay  so num sinh vien cua mot khu vuc noi tru tinh ra so cho trong
                    String storeNumStudent = "SELECT k.IdKhuVuc,	COUNT(s.IdSV) AS TongSV FROM khuvuc k LEFT JOIN PHONG p ON p.IdKhuVuc = k.IdKhuVuc LEFT JOIN SINHVIEN s ON s.IdPhong = p.IdPhong WHERE p.IdKhuVuc = @IdKhuVuc AND p.IsDelete=0 GROUP BY k.IdKhuVuc";
                    DataTable tb_StoreNumStudent = dtprovider.GetRecordSet(storeNumStudent, new SqlServerDataProvider.DatabaseParamCls("@IdKhuVuc", tblResult.Rows[i]["IdKhuVuc"]), CommandType.Text);
                    // dinh nghia khoi tao so cho trong cua mot khu vuc
                    tblResult.Rows[i]["SoSVNoiTru"] = 0;
                    tblResult.Rows[i]["SoChoTrong"] = 0;
                    if (tb_StoreNumStudent != null && tb_StoreNumStudent.Rows.Count > 0)
                    {
                        tblResult.Rows[i]["SoSVNoiTru"] = int.Parse(tb_StoreNumStudent.Rows[0]["TongSV"].ToString());
                        if (tblResult.Rows[i]["SoLuongToiDa"] != null && !tblResult.Rows[i]["SoLuongToiDa"].ToString().Equals(""))
                        {
                            // Same subtraction as in SelectAll: capacity 25 with 25 students
                            // leaves 0 free places.
                            tblResult.Rows[i]["SoChoTrong"] = int.Parse(tblResult.Rows[i]["SoLuongToiDa"].ToString()) - int.Parse(tblResult.Rows[i]["SoSVNoiTru"].ToString());

                        }
                        else
                        {
                            tblResult.Rows[i]["SoLuongToiDa"] = 0;
                        }
                    }
                    else
                    {

                        if (tblResult.Rows[i]["SoLuongToiDa"] == null || tblResult.Rows[i]["SoLuongToiDa"].ToString().Equals(""))
                        {
                            tblResult.Rows[i]["SoLuongToiDa"] = 0;
                        }
                        tblResult.Rows[i]["SoChoTrong"] = int.Parse(tblResult.Rows[i]["SoLuongToiDa"].ToString());
                    }
                }
            }
            return tblResult;
        }

        //Fuction SelectOnlyByTenKhuVuc 
        public DataTable SelectOnlyByTenKhuVuc(String wTenKhuVuc)
        {
            SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KHUVUC_SelectOnlyByTenKhuVuc";
            // Lay ra danh sach khu vuc
            DataTable tblResult = dtprovider.GetRecordSet(sprocName, new SqlServerDataProvider.DatabaseParamCls("@wTenKhuVuc", wTenKhuVuc), CommandType.StoredProcedure);
            // Same occupancy fill, over every row the procedure returns for wTenKhuVuc, so each
            // returned row gets its own count query.
            if (tblResult != null && tblResult.Rows.Count > 0)
            {
                for (int i = 0; i < tblResult.Rows.Count; i++)
                {
                    // Lay  so num sinh vien cua mot khu vuc noi tru tinh ra so cho trong
                    String storeNumStudent = "SELECT k.IdKhuVuc,	COUNT(s.IdSV) AS TongSV FROM khuvuc k LEFT JOIN PHONG p ON p.IdKhuVuc = k.IdKhuVuc LEFT JOIN SINHVIEN s ON s.IdPhong = p.IdPhong WHERE p.IdKhuVuc = @IdKhuVuc AND p.IsDelete=0 GROUP BY k.IdKhuVuc";
                    DataTable tb_StoreNumStudent = dtprovider.GetRecordSet(storeNumStudent, new SqlServerDataProvider.DatabaseParamCls("@IdKhuVuc", tblResult.Rows[i]["IdKhuVuc"]), CommandType.Text);
                    // dinh nghia khoi tao so cho trong cua mot khu vuc
                    tblResult.Rows[i]["SoSVNoiTru"] = 0;
                    tblResult.Rows[i]["SoChoTrong"] = 0;
                    if (tb_StoreNumStudent != null && tb_StoreNumStudent.Rows.Count > 0)
                    {
                        tblResult.Rows[i]["SoSVNoiTru"] = int.Parse(tb_StoreNumStudent.Rows[0]["TongSV"].ToString());
                        if (tblResult.Rows[i]["SoLuongToiDa"] != null && !tblResult.Rows[i]["SoLuongToiDa"].ToString().Equals(""))
                        {
                            tblResult.Rows[i]["SoChoTrong"] = int.Parse(tblResult.Rows[i]["SoLuongToiDa"].ToString()) - int.Parse(tblResult.Rows[i]["SoSVNoiTru"].ToString());

                        }
                        else
                        {
                            tblResult.Rows[i]["SoLuongToiDa"] = 0;
                        }
                    }
                    else
                    {

                        if (tblResult.Rows[i]["SoLuongToiDa"] == null || tblResult.Rows[i]["SoLuongToiDa"].ToString().Equals(""))
                        {
                            tblResult.Rows[i]["SoLuongToiDa"] = 0;
                        }
                        tblResult.Rows[i]["SoChoTrong"] = int.Parse(tblResult.Rows[i]["SoLuongToiDa"].ToString());
                    }
                }
            }
            return tblResult;
        }

        // Function SelectOnlyByIdKhuVucAndTenKhuVuc
	    public DataTable SelectOnlyByIdKhuVucAndTenKhuVuc(int wIdKhuVuc,String wTenKhuVuc)
        {
         SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KhuVuc_SelectOnlyByIdKhuVucAndTenKhuVuc";
            // Both keys go in one array, and the procedure's rows come back without the occupancy
            // columns filled in, unlike the single-key lookups above.
            return dtprovider.GetRecordSet(sprocName, new SqlServerDataProvider.DatabaseParamCls[]{ new SqlServerDataProvider.DatabaseParamCls("@wIdKhuVuc", wIdKhuVuc), new SqlServerDataProvider.DatabaseParamCls("@wTenKhuVuc", wTenKhuVuc)}, CommandType.StoredProcedure);
        }

        // Function Sproc_KHUVUC_SelectOnlyByTenKhuVuc
        public DataTable Sproc_KHUVUC_SelectOnlyByTenKhuVuc(String wTenKhuVuc)
        {
         // Calls the same procedure as SelectOnlyByTenKhuVuc but returns its table raw, without
         // SoSVNoiTru or SoChoTrong being computed.
         SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KHUVUC_SelectOnlyByTenKhuVuc";
            return dtprovider.GetRecordSet(sprocName, new SqlServerDataProvider.DatabaseParamCls("@wTenKhuVuc", wTenKhuVuc), CommandType.StoredProcedure);
        }

        // Function UpdateOnlyByIdKhuVuc
	    public bool UpdateOnlyByIdKhuVuc(Boolean IsDelete,String TenKhuVuc,int IdCBQL,int wIdKhuVuc)
        {
       SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KHUVUC_UpdateOnlyByIdKhuVuc";
            // IsDelete, TenKhuVuc and IdCBQL are sent together with wIdKhuVuc; this call sends no
            // SoLuongToiDa value.
            return dtprovider.ExecuteNonQuery (sprocName, new SqlServerDataProvider.DatabaseParamCls[]{ new SqlServerDataProvider.DatabaseParamCls("@IsDelete", IsDelete), 
            new SqlServerDataProvider.DatabaseParamCls("@TenKhuVuc", TenKhuVuc), new SqlServerDataProvider.DatabaseParamCls("@IdCBQL", IdCBQL), 
            new SqlServerDataProvider.DatabaseParamCls("@wIdKhuVuc", wIdKhuVuc)}, CommandType.StoredProcedure);
        }

        // Function DeleteOnlyByIdKhuVuc
	    public bool DeleteOnlyByIdKhuVuc(int wIdKhuVuc)
        {
      SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KHUVUC_DeleteOnlyByIdKhuVuc";
            // Only the key is sent; whether rows are removed or flagged through IsDelete is left
            // to the procedure.
            return dtprovider.ExecuteNonQuery (sprocName, new SqlServerDataProvider.DatabaseParamCls("@wIdKhuVuc", wIdKhuVuc), CommandType.StoredProcedure);
        }
        // Function DeleteListBySoChoTrong
	    public bool DeleteListBySoChoTrong(int wSoChoTrong)
        {
     SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KHUVUC_DeleteListBySoChoTrong";
            // The filter is a wSoChoTrong value rather than an area key; the procedure decides
            // which rows it touches.
            return dtprovider.ExecuteNonQuery (sprocName, new SqlServerDataProvider.DatabaseParamCls("@wSoChoTrong", wSoChoTrong), CommandType.StoredProcedure);
        }

        // Function Insert
        public bool Insert(Boolean IsDelete, String TenKhuVuc, int IdCBQL)
        {
            SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KHUVUC_Insert";
            // Unlike UpdateOnlyByIdKhuVuc, no area key is sent, so the new row's IdKhuVuc is not
            // chosen here.
            return dtprovider.ExecuteNonQuery(sprocName, new SqlServerDataProvider.DatabaseParamCls[]{ new SqlServerDataProvider.DatabaseParamCls("@IsDelete", IsDelete), 
            new SqlServerDataProvider.DatabaseParamCls("@TenKhuVuc", TenKhuVuc), new SqlServerDataProvider.DatabaseParamCls("@IdCBQL", IdCBQL)}, CommandType.StoredProcedure);
        }


        #region Add new method paging
        // method PagesAll
        public DataTable PagesAll(int currentPage, int size)
        {
            SqlServerDataProvider data = new SqlServerDataProvider();
            string sprocName="Sproc_KHUVUC_PagesAll";
            // The paged methods return the procedure's table directly, so this class does not fill
            // SoSVNoiTru or SoChoTrong for paged results.
            SqlServerDataProvider.DatabaseParamCls[] paras=new SqlServerDataProvider.DatabaseParamCls[2];
               paras[0]=new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage);
               paras[1]=new SqlServerDataProvider.DatabaseParamCls("@size",size);
            return data.GetRecordSet(sprocName, paras, CommandType.StoredProcedure);
        }

        // method PagesListBySoChoTrong
        public DataTable PagesListBySoChoTrong(int wSoChoTrong,int currentPage, int size)
        {
             SqlServerDataProvider data = new SqlServerDataProvider();
            string sprocName="Sproc_KHUVUC_PagesListBySoChoTrong";
            // Three slots in the order @wSoChoTrong, @currentPage, @size; adding a parameter means
            // enlarging the array as well.
            SqlServerDataProvider.DatabaseParamCls[] paras=new SqlServerDataProvider.DatabaseParamCls[3];
               paras[0]=new SqlServerDataProvider.DatabaseParamCls("@wSoChoTrong",wSoChoTrong);
               paras[1]=new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage);
               paras[2]=new SqlServerDataProvider.DatabaseParamCls("@size",size);
            return data.GetRecordSet(sprocName, paras, CommandType.StoredProcedure);
        }
        #endregion
    }
}
