/*
 * Runs SQL against the connection string named StudentHostel, opening a new connection for each
 * call. Each Execute method takes either a stored procedure name with SqlParameter values or raw
 * command text. On any exception it logs through CreateLogFiles.ErrorLog and returns a default
 * instead of throwing: a null reader, 0, a null scalar, or the DataSet as it stood. That logging
 * maps a path through HttpContext.Current, so the error paths expect to run inside a web request.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace com.forever.project.studenthostel.commom
{
    #region class sqldatahelper
    public class SqlDataHelper
    {
        /// <summary>
        /// Reads the setting on every call. If the StudentHostel entry is missing, the indexer
        /// gives null and this line throws; the Execute methods catch and log that because they
        /// call this inside their try.
        /// </summary>
        public string GetConnectionString()
        {
            return System.Configuration.ConfigurationManager.ConnectionStrings["StudentHostel"].ConnectionString;
        }
        /// <summary>
        /// On success the caller owns the returned reader and must close it, for example in a using
        /// block; CommandBehavior.CloseConnection then closes the connection too. On failure the
        /// result is null, so check for null first.
        /// </summary>
        public SqlDataReader ExecuteReader(string procName, params SqlParameter[] procParams)
        {
            SqlConnection connection = null;
            SqlCommand command = null;
            SqlDataReader dataReader = null;
            try
            {
                connection = new SqlConnection(this.GetConnectionString());
                
                
                connection.Open();
                command = new SqlCommand();
                command.Connection = connection;
                command.CommandText = procName;
                command.CommandType = CommandType.StoredProcedure;

                // A null array only arises when a caller passes null explicitly; calling with no
                // parameters gives an empty array.
                if (procParams != null)
                {
                    for (int i = 0; i < procParams.Length; i++)
                    {
                        // SqlClient lets a SqlParameter belong to only one command's collection at
                        // a time. Passing the same parameter objects to a second call fails with
                        // an ArgumentException, which is logged and turns into the default result,
                        // so build fresh ones per call.
                        command.Parameters.Add(procParams[i]);
                    }
                }

                dataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                CreateLogFiles log = new CreateLogFiles();
                log.ErrorLog(ex.Message, ex.StackTrace);
            }
            finally
            {
                if(command!=null)command.Dispose();
                // The connection is closed here only when no reader was produced. Once a reader
                // exists, closing is left to it through CloseConnection.
                if (dataReader == null && connection != null && connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            return dataReader;
        }
        /// <summary>
        /// Runs strQuery as plain text, the default CommandType, with no parameters, so any values
        /// in it are part of the SQL string itself. Cleanup and the failure result match the
        /// procedure overload.
        /// </summary>
        public SqlDataReader ExecuteReader(string strQuery)
        {
            SqlConnection connection = null;
            SqlCommand command = null;
            SqlDataReader dataReader = null;
            try
            {
                connection = new SqlConnection(this.GetConnectionString());


                connection.Open();
                command = new SqlCommand();
                command.Connection = connection;
                command.CommandText = strQuery;

                dataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                CreateLogFiles log = new CreateLogFiles();
                log.ErrorLog(ex.Message, ex.StackTrace);
            }
            finally
            {
                if (command != null) command.Dispose();
                if (dataReader == null && connection != null && connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            return dataReader;
        }
        /// <summary>
        /// Returns the count from SqlCommand.ExecuteNonQuery: rows affected for INSERT, UPDATE and
        /// DELETE, and -1 for other statements. On an exception it returns 0, the same as a
        /// statement that touched no rows.
        /// </summary>
        public int ExecuteNonQuery(string procName, params SqlParameter[] procParams)
        {

            SqlCommand cmd = null;
            SqlConnection conn = null;
            int count = 0;
            try
            {
                conn = new SqlConnection(this.GetConnectionString());
                

                conn.Open();
                cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = procName;
                cmd.CommandType = CommandType.StoredProcedure;

                if (procParams != null)
                {
                    for (int i = 0; i < procParams.Length; i++)
                    {
                        cmd.Parameters.Add(procParams[i]);
                    }
                }

                count = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CreateLogFiles log = new CreateLogFiles();
                log.ErrorLog(ex.Message, ex.StackTrace);
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }               
                // The connection is released here whenever it is open, since nothing returned
                // still needs it.
                if (conn!=null && conn.State!=ConnectionState.Closed)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return count;
        }
        /// <summary>
        /// With IsProc false the CommandType stays Text, so procName runs as a SQL statement;
        /// otherwise this matches the overload above.
        /// </summary>
        public int ExecuteNonQuery(string procName,bool IsProc, params SqlParameter[] procParams)
        {

            SqlCommand cmd = null;
            SqlConnection conn = null;
            int count = 0;
            try
            {
                conn = new SqlConnection(this.GetConnectionString());
                
                conn.Open();
                cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = procName;
                if(IsProc) cmd.CommandType = CommandType.StoredProcedure;

                if (procParams != null)
                {
                    for (int i = 0; i < procParams.Length; i++)
                    {
                        cmd.Parameters.Add(procParams[i]);
                    }
                }

                count = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CreateLogFiles log = new CreateLogFiles();
                log.ErrorLog(ex.Message, ex.StackTrace);
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }                
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return count;
        }
        /// <summary>
        /// This is the text-only form with no parameters, and its result follows the same rules,
        /// including 0 on failure.
        /// </summary>
        public int ExecuteNonQuery(string strQuery)
        {
            SqlCommand cmd = null;
            SqlConnection conn = null;
            int count = 0;
            try
            {
                conn = new SqlConnection(this.GetConnectionString());
                
                conn.Open();
                cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = strQuery;

                count = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CreateLogFiles log = new CreateLogFiles();
                log.ErrorLog(ex.Message, ex.StackTrace);
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return count;
        }
        /// <summary>
        /// Returns the first column of the first row. The result is null when there are no rows or
        /// the call failed, and DBNull.Value when that cell is NULL, so callers must test for both
        /// before casting.
        /// </summary>
        public object ExecuteScalar(string procName, params SqlParameter[] procParams)
        {
            SqlConnection conn = null;
            SqlCommand sc = null;
            object value = null;
            try
            {
                conn = new SqlConnection(this.GetConnectionString());
                
                
                conn.Open();
                sc = new SqlCommand();
                sc.Connection = conn;
                sc.CommandText = procName;
                sc.CommandType = CommandType.StoredProcedure;

                if (procParams != null)
                {
                    for (int i = 0; i < procParams.Length; i++)
                    {
                        sc.Parameters.Add(procParams[i]);
                    }
                }
                
                value = sc.ExecuteScalar();
            }
            catch (Exception ex)
            {
                CreateLogFiles log = new CreateLogFiles();
                log.ErrorLog(ex.Message, ex.StackTrace);
            }
            finally
            {
                // Dispose also closes the open connection, so no separate Close is needed.
                if (conn != null)
                {
                    conn.Dispose();
                }
            }
            return value;
        }
        /// <summary>
        /// Works like the overload above but runs strQuery as text without parameters.
        /// </summary>
        public object ExecuteScalar(string strQuery)
        {
            SqlConnection conn = null;
            SqlCommand sc = null;
            object value = null;
            try
            {
                conn = new SqlConnection(this.GetConnectionString());


                conn.Open();
                sc = new SqlCommand();
                sc.Connection = conn;
                sc.CommandText = strQuery;
                value = sc.ExecuteScalar();
            }
            catch (Exception ex)
            {
                CreateLogFiles log = new CreateLogFiles();
                log.ErrorLog(ex.Message, ex.StackTrace);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
            }
            return value;
        }
        /// <summary>
        /// No Open call is needed, because SqlDataAdapter.Fill opens the closed connection itself
        /// and closes it again when done. The DataSet is created before the try, so the result is
        /// never null. After a failure it may hold no tables, so check Tables.Count before reading
        /// Tables[0], which would otherwise throw.
        /// </summary>
        public DataSet ExecuteDataSet(string procName,bool IsProc, params SqlParameter[] procParams)
        {
            
            SqlConnection conn = null;
            SqlDataAdapter sda = null;
            DataSet dataSet = new DataSet();
            SqlCommand commander = null;
            try
            {
                conn = new SqlConnection(this.GetConnectionString());
                
                
                commander = new SqlCommand(procName,conn);
                if (IsProc) commander.CommandType = CommandType.StoredProcedure;

                if (procParams != null)
                {
                    for (int i = 0; i < procParams.Length; i++)
                    {
                        commander.Parameters.Add(procParams[i]);
                    }
                }

                sda = new SqlDataAdapter(commander);

                sda.Fill(dataSet);
            }
            catch (Exception ex)
            {
                CreateLogFiles log = new CreateLogFiles();
                log.ErrorLog(ex.Message, ex.StackTrace);
            }
            finally
            {
                if (sda != null)
                {
                    sda.Dispose();
                }             
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return dataSet;
        }
        /// <summary>
        /// This is the text-only variant, and the same Tables.Count check applies before reading
        /// Tables[0].
        /// </summary>
        public DataSet ExecuteDataSet(string strQuery)
        {
            
            SqlConnection conn = null;
            SqlDataAdapter sda = null;
            DataSet dataSet = new DataSet();
            SqlCommand commander = null;
            try
            {                

                conn = new SqlConnection(GetConnectionString());


                commander = new SqlCommand(strQuery,conn);
               

                sda = new SqlDataAdapter(commander);

                sda.Fill(dataSet);
            }
            catch (Exception ex)
            {
                CreateLogFiles log = new CreateLogFiles();
                log.ErrorLog(ex.Message, ex.StackTrace);
            }
            finally
            {
                if (sda != null)
                {
                    sda.Dispose();
                }
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return dataSet;
        }
        /// <summary>
        /// SqlDbType is inferred from the value's runtime type. To send SQL NULL, pass
        /// DBNull.Value. A C# null leaves the parameter without a value, and SQL Server then
        /// reports a procedure parameter as not supplied unless the procedure gives it a default.
        /// </summary>
        public SqlParameter CreateParameter(string paramName, object value)
        {
            SqlParameter param = new SqlParameter(paramName, value);
            return param;
        }
        
    }
    #endregion
}
