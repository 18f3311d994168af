// Stand-in for SQL Server: runs batches and stored procedures on one SQLite database, one request
// at a time. Procedures are kept as T-SQL in the table __procedures and translated when they run.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace StudentHostel.SqlServer;

enum ColumnType { Int, BigInt, Bit, Float, DateTime, NVarChar }

record Column(string Name, ColumnType Type);

/// <summary>The outcome of one statement: its rows when it returned any, and its row count.</summary>
record StatementResult(List<Column> Columns, List<object[]> Rows, int RowCount, string Verb);

record ProcedureParameter(string Name, string Type, string Default);

class Engine
{
    const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly Regex Canonical = new(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$");
    readonly SqliteConnection connection;
    readonly object gate = new();
    HashSet<string> dateColumns = new(StringComparer.OrdinalIgnoreCase);

    public Engine(string databasePath, string scriptPath, bool keep)
    {
        bool load = !keep || !File.Exists(databasePath);
        if (load && File.Exists(databasePath)) File.Delete(databasePath);
        connection = new SqliteConnection("Data Source=" + databasePath);
        connection.Open();
        connection.CreateCollation(SqlTranslator.Collation, (a, b) => string.Compare(a, b, CultureInfo.InvariantCulture, CompareOptions.IgnoreCase));
        connection.CreateFunction("upper", (string s) => s?.ToUpperInvariant(), true);
        connection.CreateFunction("lower", (string s) => s?.ToLowerInvariant(), true);
        connection.CreateFunction("like", (string pattern, string value) => Like(pattern, value), true);
        connection.CreateFunction("tsql_convert", (string type, object value) => Convert(type, value, 0), true);
        connection.CreateFunction("tsql_convert", (string type, object value, long style) => Convert(type, value, (int)style), true);
        Run("PRAGMA foreign_keys = ON; CREATE TABLE IF NOT EXISTS __procedures (Name TEXT PRIMARY KEY COLLATE NOCASE, Parameters TEXT, Body TEXT)");
        if (load)
        {
            string script = File.ReadAllText(scriptPath);
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                ExecuteBatch(batch);
            }
        }
        RefreshDateColumns();
    }

    void Run(string sql)
    {
        using var command = new SqliteCommand(sql, connection);
        command.ExecuteNonQuery();
    }

    void RefreshDateColumns()
    {
        var columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        using var command = new SqliteCommand("SELECT p.name, p.type FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table'", connection);
        using var reader = command.ExecuteReader();
        while (reader.Read())
        {
            if (reader.GetString(1).ToUpperInvariant().Contains("DATE")) columns.Add(reader.GetString(0));
        }
        dateColumns = columns;
    }

    /// <summary>A batch of T-SQL: CREATE PROCEDURE is stored, anything else runs statement by statement.</summary>
    public List<StatementResult> ExecuteBatch(string batch, Dictionary<string, object> parameters = null)
    {
        lock (gate)
        {
            var tokens = SqlTranslator.Tokenize(batch);
            int first = tokens.FindIndex(t => t.Kind != TokenKind.Space);
            if (first >= 0 && tokens[first].Is("CREATE") && tokens.Skip(first + 1).First(t => t.Kind != TokenKind.Space) is var kind
                && (kind.Is("PROCEDURE") || kind.Is("PROC")))
            {
                CreateProcedure(tokens, first);
                return new List<StatementResult>();
            }
            var results = RunStatements(tokens, parameters ?? new Dictionary<string, object>());
            if (tokens.Any(t => t.Is("TABLE"))) RefreshDateColumns();
            return results;
        }
    }

    List<StatementResult> RunStatements(List<Token> tokens, Dictionary<string, object> parameters)
    {
        var results = new List<StatementResult>();
        foreach (var statement in SqlTranslator.SplitStatements(tokens))
        {
            // Every statement that begins with SET is skipped, so SET NOCOUNT ON and SET @variable
            // = ... do nothing here, whereas SQL Server runs them.
            if (statement.First(t => t.Kind != TokenKind.Space).Is("SET")) continue;
            var result = RunStatement(SqlTranslator.Translate(statement, dateColumns), parameters);
            results.Add(result with { Verb = statement.First(t => t.Kind != TokenKind.Space).Text.ToUpperInvariant() });
        }
        return results;
    }

    StatementResult RunStatement(string sql, Dictionary<string, object> parameters)
    {
        using var command = new SqliteCommand(sql, connection);
        foreach (var parameter in parameters)
        {
            if (sql.Contains(parameter.Key, StringComparison.OrdinalIgnoreCase))
            {
                command.Parameters.AddWithValue(parameter.Key, ToSqlite(parameter.Value));
            }
        }
        try
        {
            using var reader = command.ExecuteReader();
            if (reader.FieldCount == 0)
            {
                while (reader.NextResult()) { }
                return new StatementResult(null, null, Math.Max(reader.RecordsAffected, 0), null);
            }
            var declared = new string[reader.FieldCount];
            for (int c = 0; c < reader.FieldCount; c++) declared[c] = DeclaredType(reader, c);
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            var columns = new List<Column>();
            for (int c = 0; c < reader.FieldCount; c++)
            {
                columns.Add(new Column(reader.GetName(c), ColumnTypeOf(declared[c], rows.Select(r => r[c]))));
            }
            foreach (var row in rows)
            {
                for (int c = 0; c < row.Length; c++) row[c] = ToClient(row[c], columns[c].Type);
            }
            return new StatementResult(columns, rows, rows.Count, null);
        }
        catch (SqliteException e)
        {
            // Foreign-key failures map to 547 and unique or primary-key failures to 2627; every
            // other SQLite error becomes 50000 here, while SQL Server reports its own number for
            // each kind of error.
            int number = e.SqliteExtendedErrorCode == 787 ? 547 : e.SqliteExtendedErrorCode is 1555 or 2067 ? 2627 : 50000;
            throw new SqlError(number, e.Message);
        }
    }

    static string DeclaredType(SqliteDataReader reader, int ordinal)
    {
        // SQLite names the declared type of a plain column; for an expression it names the storage
        // class of the first value instead, which the values decide again below.
        try
        {
            string type = reader.GetDataTypeName(ordinal);
            return type is "TEXT" or "BLOB" ? "" : type;
        }
        catch (InvalidOperationException)
        {
            return "";
        }
    }

    static ColumnType ColumnTypeOf(string declared, IEnumerable<object> values)
    {
        string type = declared.ToUpperInvariant();
        var present = values.Where(v => v is not DBNull).ToList();
        if (type.Contains("BIT")) return ColumnType.Bit;
        if (type.Contains("INT")) return present.All(v => v is not long l || (l >= int.MinValue && l <= int.MaxValue)) ? ColumnType.Int : ColumnType.BigInt;
        // DECIMAL, NUMERIC and MONEY columns reach the client as float here, where SQL Server
        // sends decimal or money values.
        if (type.Contains("FLOA") || type.Contains("REAL") || type.Contains("DOUB") || type.Contains("MONEY") || type.Contains("DEC") || type.Contains("NUM")) return ColumnType.Float;
        if (type.Contains("DATE")) return ColumnType.DateTime;
        if (type.Contains("CHAR") || type.Contains("TEXT")) return ColumnType.NVarChar;
        if (present.Count > 0 && present.All(v => v is long)) return present.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? ColumnType.Int : ColumnType.BigInt;
        if (present.Count > 0 && present.All(v => v is long or double)) return ColumnType.Float;
        if (present.Count > 0 && present.All(v => v is string s && Canonical.IsMatch(s))) return ColumnType.DateTime;
        return ColumnType.NVarChar;
    }

    static object ToClient(object value, ColumnType type)
    {
        if (value is DBNull) return value;
        return type switch
        {
            ColumnType.Int => System.Convert.ToInt32(value, CultureInfo.InvariantCulture),
            ColumnType.BigInt => System.Convert.ToInt64(value, CultureInfo.InvariantCulture),
            ColumnType.Bit => System.Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0,
            ColumnType.Float => System.Convert.ToDouble(value, CultureInfo.InvariantCulture),
            ColumnType.DateTime => ParseDate(System.Convert.ToString(value, CultureInfo.InvariantCulture), 0),
            _ => System.Convert.ToString(value, CultureInfo.InvariantCulture),
        };
    }

    static object ToSqlite(object value) => value switch
    {
        null => DBNull.Value,
        DateTime date => date.ToString(DateFormat, CultureInfo.InvariantCulture),
        bool b => b ? 1L : 0L,
        decimal d => (double)d,
        _ => value,
    };

    #region Procedures
    void CreateProcedure(List<Token> tokens, int first)
    {
        // CREATE PROCEDURE name @p type [= default], ... AS [BEGIN] body [END]
        int nameAt = tokens.FindIndex(first + 1, t => t.Kind == TokenKind.Word && !t.Is("PROCEDURE") && !t.Is("PROC") && !t.Is("dbo"));
        int asAt = tokens.FindIndex(nameAt, t => t.Is("AS"));
        var parameters = new List<string>();
        var current = new List<Token>();
        foreach (var token in tokens.Skip(nameAt + 1).Take(asAt - nameAt - 1).Append(new Token(TokenKind.Symbol, ",")))
        {
            if (token.Is(",") && current.Count(t => t.Is("(")) == current.Count(t => t.Is(")")))
            {
                if (current.Any(t => t.Kind != TokenKind.Space)) parameters.Add(SqlTranslator.Render(current).Trim());
                current.Clear();
            }
            else current.Add(token);
        }
        var body = tokens.Skip(asAt + 1).ToList();
        int begin = body.FindIndex(t => t.Kind != TokenKind.Space);
        int end = body.FindLastIndex(t => t.Kind != TokenKind.Space);
        if (begin >= 0 && body[begin].Is("BEGIN") && body[end].Is("END")) body = body.Skip(begin + 1).Take(end - begin - 1).ToList();
        using var command = new SqliteCommand("INSERT OR REPLACE INTO __procedures VALUES (@name, @parameters, @body)", connection);
        command.Parameters.AddWithValue("@name", tokens[nameAt].Bare);
        command.Parameters.AddWithValue("@parameters", string.Join("\n", parameters));
        command.Parameters.AddWithValue("@body", SqlTranslator.Render(body));
        command.ExecuteNonQuery();
    }

    /// <summary>Runs a stored procedure with its parameters bound by name, as SQL Server checks them.</summary>
    public List<StatementResult> ExecuteProcedure(string name, Dictionary<string, object> arguments)
    {
        lock (gate)
        {
            string declared, body;
            using (var command = new SqliteCommand("SELECT Parameters, Body FROM __procedures WHERE Name = @name", connection))
            {
                command.Parameters.AddWithValue("@name", name.Replace("[", "").Replace("]", "").Replace("dbo.", ""));
                using var reader = command.ExecuteReader();
                if (!reader.Read()) throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
                declared = reader.GetString(0);
                body = reader.GetString(1);
            }
            var parameters = declared.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(ParseParameter).ToList();
            foreach (string argument in arguments.Keys)
            {
                if (!parameters.Any(p => string.Equals(p.Name, argument, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(8145, $"{argument} is not a parameter for procedure {name}.");
            }
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var parameter in parameters)
            {
                var supplied = arguments.FirstOrDefault(a => string.Equals(a.Key, parameter.Name, StringComparison.OrdinalIgnoreCase));
                if (supplied.Key != null) values[parameter.Name] = Coerce(supplied.Value, parameter.Type);
                else if (parameter.Default != null) values[parameter.Name] = parameter.Default.Equals("NULL", StringComparison.OrdinalIgnoreCase) ? null : parameter.Default.Trim('\'');
                else throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{parameter.Name}', which was not supplied.");
            }
            return RunStatements(SqlTranslator.Tokenize(body), values);
        }
    }

    static ProcedureParameter ParseParameter(string declaration)
    {
        var match = Regex.Match(declaration, @"^(@\w+)\s+(\w+(?:\s*\([^)]*\))?)(?:\s*=\s*(.+))?$", RegexOptions.Singleline);
        return new ProcedureParameter(match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Success ? match.Groups[3].Value.Trim() : null);
    }

    /// <summary>A value as the declared parameter type holds it.</summary>
    static object Coerce(object value, string type)
    {
        if (value == null) return null;
        string t = type.ToUpperInvariant();
        if (t.Contains("DATE")) return value is DateTime ? value : ParseDate(System.Convert.ToString(value, CultureInfo.InvariantCulture), 0);
        // Any string other than "True" or "1", such as 'abc', becomes false here, while SQL Server
        // rejects such text with a conversion error.
        if (t.Contains("BIT")) return value is string s ? (s == "True" || s == "1") : System.Convert.ToBoolean(value);
        if (t.Contains("INT")) return System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
        if (t.Contains("FLOAT") || t.Contains("REAL")) return System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
        // The declared length is ignored, so a longer value passes whole, where SQL Server cuts a
        // parameter value to the length its char or varchar type declares.
        if (t.Contains("CHAR")) return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        return value;
    }
    #endregion

    #region Functions
    static readonly string[] DateForms =
    {
        "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-M-d", "yyyy-MM-dd",
        "M/d/yyyy h:mm:ss tt", "M/d/yyyy", "M/d/yyyy H:mm", "M/d/yyyy H:mm:ss",
    };

    /// <summary>Text as SQL Server reads a date under us_english; style 103 reads day/month/year.</summary>
    static DateTime ParseDate(string text, int style)
    {
        text = text.Trim();
        if (style == 103 && DateTime.TryParseExact(text, new[] { "d/M/yyyy", "d/M/yyyy H:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dayFirst))
            return dayFirst;
        // Only these forms are read, so text that SQL Server accepts, such as the unseparated
        // yyyyMMdd form, fails here with error 241.
        if (DateTime.TryParseExact(text, DateForms, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.None, out var date))
            return date.Year >= 1753 ? date : throw new SqlError(242, "The conversion of a varchar data type to a datetime data type resulted in an out-of-range value.");
        throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
    }

    static object Convert(string type, object value, int style)
    {
        if (value is null or DBNull) return null;
        string t = type.ToUpperInvariant();
        if (t == "DATETIME" || t == "DATE")
        {
            // Only text converts to a date here; a number gives error 529, where SQL Server turns
            // an integer into a datetime counted in days.
            var date = value is string s ? ParseDate(s, style) : throw new SqlError(529, $"Explicit conversion to {type} is not allowed.");
            return t == "DATE" ? date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : date.ToString(DateFormat, CultureInfo.InvariantCulture);
        }
        if (t.Contains("CHAR"))
        {
            // Only style 103 on canonical date text changes the output; other styles are ignored
            // here, while SQL Server formats by each style it defines.
            if (value is string text && Canonical.IsMatch(text) && style == 103) return ParseDate(text, 0).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        if (t.Contains("INT")) return System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
        if (t == "FLOAT" || t == "REAL") return System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
        throw new SqlError(243, $"Type {type} is not a defined system type.");
    }

    /// <summary>LIKE with % and _, ignoring case as SQL Server's default collation does.</summary>
    static bool Like(string pattern, string value)
    {
        // A null gives false rather than unknown, so NOT LIKE over a null is true here, while SQL
        // Server leaves such a row out.
        if (pattern == null || value == null) return false;
        // Regex.Escape also escapes [, so [a-c] matches those characters literally here, while SQL
        // Server reads it as a character range.
        string regex = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
        return Regex.IsMatch(value, regex, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
    }
    #endregion
}
