/*
 * Wraps the stored procedures of the KYLUAT table: one reads every row, one reads a row by
 * wIdKyLuat, one returns a page, and the update, delete and insert calls send their values as
 * named parameters. The class keeps no fields. Each method builds its own SqlServerDataProvider,
 * names a procedure and returns the provider's DataTable or bool result unchanged, so the methods
 * can be called in any order.
 */
namespace StudentHostel.DataAccessLayer
{ 
    using System;
    using System.Data;
    using forever.Dorsanor.CshapDataProvider;
    public class KYLUATDAL
    {
        /// <summary>
        /// Empty constructor; with no fields there is nothing to set up before any method is
        /// called.
        /// </summary>
        public KYLUATDAL()
        {
      

        }

        //Fuction SelectAll 
        public DataTable SelectAll()
        {
        // Each call makes its own provider instance, so no provider object is shared between
        // methods or between calls.
        SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KYLUAT_SelectAll";
            return dtprovider.GetRecordSet(sprocName, CommandType.StoredProcedure);
        }

        //Fuction SelectOnlyByIdKyLuat 
        public DataTable SelectOnlyByIdKyLuat(int wIdKyLuat)
        {
         SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KYLUAT_SelectOnlyByIdKyLuat";
            // The parameter name @wIdKyLuat is what the procedure receives, so renaming it on
            // either side breaks the call.
            return dtprovider.GetRecordSet(sprocName, new SqlServerDataProvider.DatabaseParamCls("@wIdKyLuat", wIdKyLuat), CommandType.StoredProcedure);
        }

        // Function UpdateOnlyByIdKyLuat
            public bool UpdateOnlyByIdKyLuat(int IdKyLuat,int SoDiem,String NoiDung,int LoaiKyLuat,int IdPhanQuyen,Boolean IsDelete,String TenKyLuat,int wIdKyLuat)
        {
         SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KYLUAT_UpdateOnlyByIdKyLuat";
            // The new IdKyLuat and wIdKyLuat go to the procedure as separate parameters, so a
            // caller must supply both; the bool returned is whatever the provider's
            // ExecuteNonQuery reports.
            return dtprovider.ExecuteNonQuery (sprocName, new SqlServerDataProvider.DatabaseParamCls[]{ new SqlServerDataProvider.DatabaseParamCls("@IdKyLuat", IdKyLuat), 
            new SqlServerDataProvider.DatabaseParamCls("@SoDiem", SoDiem), new SqlServerDataProvider.DatabaseParamCls("@NoiDung", NoiDung), 
            new SqlServerDataProvider.DatabaseParamCls("@LoaiKyLuat", LoaiKyLuat), new SqlServerDataProvider.DatabaseParamCls("@IdPhanQuyen", IdPhanQuyen), 
            new SqlServerDataProvider.DatabaseParamCls("@IsDelete", IsDelete), new SqlServerDataProvider.DatabaseParamCls("@TenKyLuat", TenKyLuat), 
            new SqlServerDataProvider.DatabaseParamCls("@wIdKyLuat", wIdKyLuat)}, CommandType.StoredProcedure);
        }

        // Function DeleteOnlyByIdKyLuat
            public bool DeleteOnlyByIdKyLuat(int wIdKyLuat)
        {
      SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KYLUAT_DeleteOnlyByIdKyLuat";
            return dtprovider.ExecuteNonQuery (sprocName, new SqlServerDataProvider.DatabaseParamCls("@wIdKyLuat", wIdKyLuat), CommandType.StoredProcedure);
        }

        // Function Insert
            public bool Insert(int IdKyLuat, int SoDiem,String NoiDung,int LoaiKyLuat,int IdPhanQuyen,Boolean IsDelete,String TenKyLuat)
        {
         SqlServerDataProvider dtprovider = new SqlServerDataProvider();
            String sprocName = "Sproc_KYLUAT_Insert";
            // Unlike the update, the insert sends no w-prefixed parameter, and IdKyLuat is
            // supplied by the caller rather than left out.
            return dtprovider.ExecuteNonQuery(sprocName, new SqlServerDataProvider.DatabaseParamCls[]{ new SqlServerDataProvider.DatabaseParamCls("@IdKyLuat", IdKyLuat), 
            new SqlServerDataProvider.DatabaseParamCls("@SoDiem", SoDiem), new SqlServerDataProvider.DatabaseParamCls("@NoiDung", NoiDung), 
            new SqlServerDataProvider.DatabaseParamCls("@LoaiKyLuat",LoaiKyLuat), new SqlServerDataProvider.DatabaseParamCls("@IdPhanQuyen", IdPhanQuyen), 
            new SqlServerDataProvider.DatabaseParamCls("@IsDelete", IsDelete), new SqlServerDataProvider.DatabaseParamCls("@TenKyLuat", TenKyLuat)}, CommandType.StoredProcedure);
        }
        // method PagesAll
        public DataTable PagesAll(int currentPage, int size)
        {
             SqlServerDataProvider data = new SqlServerDataProvider();
            string sprocName= "Sproc_KYLUAT_PagesAll";
            // A fixed two-slot array; @currentPage and @size are the only inputs, and the page
            // arithmetic is left to the stored procedure.
            SqlServerDataProvider.DatabaseParamCls[] paras= new SqlServerDataProvider.DatabaseParamCls[2];
               paras[0]= new SqlServerDataProvider.DatabaseParamCls("@currentPage", currentPage);
               paras[1]= new SqlServerDataProvider.DatabaseParamCls("@size", size);
            return data.GetRecordSet(sprocName, paras, CommandType.StoredProcedure);
        }
    }
}
