/*
 * Wraps each stored procedure for the HDNoiTru table in its own method. Each method passes its
 * arguments as named parameters to a new SqlServerDataProvider and returns the provider's result
 * unchanged. The select and paging methods return the DataTable from GetRecordSet, while insert,
 * update and delete return the bool from ExecuteNonQuery. The class has no fields and keeps
 * nothing between calls, so its methods can be called in any order.
 */
using System.Data;
using forever.Dorsanor.CshapDataProvider;

namespace StudentHostel.DataObjectLayer
{
    ///<summary>
    /// Store procedures of table [HDNoiTru]
    ///</summary>
    public class HDNoiTruDAL
    {
	    /// <summary>
	    /// Constructor of HDNoiTruDAL
	    /// </summary>
	    public HDNoiTruDAL()
	    {
	    }
	    /// <summary>
	    /// Select all table [HDNoiTru] by ()
	    /// </summary>
	    /// <returns>DataTable contains all data in table [HDNoiTru]</returns>
	    public DataTable SelectAll()
        {
            // A new provider is created on every call, so nothing is shared with other methods or
            // earlier calls.
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            // The name goes to the provider as text with CommandType.StoredProcedure, so it must
            // match the procedure's name in the database exactly.
            string storedName = "Sproc_HDNoiTru_SelectAll";
            // This overload sends no parameter array, which fits a procedure that takes no
            // arguments.
            return sqlProvider.GetRecordSet(storedName, CommandType.StoredProcedure);
        }

	    /// <summary>
	    /// Select all table [HDNoiTru] by (@wIdHD)
	    /// </summary>
	    /// <returns>DataTable contains all data in table [HDNoiTru]</returns>
	    public DataTable SelectListByIdHD(int wIdHD)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDNoiTru_SelectListByIdHD";
            // The name "@wIdHD" must match the procedure's declared parameter, and the int is
            // passed as given, with no check for zero or negative ids.
            return sqlProvider.GetRecordSet(storedName, new SqlServerDataProvider.DatabaseParamCls[] {
                new SqlServerDataProvider.DatabaseParamCls("@wIdHD", wIdHD)
            }, CommandType.StoredProcedure);
        }

	    /// <summary>
	    /// Select all table [HDNoiTru] by (@wIdHDNoiTru)
	    /// </summary>
	    /// <returns>DataTable contains all data in table [HDNoiTru]</returns>
	    public DataTable SelectOnlyByIdHDNoiTru(int wIdHDNoiTru)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDNoiTru_SelectOnlyByIdHDNoiTru";
            // Only @wIdHDNoiTru is sent, and nothing here checks the row count of the returned
            // DataTable, so a caller reading one record has to handle an empty table.
            return sqlProvider.GetRecordSet(storedName, new SqlServerDataProvider.DatabaseParamCls[] {
                new SqlServerDataProvider.DatabaseParamCls("@wIdHDNoiTru", wIdHDNoiTru)
            }, CommandType.StoredProcedure);
        }

	    /// <summary>
	    /// Update table [HDNoiTru] by (@wIdHDNoiTru)
	    /// </summary>
	    public bool UpdateOnlyByIdHDNoiTru(int IdHD, int SoLuongThucTe, int SoLuongToiDa, int wIdHDNoiTru)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDNoiTru_UpdateOnlyByIdHDNoiTru";
            // IdHD, SoLuongThucTe and SoLuongToiDa are sent as the new values, and @wIdHDNoiTru is
            // the key the summary names. Nothing here checks how the two counts relate, and the
            // bool is returned without interpretation.
            return sqlProvider.ExecuteNonQuery(storedName, new SqlServerDataProvider.DatabaseParamCls[] {
                new SqlServerDataProvider.DatabaseParamCls("@IdHD", IdHD),
				new SqlServerDataProvider.DatabaseParamCls("@SoLuongThucTe", SoLuongThucTe),
				new SqlServerDataProvider.DatabaseParamCls("@SoLuongToiDa", SoLuongToiDa),
                new SqlServerDataProvider.DatabaseParamCls("@wIdHDNoiTru", wIdHDNoiTru)
            }, CommandType.StoredProcedure);
        }

	    /// <summary>
	    /// Delete table [HDNoiTru] by (@wIdHDNoiTru)
	    /// </summary>
	    public bool DeleteOnlyByIdHDNoiTru(int wIdHDNoiTru)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDNoiTru_DeleteOnlyByIdHDNoiTru";
            // Deletes by @wIdHDNoiTru alone, while DeleteListByIdHD sends @wIdHD to a different
            // procedure.
            return sqlProvider.ExecuteNonQuery(storedName, new SqlServerDataProvider.DatabaseParamCls[] {
                new SqlServerDataProvider.DatabaseParamCls("@wIdHDNoiTru", wIdHDNoiTru)
            }, CommandType.StoredProcedure);
        }

	    /// <summary>
	    /// Delete all table [HDNoiTru] by (@wIdHD)
	    /// </summary>
	    public bool DeleteListByIdHD(int wIdHD)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDNoiTru_DeleteListByIdHD";
            // Which rows are removed for @wIdHD is decided by the procedure, not here.
            return sqlProvider.ExecuteNonQuery(storedName, new SqlServerDataProvider.DatabaseParamCls[] {
                new SqlServerDataProvider.DatabaseParamCls("@wIdHD", wIdHD)
            }, CommandType.StoredProcedure);
        }

	    /// <summary>
	    /// Insert table [HDNoiTru] 
	    /// </summary>
	    public bool Insert(int IdHD, int SoLuongThucTe, int SoLuongToiDa)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDNoiTru_Insert";
            // Takes the same three values as UpdateOnlyByIdHDNoiTru but no wIdHDNoiTru, so the new
            // row's id is not supplied from this side.
            return sqlProvider.ExecuteNonQuery(storedName, new SqlServerDataProvider.DatabaseParamCls[] {
                new SqlServerDataProvider.DatabaseParamCls("@IdHD", IdHD),
				new SqlServerDataProvider.DatabaseParamCls("@SoLuongThucTe", SoLuongThucTe),
				new SqlServerDataProvider.DatabaseParamCls("@SoLuongToiDa", SoLuongToiDa)
            }, CommandType.StoredProcedure);
        }

	    /// <summary>
	    /// Pages all table [HDNoiTru]
	    /// </summary>
	    public DataTable PagesAll(int currentPage, int size)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDNoiTru_PagesAll";
            // currentPage and size are forwarded untouched. Whether pages start at 0 or 1, and how
            // a zero or negative size is treated, is left to the procedure.
            return sqlProvider.GetRecordSet(storedName,
                new SqlServerDataProvider.DatabaseParamCls[]{
                    new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),
                    new SqlServerDataProvider.DatabaseParamCls("@size",size)
                    },
                CommandType.StoredProcedure);
        }

	    /// <summary>
	    /// Pages All Record In Table [HDNoiTru] By (@wIdHD)
	    /// </summary>
	    public DataTable PagesListByIdHD(int wIdHD, int currentPage, int size)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDNoiTru_PagesListByIdHD";
            // Sends @wIdHD ahead of the same paging pair that PagesAll uses.
            return sqlProvider.GetRecordSet(storedName,
                new SqlServerDataProvider.DatabaseParamCls[]{
                    new SqlServerDataProvider.DatabaseParamCls("@wIdHD",wIdHD),
					new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),
                    new SqlServerDataProvider.DatabaseParamCls("@size",size)
                    },
                CommandType.StoredProcedure);
        }

    }
}
