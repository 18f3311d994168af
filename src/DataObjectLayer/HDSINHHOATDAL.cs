/*
 * Wraps each stored procedure for the HDSINHHOAT table in its own method. Each method builds a new
 * SqlServerDataProvider, passes the arguments as named parameters and returns the provider's
 * result unchanged. Reads and paging return the DataTable from GetRecordSet, while insert, update
 * and the two deletes return the bool from ExecuteNonQuery. Nothing is stored between calls, so no
 * call order is required. Unlike HDNoiTruDAL, the insert and update carry three double values
 * alongside the int IdHD.
 */
using System.Data;
using forever.Dorsanor.CshapDataProvider;

namespace StudentHostel.DataObjectLayer
{
	///<summary>
	/// Store procedures of table [HDSINHHOAT]
	///</summary>
	public class HDSINHHOATDAL
	{
		/// <summary>
		/// Constructor of HDSINHHOATDAL
		/// </summary>
		public HDSINHHOATDAL()
		{
		}
		/// <summary>
		/// Select all table [HDSINHHOAT] by ()
		/// </summary>
		/// <returns>DataTable contains all data in table [HDSINHHOAT]</returns>
		public DataTable SelectAll()
        {
            // Each call gets its own provider instance, and the class keeps no connection or other
            // state.
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            // This text must match the database's procedure name exactly, because it is sent with
            // CommandType.StoredProcedure.
            string storedName = "Sproc_HDSINHHOAT_SelectAll";
            // No parameter array is passed, so the procedure must take no arguments.
            return sqlProvider.GetRecordSet(storedName, CommandType.StoredProcedure);
        }

		/// <summary>
		/// Select all table [HDSINHHOAT] by (@wIdHD)
		/// </summary>
		/// <returns>DataTable contains all data in table [HDSINHHOAT]</returns>
		public DataTable SelectListByIdHD(int wIdHD)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDSINHHOAT_SelectListByIdHD";
            // "@wIdHD" must match the procedure's parameter name, and the int is passed without
            // any range check.
            return sqlProvider.GetRecordSet(storedName, new SqlServerDataProvider.DatabaseParamCls[] {
                new SqlServerDataProvider.DatabaseParamCls("@wIdHD", wIdHD)
            }, CommandType.StoredProcedure);
        }

		/// <summary>
		/// Select all table [HDSINHHOAT] by (@wIdHDSH)
		/// </summary>
		/// <returns>DataTable contains all data in table [HDSINHHOAT]</returns>
		public DataTable SelectOnlyByIdHDSH(int wIdHDSH)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDSINHHOAT_SelectOnlyByIdHDSH";
            // Nothing here checks the row count, so a caller reading one record has to handle an
            // empty table.
            return sqlProvider.GetRecordSet(storedName, new SqlServerDataProvider.DatabaseParamCls[] {
                new SqlServerDataProvider.DatabaseParamCls("@wIdHDSH", wIdHDSH)
            }, CommandType.StoredProcedure);
        }

		/// <summary>
		/// Update table [HDSINHHOAT] by (@wIdHDSH)
		/// </summary>
		public bool UpdateOnlyByIdHDSH(double ChiSoTruoc, double ChiSoSau, double HieuChiSo, int IdHD, int wIdHDSH)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDSINHHOAT_UpdateOnlyByIdHDSH";
            // ChiSoTruoc, ChiSoSau and HieuChiSo are forwarded exactly as given. HieuChiSo is not
            // computed from the other two here, so keeping the three consistent is left to the
            // caller or the procedure. @wIdHDSH is the key named in the summary.
            return sqlProvider.ExecuteNonQuery(storedName, new SqlServerDataProvider.DatabaseParamCls[] {
                new SqlServerDataProvider.DatabaseParamCls("@ChiSoTruoc", ChiSoTruoc),
				new SqlServerDataProvider.DatabaseParamCls("@ChiSoSau", ChiSoSau),
				new SqlServerDataProvider.DatabaseParamCls("@HieuChiSo", HieuChiSo),
				new SqlServerDataProvider.DatabaseParamCls("@IdHD", IdHD),
                new SqlServerDataProvider.DatabaseParamCls("@wIdHDSH", wIdHDSH)
            }, CommandType.StoredProcedure);
        }

		/// <summary>
		/// Delete table [HDSINHHOAT] by (@wIdHDSH)
		/// </summary>
		public bool DeleteOnlyByIdHDSH(int wIdHDSH)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDSINHHOAT_DeleteOnlyByIdHDSH";
            // Removes by @wIdHDSH only, while DeleteListByIdHD sends @wIdHD to a different
            // procedure.
            return sqlProvider.ExecuteNonQuery(storedName, new SqlServerDataProvider.DatabaseParamCls[] {
                new SqlServerDataProvider.DatabaseParamCls("@wIdHDSH", wIdHDSH)
            }, CommandType.StoredProcedure);
        }

		/// <summary>
		/// Delete all table [HDSINHHOAT] by (@wIdHD)
		/// </summary>
		public bool DeleteListByIdHD(int wIdHD)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDSINHHOAT_DeleteListByIdHD";
            // Which rows go for @wIdHD is decided in the database, and the bool is returned as
            // received.
            return sqlProvider.ExecuteNonQuery(storedName, new SqlServerDataProvider.DatabaseParamCls[] {
                new SqlServerDataProvider.DatabaseParamCls("@wIdHD", wIdHD)
            }, CommandType.StoredProcedure);
        }

		/// <summary>
		/// Insert table [HDSINHHOAT] 
		/// </summary>
		public bool Insert(double ChiSoTruoc, double ChiSoSau, double HieuChiSo, int IdHD)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDSINHHOAT_Insert";
            // Takes the update's values without wIdHDSH, so no HDSINHHOAT id is supplied from
            // here. The doubles are sent as they are, with no validation here.
            return sqlProvider.ExecuteNonQuery(storedName, new SqlServerDataProvider.DatabaseParamCls[] {
                new SqlServerDataProvider.DatabaseParamCls("@ChiSoTruoc", ChiSoTruoc),
				new SqlServerDataProvider.DatabaseParamCls("@ChiSoSau", ChiSoSau),
				new SqlServerDataProvider.DatabaseParamCls("@HieuChiSo", HieuChiSo),
				new SqlServerDataProvider.DatabaseParamCls("@IdHD", IdHD)
            }, CommandType.StoredProcedure);
        }

		/// <summary>
		/// Pages all table [HDSINHHOAT]
		/// </summary>
		public DataTable PagesAll(int currentPage, int size)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDSINHHOAT_PagesAll";
            // Paging arguments are forwarded untouched. The page base and the handling of a zero
            // or negative size belong to the procedure.
            return sqlProvider.GetRecordSet(storedName,
                new SqlServerDataProvider.DatabaseParamCls[]{
                    new SqlServerDataProvider.DatabaseParamCls("@currentPage",currentPage),
                    new SqlServerDataProvider.DatabaseParamCls("@size",size)
                    },
                CommandType.StoredProcedure);
        }

		/// <summary>
		/// Pages All Record In Table [HDSINHHOAT] By (@wIdHD)
		/// </summary>
		public DataTable PagesListByIdHD(int wIdHD, int currentPage, int size)
        {
            SqlServerDataProvider sqlProvider = new SqlServerDataProvider();
            string storedName = "Sproc_HDSINHHOAT_PagesListByIdHD";
            // Adds @wIdHD before the same paging pair that PagesAll uses.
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
