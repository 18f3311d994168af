/*
 * Declares the contract for SQL Server data access: an action log entry per user, commands that
 * return only a success flag, key-based insert, update and delete helpers, and queries whose rows
 * come back as a DataTable or a DataSet. Each overload family adds, in turn, a command type, an
 * array of DatabaseParamCls parameters, or both.
 */
using System.Data;
using System.Data.SqlClient;

using per.forever.project.studenthostel.Commom;

namespace forever.Dorsanor.CshapDataProvider
{
    /// <summary>
    /// Abstract only, with no shared state or code, so each concrete provider supplies every member
    /// below.
    /// </summary>
    public abstract class AbstractSqlServerDataProvider
    {
        public abstract void saveLog(string uid, string action);
        /// <summary>
        /// Reports the outcome as a bool rather than an affected-row count.
        /// </summary>
        public abstract bool ExecuteNonQuery(string commandText);
        public abstract bool ExecuteNonQuery(string commandText, System.Data.CommandType commandType);
        public abstract bool ExecuteNonQuery(string commandText, SqlServerDataProvider.DatabaseParamCls[] commandParameters);
        public abstract bool ExecuteNonQuery(string commandText, SqlServerDataProvider.DatabaseParamCls[] commandParameters, System.Data.CommandType commandType);

        /// <summary>
        /// The key is given as a column name and a string value.
        /// </summary>
        public abstract bool ExecuteDeleteQuery(string tableName, string KeyField, string KeyValue);
        public abstract bool ExecuteInsertQuery(string TableName, SqlServerDataProvider.DatabaseParamCls[] commandParameters);
        public abstract bool ExecuteUpdateQuery(string tableName, string KeyField, string KeyValue, SqlServerDataProvider.DatabaseParamCls[] commandParameters);

        public abstract System.Data.DataTable GetRecordSet(string commandText);
        public abstract System.Data.DataTable GetRecordSet(string commandText, System.Data.CommandType commandType);
        public abstract System.Data.DataTable GetRecordSet(string commandText, SqlServerDataProvider.DatabaseParamCls[] commandParameters);
        public abstract System.Data.DataTable GetRecordSet(string commandText, SqlServerDataProvider.DatabaseParamCls[] commandParameters, System.Data.CommandType commandType);

        /// <summary>
        /// Same overload shapes as GetRecordSet, but the result is a DataSet.
        /// </summary>
        public abstract System.Data.DataSet GetRecordSetByDataSet(string commandText);
        public abstract System.Data.DataSet GetRecordSetByDataSet(string commandText, System.Data.CommandType commandType);
        public abstract System.Data.DataSet GetRecordSetByDataSet(string commandText, SqlServerDataProvider.DatabaseParamCls[] commandParameters);
        public abstract System.Data.DataSet GetRecordSetByDataSet(string commandText, SqlServerDataProvider.DatabaseParamCls[] commandParameters, System.Data.CommandType commandType);
    }
}
