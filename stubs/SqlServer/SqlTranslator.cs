// Stand-in for SQL Server: turns the T-SQL that this project sends into SQLite's dialect.
// Only what the project sends: [dbo]. and "dbo ." prefixes, N'..' literals, '+' joining strings,
// 'True'/'False' for bit values, CONVERT and CAST to dates and text, GETDATE(), dates given as
// text where a datetime column is compared or written, IDENTITY, and case-insensitive text columns.
using System.Text;

namespace StudentHostel.SqlServer;

enum TokenKind { Word, String, Number, Param, Symbol, Space }

record Token(TokenKind Kind, string Text)
{
    public bool Is(string text) => (Kind == TokenKind.Word || Kind == TokenKind.Symbol) && string.Equals(Bare, text, StringComparison.OrdinalIgnoreCase);
    public string Bare => Kind == TokenKind.Word && Text.StartsWith('[') ? Text[1..^1] : Text;
}

static class SqlTranslator
{
    public const string Collation = "TSQLCI";
    static readonly string[] TextTypes = { "NVARCHAR", "VARCHAR", "NCHAR", "CHAR", "NTEXT", "TEXT" };
    static readonly string[] Comparisons = { "=", "<>", "!=", "<", ">", "<=", ">=" };

    public static List<Token> Tokenize(string sql)
    {
        var tokens = new List<Token>();
        int i = 0;
        while (i < sql.Length)
        {
            char c = sql[i];
            int start = i;
            if (char.IsWhiteSpace(c))
            {
                while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                tokens.Add(new Token(TokenKind.Space, " "));
            }
            else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
            {
                while (i < sql.Length && sql[i] != '\n') i++;
                tokens.Add(new Token(TokenKind.Space, " "));
            }
            else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
            {
                int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = end < 0 ? sql.Length : end + 2;
                tokens.Add(new Token(TokenKind.Space, " "));
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''))
            {
                i = c == '\'' ? i + 1 : i + 2;
                var text = new StringBuilder();
                while (i < sql.Length)
                {
                    if (sql[i] == '\'' && i + 1 < sql.Length && sql[i + 1] == '\'') { text.Append('\''); i += 2; }
                    else if (sql[i] == '\'') { i++; break; }
                    else text.Append(sql[i++]);
                }
                tokens.Add(new Token(TokenKind.String, text.ToString()));
            }
            else if (c == '[')
            {
                // A bracketed name ends at the first ], so the doubled ]] that SQL Server reads as
                // a literal bracket is not kept inside the name here.
                i = sql.IndexOf(']', i) + 1;
                tokens.Add(new Token(TokenKind.Word, sql[start..i]));
            }
            else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
            {
                i++;
                while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
                tokens.Add(new Token(c == '@' ? TokenKind.Param : TokenKind.Word, sql[start..i]));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < sql.Length && char.IsDigit(sql[i + 1])))
            {
                // As in SQL Server, a number is digits, one decimal point and an exponent; a word
                // written right after it ("= 5AND") starts a token of its own.
                while (i < sql.Length && char.IsDigit(sql[i])) i++;
                if (i < sql.Length && sql[i] == '.') i++;
                while (i < sql.Length && char.IsDigit(sql[i])) i++;
                int exponent = i + 1 < sql.Length && (sql[i] == 'E' || sql[i] == 'e') ? (sql[i + 1] is '+' or '-' ? i + 2 : i + 1) : -1;
                if (exponent > 0 && exponent < sql.Length && char.IsDigit(sql[exponent]))
                {
                    i = exponent;
                    while (i < sql.Length && char.IsDigit(sql[i])) i++;
                }
                tokens.Add(new Token(TokenKind.Number, sql[start..i]));
            }
            else
            {
                string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
                i += two is "<=" or ">=" or "<>" or "!=" ? 2 : 1;
                tokens.Add(new Token(TokenKind.Symbol, sql[start..i]));
            }
        }
        return tokens;
    }

    public static string Render(IEnumerable<Token> tokens)
    {
        var sql = new StringBuilder();
        Token? previous = null;
        foreach (var token in tokens)
        {
            // SQLite does not end a number at a letter, so a word after a number is set apart.
            if (previous?.Kind == TokenKind.Number && token.Kind is TokenKind.Word or TokenKind.Param) sql.Append(' ');
            previous = token;
            sql.Append(token.Kind == TokenKind.String ? "'" + token.Text.Replace("'", "''") + "'" : token.Text);
        }
        return sql.ToString();
    }

    /// <summary>Splits a token list at the semicolons that are not inside parentheses.</summary>
    public static List<List<Token>> SplitStatements(List<Token> tokens)
    {
        var statements = new List<List<Token>> { new() };
        foreach (var token in tokens)
        {
            // Only semicolons end a statement here, so statements that follow each other without
            // one stay in one piece, while SQL Server runs them separately.
            if (token.Is(";")) statements.Add(new());
            else statements[^1].Add(token);
        }
        return statements.Where(s => s.Any(t => t.Kind != TokenKind.Space)).ToList();
    }

    static int NextSignificant(List<Token> tokens, int index, int step = 1)
    {
        for (int i = index + step; i >= 0 && i < tokens.Count; i += step)
        {
            if (tokens[i].Kind != TokenKind.Space) return i;
        }
        return -1;
    }

    static int MatchingParen(List<Token> tokens, int open)
    {
        int depth = 0;
        for (int i = open; i < tokens.Count; i++)
        {
            if (tokens[i].Is("(")) depth++;
            else if (tokens[i].Is(")") && --depth == 0) return i;
        }
        throw new SqlError(102, "Incorrect syntax near '('.");
    }

    /// <summary>Turns one T-SQL statement into SQLite; dateColumns names the datetime columns.</summary>
    public static string Translate(List<Token> statement, ISet<string> dateColumns)
    {
        var tokens = new List<Token>(statement);
        bool createTable = NextSignificant(tokens, -1) is int first && first >= 0 && tokens[first].Is("CREATE")
            && tokens[NextSignificant(tokens, first)].Is("TABLE");
        for (int i = 0; i < tokens.Count; i++)
        {
            var token = tokens[i];
            int next = NextSignificant(tokens, i);
            if (token.Is("dbo") && next >= 0 && tokens[next].Is("."))
            {
                tokens.RemoveRange(i, next - i + 1);
                i--;
            }
            else if (token.Kind == TokenKind.String && (token.Text == "True" || token.Text == "False") && !createTable)
            {
                // 'True' and 'False' become 1 and 0 wherever they stand outside CREATE TABLE, even
                // when compared with a text column, where SQL Server keeps them as text unless
                // they are converted to bit.
                tokens[i] = new Token(TokenKind.Number, token.Text == "True" ? "1" : "0");
            }
            else if (token.Is("+") && (IsString(tokens, next) || IsString(tokens, NextSignificant(tokens, i, -1))))
            {
                // Plus becomes string joining only beside a string literal, so two text columns
                // added together reach SQLite as a numeric sum here, while SQL Server joins them.
                tokens[i] = new Token(TokenKind.Symbol, "||");
            }
            else if (token.Is("getdate") && next >= 0 && tokens[next].Is("("))
            {
                tokens.RemoveRange(i, MatchingParen(tokens, next) - i + 1);
                tokens.Insert(i, new Token(TokenKind.Word, "strftime('%Y-%m-%d %H:%M:%f','now','localtime')"));
            }
            else if (token.Is("convert") && next >= 0 && tokens[next].Is("("))
            {
                // CONVERT(type, value [, style]) becomes tsql_convert('type', value [, style]).
                int type = NextSignificant(tokens, next);
                int comma = tokens.FindIndex(type, t => t.Is(","));
                string typeName = tokens[type].Bare;
                tokens.RemoveRange(i, comma - i);
                tokens.InsertRange(i, new[] { new Token(TokenKind.Word, "tsql_convert"), new Token(TokenKind.Symbol, "("), new Token(TokenKind.String, typeName) });
            }
            else if (token.Is("cast") && next >= 0 && tokens[next].Is("("))
            {
                // CAST(value AS type) becomes tsql_convert('type', value).
                int close = MatchingParen(tokens, next);
                int depth = 0, asIndex = -1;
                for (int j = next; j < close; j++)
                {
                    if (tokens[j].Is("(")) depth++;
                    else if (tokens[j].Is(")")) depth--;
                    else if (depth == 1 && tokens[j].Is("AS")) asIndex = j;
                }
                string typeName = tokens[NextSignificant(tokens, asIndex)].Bare;
                tokens.RemoveRange(asIndex, close - asIndex);
                tokens.InsertRange(next + 1, new[] { new Token(TokenKind.String, typeName), new Token(TokenKind.Symbol, ",") });
                tokens[i] = new Token(TokenKind.Word, "tsql_convert");
            }
            else if (createTable && token.Is("IDENTITY") && next >= 0 && tokens[next].Is("("))
            {
                // "INT IDENTITY(1,1) ... PRIMARY KEY" becomes "INTEGER ... PRIMARY KEY AUTOINCREMENT".
                int type = NextSignificant(tokens, i, -1);
                tokens[type] = new Token(TokenKind.Word, "INTEGER");
                // The seed and increment inside IDENTITY are dropped, so keys start at 1 and step
                // by 1 here, whatever values SQL Server would have used.
                tokens.RemoveRange(i, MatchingParen(tokens, next) - i + 1);
                int key = tokens.FindIndex(i, t => t.Is("KEY"));
                tokens.Insert(key + 1, new Token(TokenKind.Word, " AUTOINCREMENT"));
            }
            else if (createTable && token.Kind == TokenKind.Word && TextTypes.Any(token.Is)
                     && NextSignificant(tokens, i, -1) is int previous && previous >= 0 && tokens[previous].Kind == TokenKind.Word)
            {
                int end = next >= 0 && tokens[next].Is("(") ? MatchingParen(tokens, next) : i;
                tokens.Insert(end + 1, new Token(TokenKind.Word, " COLLATE " + Collation));
            }
            else if (!createTable && token.Kind == TokenKind.Word && dateColumns.Contains(token.Bare) && next >= 0
                     && Comparisons.Any(tokens[next].Is))
            {
                // Only a datetime column on the left of a comparison with a parameter, string or
                // NULL has its operand read as a date; with the literal on the left it is compared
                // as text here, while SQL Server converts either side.
                int operand = NextSignificant(tokens, next);
                if (operand >= 0 && (tokens[operand].Kind is TokenKind.Param or TokenKind.String || tokens[operand].Is("NULL")))
                {
                    WrapAsDate(tokens, operand, operand);
                }
            }
            else if (token.Is("INSERT"))
            {
                WrapInsertedDates(tokens, i, dateColumns);
            }
        }
        return Render(tokens);
    }

    static bool IsString(List<Token> tokens, int index) => index >= 0 && tokens[index].Kind == TokenKind.String;

    static void WrapAsDate(List<Token> tokens, int from, int to)
    {
        tokens.Insert(to + 1, new Token(TokenKind.Symbol, ")"));
        tokens.InsertRange(from, new[] { new Token(TokenKind.Word, "tsql_convert"), new Token(TokenKind.Symbol, "("), new Token(TokenKind.String, "datetime"), new Token(TokenKind.Symbol, ",") });
    }

    /// <summary>INSERT INTO t (columns) VALUES (values), ...: the values of datetime columns are read as dates.</summary>
    static void WrapInsertedDates(List<Token> tokens, int insert, ISet<string> dateColumns)
    {
        int open = tokens.FindIndex(insert, t => t.Is("("));
        int valuesAt = tokens.FindIndex(insert, t => t.Is("VALUES"));
        if (open < 0 || valuesAt < 0 || open > valuesAt) return;
        var columns = TopLevelItems(tokens, open, MatchingParen(tokens, open)).Select(item => tokens[item.from].Bare).ToList();
        for (int row = tokens.FindIndex(valuesAt, t => t.Is("(")); row >= 0; )
        {
            var items = TopLevelItems(tokens, row, MatchingParen(tokens, row));
            for (int c = items.Count - 1; c >= 0; c--)
            {
                if (c < columns.Count && dateColumns.Contains(columns[c])) WrapAsDate(tokens, items[c].from, items[c].to);
            }
            int after = NextSignificant(tokens, MatchingParen(tokens, row));
            row = after >= 0 && tokens[after].Is(",") ? NextSignificant(tokens, after) : -1;
        }
    }

    static List<(int from, int to)> TopLevelItems(List<Token> tokens, int open, int close)
    {
        var items = new List<(int from, int to)>();
        int depth = 0, start = -1, last = -1;
        for (int i = open + 1; i < close; i++)
        {
            var token = tokens[i];
            if (depth == 0 && token.Is(","))
            {
                items.Add((start, last));
                start = -1;
                continue;
            }
            if (token.Is("(")) depth++;
            else if (token.Is(")")) depth--;
            if (token.Kind != TokenKind.Space)
            {
                if (start < 0) start = i;
                last = i;
            }
        }
        if (start >= 0) items.Add((start, last));
        return items;
    }
}

/// <summary>An error that goes back to the client as a SQL Server ERROR token.</summary>
class SqlError(int number, string message) : Exception(message)
{
    public int Number { get; } = number;
}
