/*
 * Runs SQL text or stored procedures against SQL Server, using the connection string registered
 * under the name StudentHostel. Each public call builds its own SqlConnection and SqlCommand
 * inside using blocks, so no connection is shared between calls and each one is closed when the
 * call ends. CreateCommand binds the DatabaseParamCls values by name. The table helpers build
 * INSERT, UPDATE and DELETE text from a table name and those parameter names, then hand it to the
 * fullest ExecuteNonQuery. Reads go through GetRecordSetByDataSet, which fills a DataSet;
 * GetRecordSet keeps only its first table.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace forever.Dorsanor.CshapDataProvider
{
    /// <summary>
    /// ADO.NET access to SQL Server through System.Data.SqlClient. Every shorter overload is routed
    /// to the fullest one of its family; a failure is written to SqlServerLHLog and comes back as a
    /// null table or set, or as false.
    /// </summary>
    public class SqlServerDataProvider : AbstractSqlServerDataProvider
    {
        /// <summary>
        /// Tên chuỗi kết nối trong mục connectionStrings của web.config.
        /// </summary>
        public const string ConnectionStringName = "StudentHostel";

        #region DatabaseParamCls
        /// <summary>
        /// One named parameter of a command; a null value is sent as DBNull.
        /// </summary>
        public class DatabaseParamCls
        {
            public string ParamName { get; set; }
            public object ParamValue { get; set; }

            public DatabaseParamCls(string paramName, object paramValue)
            {
                ParamName = paramName;
                ParamValue = paramValue;
            }
        }
        #endregion

        #region Connection
        /// <summary>
        /// Looked up again on every call. If the name is missing from the configuration, the
        /// indexer gives null and reading ConnectionString throws; both callers make this call
        /// inside their try, so the error is logged and the caller gets false or null.
        /// </summary>
        private static string GetConnectionString()
        {
            return ConfigurationManager.ConnectionStrings[ConnectionStringName].ConnectionString;
        }

        /// <summary>
        /// The command is returned unopened; the caller opens the connection, or the data adapter
        /// opens it. AddWithValue infers the SQL type from the value's .NET type. A null value
        /// would count as a parameter that was never supplied, so it is replaced by DBNull.Value to
        /// send SQL NULL.
        /// </summary>
        private static SqlCommand CreateCommand(SqlConnection connection, string commandText, DatabaseParamCls[] commandParameters, CommandType commandType)
        {
            SqlCommand command = new SqlCommand(commandText, connection);
            command.CommandType = commandType;
            if (commandParameters != null)
            {
                foreach (DatabaseParamCls parameter in commandParameters)
                {
                    command.Parameters.AddWithValue(parameter.ParamName, parameter.ParamValue ?? DBNull.Value);
                }
            }
            return command;
        }
        #endregion

        #region saveLog
        /// <summary>
        /// Goes to the same error log as failures, with the uid in brackets first; uid "u1" and
        /// action "login" give "[u1] login".
        /// </summary>
        public override void saveLog(string uid, string action)
        {
            new SqlServerLHLog().Error("[" + uid + "] " + action);
        }
        #endregion

        #region ExecuteNonQuery
        public override bool ExecuteNonQuery(string commandText)
        {
            return ExecuteNonQuery(commandText, (DatabaseParamCls[])null, CommandType.Text);
        }

        public override bool ExecuteNonQuery(string commandText, CommandType commandType)
        {
            return ExecuteNonQuery(commandText, (DatabaseParamCls[])null, commandType);
        }

        public override bool ExecuteNonQuery(string commandText, DatabaseParamCls[] commandParameters)
        {
            return ExecuteNonQuery(commandText, commandParameters, CommandType.Text);
        }

        public bool ExecuteNonQuery(string commandText, DatabaseParamCls commandParameter, CommandType commandType)
        {
            return ExecuteNonQuery(commandText, new DatabaseParamCls[] { commandParameter }, commandType);
        }

        /// <summary>
        /// Called with no parameters after the command type, this overload receives an empty array,
        /// which binds nothing, the same as null.
        /// </summary>
        public bool ExecuteNonQuery(string commandText, CommandType commandType, params DatabaseParamCls[] commandParameters)
        {
            return ExecuteNonQuery(commandText, commandParameters, commandType);
        }

        /// <summary>
        /// True means only that no exception was raised. An UPDATE or DELETE that matched zero rows
        /// still returns true, because the row count from command.ExecuteNonQuery is discarded.
        /// </summary>
        public override bool ExecuteNonQuery(string commandText, DatabaseParamCls[] commandParameters, CommandType commandType)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(GetConnectionString()))
                using (SqlCommand command = CreateCommand(connection, commandText, commandParameters, commandType))
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                new SqlServerLHLog().Error(ex);
                return false;
            }
        }
        #endregion

        #region Delete, Insert, Update by table
        public override bool ExecuteDeleteQuery(string tableName, string KeyField, string KeyValue)
        {
            return ExecuteNonQuery("DELETE FROM [" + tableName + "] WHERE [" + KeyField + "] = @KeyValue",
                new DatabaseParamCls[] { new DatabaseParamCls("@KeyValue", KeyValue) }, CommandType.Text);
        }

        public override bool ExecuteInsertQuery(string TableName, DatabaseParamCls[] commandParameters)
        {
            string columns = "";
            string values = "";
            foreach (DatabaseParamCls parameter in commandParameters)
            {
                columns += (columns.Length > 0 ? ", " : "") + "[" + parameter.ParamName.TrimStart('@') + "]";
                values += (values.Length > 0 ? ", " : "") + parameter.ParamName;
            }
            return ExecuteNonQuery("INSERT INTO [" + TableName + "] (" + columns + ") VALUES (" + values + ")", commandParameters, CommandType.Text);
        }

        public override bool ExecuteUpdateQuery(string tableName, string KeyField, string KeyValue, DatabaseParamCls[] commandParameters)
        {
            string assignments = "";
            foreach (DatabaseParamCls parameter in commandParameters)
            {
                assignments += (assignments.Length > 0 ? ", " : "") + "[" + parameter.ParamName.TrimStart('@') + "] = " + parameter.ParamName;
            }
            // The parameters are copied into a new array one slot longer, so @KeyValue is added
            // last and the caller's array is left unchanged.
            DatabaseParamCls[] allParameters = new DatabaseParamCls[commandParameters.Length + 1];
            commandParameters.CopyTo(allParameters, 0);
            allParameters[commandParameters.Length] = new DatabaseParamCls("@KeyValue", KeyValue);
            return ExecuteNonQuery("UPDATE [" + tableName + "] SET " + assignments + " WHERE [" + KeyField + "] = @KeyValue", allParameters, CommandType.Text);
        }
        #endregion

        #region GetRecordSet
        public override DataTable GetRecordSet(string commandText)
        {
            return GetRecordSet(commandText, (DatabaseParamCls[])null, CommandType.Text);
        }

        public override DataTable GetRecordSet(string commandText, CommandType commandType)
        {
            return GetRecordSet(commandText, (DatabaseParamCls[])null, commandType);
        }

        public override DataTable GetRecordSet(string commandText, DatabaseParamCls[] commandParameters)
        {
            return GetRecordSet(commandText, commandParameters, CommandType.Text);
        }

        public DataTable GetRecordSet(string commandText, DatabaseParamCls commandParameter, CommandType commandType)
        {
            return GetRecordSet(commandText, new DatabaseParamCls[] { commandParameter }, commandType);
        }

        public DataTable GetRecordSet(string commandText, CommandType commandType, params DatabaseParamCls[] commandParameters)
        {
            return GetRecordSet(commandText, commandParameters, commandType);
        }

        /// <summary>
        /// Returns null both when the query failed and when it produced no result set, for example
        /// text that only updates, since the filled DataSet then holds no tables.
        /// </summary>
        public override DataTable GetRecordSet(string commandText, DatabaseParamCls[] commandParameters, CommandType commandType)
        {
            DataSet dataSet = GetRecordSetByDataSet(commandText, commandParameters, commandType);
            return dataSet != null && dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
        }
        #endregion

        #region GetRecordSetByDataSet
        public override DataSet GetRecordSetByDataSet(string commandText)
        {
            return GetRecordSetByDataSet(commandText, (DatabaseParamCls[])null, CommandType.Text);
        }

        public override DataSet GetRecordSetByDataSet(string commandText, CommandType commandType)
        {
            return GetRecordSetByDataSet(commandText, (DatabaseParamCls[])null, commandType);
        }

        public override DataSet GetRecordSetByDataSet(string commandText, DatabaseParamCls[] commandParameters)
        {
            return GetRecordSetByDataSet(commandText, commandParameters, CommandType.Text);
        }

        public override DataSet GetRecordSetByDataSet(string commandText, DatabaseParamCls[] commandParameters, CommandType commandType)
        {
            try
            {
                // There is no Open call on this path: SqlDataAdapter.Fill opens a closed
                // connection itself and closes it again afterwards.
                using (SqlConnection connection = new SqlConnection(GetConnectionString()))
                using (SqlCommand command = CreateCommand(connection, commandText, commandParameters, commandType))
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    DataSet dataSet = new DataSet();
                    // Each result set the command returns becomes its own table, named Table,
                    // Table1 and so on, in the order the results arrive.
                    adapter.Fill(dataSet);
                    return dataSet;
                }
            }
            catch (Exception ex)
            {
                new SqlServerLHLog().Error(ex);
                return null;
            }
        }
        #endregion
    }
}
