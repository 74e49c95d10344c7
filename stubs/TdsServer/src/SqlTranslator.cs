// Stand-in for SQL Server (stubs/TdsServer): turns the T-SQL that the program sends into what
// MariaDB takes under sql_mode=MSSQL. Only what MariaDB doesn't take itself is translated: the
// column types uniqueidentifier, nvarchar(max), varbinary(max), bit and float; declare, SET ROWCOUNT and
// SELECT @v = ... of the paging batch; exec (the procedure name quoted); the sysobjects, sysforeignkeys, syscolumns and
// sysindexes look-ups; dbo. prefixes, object_name(), GETDATE(), ISNULL(a,b), LEN() and TOP n; a create procedure with a begin ... end body is one statement.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace TdsServer
{
	public sealed class TranslatedStatement
	{
		/// <summary>The MariaDB statement, or null when nothing is to be run.</summary>
		public string Sql;
		/// <summary>SELECT @v = ...: assigns variables and returns no result set.</summary>
		public bool Assigns;
	}

	public static class SqlTranslator
	{
		private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

		private static readonly Dictionary<string, string> SystemTables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "sysobjects", "select table_name as name, 'U' as xtype from information_schema.tables where table_schema = database() and table_type = 'BASE TABLE'" },
			{ "syscolumns", "select table_name as id, column_name as colid, column_name as name from information_schema.columns where table_schema = database()" },
			{ "sysforeignkeys", "select table_name as fkeyid, column_name as fkey, referenced_table_name as rkeyid, referenced_column_name as rkey from information_schema.key_column_usage where table_schema = database() and referenced_table_name is not null" },
			{ "sysindexes", "select distinct table_name as id, index_name as name from information_schema.statistics where table_schema = database()" },
		};

		/// <summary>
		/// Splits a batch into its statements at semicolons outside literals, names and comments. A create
		/// procedure, function or trigger whose body is a begin ... end block runs to the semicolon after its end.
		/// </summary>
		public static List<string> Split(string batch)
		{
			List<string> statements = new List<string>();
			StringBuilder current = new StringBuilder();
			int i = 0;
			while (i < batch.Length)
			{
				int end = SkipProtected(batch, i);
				if (end > i)
				{
					// Comments are dropped.
					bool comment = batch[i] == '-' || batch[i] == '/';
					current.Append(comment ? " " : batch.Substring(i, end - i));
					i = end;
				}
				else if (batch[i] == ';' && !InCompoundBody(current.ToString()))
				{
					Add(statements, current);
					i++;
				}
				else
				{
					current.Append(batch[i++]);
				}
			}
			Add(statements, current);
			return statements;
		}

		private static bool InCompoundBody(string statement)
		{
			return Regex.IsMatch(statement, @"^\s*create\s+(procedure|function|trigger)\b[\s\S]*\bbegin\b", Options)
				&& !Regex.IsMatch(statement, @"\bend\s*$", Options);
		}

		private static void Add(List<string> statements, StringBuilder current)
		{
			string statement = current.ToString().Trim();
			if (statement.Length > 0) statements.Add(statement);
			current.Clear();
		}

		/// <summary>End of the string literal, bracketed or quoted name or comment at start; start if none.</summary>
		private static int SkipProtected(string text, int start)
		{
			char c = text[start];
			char next = start + 1 < text.Length ? text[start + 1] : '\0';
			if (c == '-' && next == '-')
			{
				int end = text.IndexOf('\n', start);
				return end < 0 ? text.Length : end;
			}
			if (c == '/' && next == '*')
			{
				int end = text.IndexOf("*/", start + 2, StringComparison.Ordinal);
				return end < 0 ? text.Length : end + 2;
			}
			char close = c == '\'' ? '\'' : c == '[' ? ']' : c == '"' ? '"' : '\0';
			if (close == '\0') return start;
			int i = start + 1;
			while (i < text.Length)
			{
				if (text[i] == close)
				{
					if (i + 1 < text.Length && text[i + 1] == close) { i += 2; continue; }
					return i + 1;
				}
				i++;
			}
			return text.Length;
		}

		/// <summary>
		/// Translates one statement. rowCount holds the session's SET ROWCOUNT; constraintType gives
		/// the kind of a named constraint of a table (FOREIGN KEY, UNIQUE, PRIMARY KEY, CHECK).
		/// </summary>
		public static TranslatedStatement Translate(string statement, ref int rowCount, Func<string, string, string> constraintType)
		{
			TranslatedStatement result = new TranslatedStatement();

			// String literals and comments are kept out of the rewriting.
			List<string> literals = new List<string>();
			StringBuilder code = new StringBuilder();
			for (int i = 0; i < statement.Length;)
			{
				int end = SkipProtected(statement, i);
				if (end > i && statement[i] != '[' && statement[i] != '"')
				{
					code.Append('\u0001').Append(literals.Count).Append('\u0002');
					literals.Add(statement.Substring(i, end - i));
					i = end;
				}
				else if (end > i)
				{
					code.Append(statement, i, end - i);
					i = end;
				}
				else
				{
					code.Append(statement[i++]);
				}
			}
			string sql = code.ToString().Trim();
			Match match;

			match = Regex.Match(sql, @"^set\s+rowcount\s+(\d+)$", Options);
			if (match.Success)
			{
				rowCount = int.Parse(match.Groups[1].Value);
				return result;
			}

			match = Regex.Match(sql, @"^declare\s+(@\w+)\s+[^=]+?(?:=\s*(.+))?$", Options);
			if (match.Success)
			{
				sql = "set " + match.Groups[1].Value + " = " + (match.Groups[2].Success ? match.Groups[2].Value : "null");
			}

			match = Regex.Match(sql, @"^exec(?:ute)?\s+([^\s(]+)\s*(.*)$", Options);
			if (match.Success)
			{
				// The name is quoted: SQL Server takes names such as spOpportunitySearch?, where
				// MariaDB's client reads the ? as a parameter marker.
				string name = Regex.Replace(match.Groups[1].Value, @"^(?:\[dbo\]|dbo)\s*\.\s*", string.Empty, Options);
				sql = "call `" + name.Trim('[', ']').Replace("`", "``") + "`(" + match.Groups[2].Value + ")";
			}

			// [dbo].[sysobjects] and the like become derived tables over information_schema, named by
			// their alias or, without one, by their own name.
			sql = Regex.Replace(sql, @"(?:\[dbo\]|\bdbo)\s*\.\s*\[?(sysobjects|syscolumns|sysforeignkeys|sysindexes)\]?(\s+(?:as\s+)?(?!(?:where|inner|left|right|join|on|order|group)\b)(\w+))?", m =>
				"(" + SystemTables[m.Groups[1].Value] + ") as " + (m.Groups[3].Success ? m.Groups[3].Value : m.Groups[1].Value), Options);
			sql = Regex.Replace(sql, @"\bobject_name\s*\(([^()]*)\)", "$1", Options);
			sql = Regex.Replace(sql, @"(?:\[dbo\]|\bdbo)\s*\.\s*(?=[\[\w])", string.Empty, Options);
			sql = Regex.Replace(sql, @"\bgetdate\s*\(\s*\)", "now(3)", Options);
			// The schema's table function WelvorioSplitValsToGuids(list, ',') (its literals held out as above): its rows (Val),
			// which MariaDB reads through json_table.
			sql = Regex.Replace(sql, @"\bWelvorioSplitValsToGuids\s*\((N?\u0001\d+\u0002|[^,()]+),\s*\u0001\d+\u0002\s*\)", m =>
				"json_table(concat('[\"', replace(" + m.Groups[1].Value + ", ',', '\",\"'), '\"]'), '$[*]' columns (Val char(36) path '$')) as SplitVals", Options);
			sql = Regex.Replace(sql, @"\bisnull\s*\(", "ifnull(", Options);
			sql = Regex.Replace(sql, @"\bcharindex\s*\(", "locate(", Options);
			sql = Regex.Replace(sql, @"(?<![\w.])len\s*\(", "char_length(", Options);
			// SQL Server's empty binary literal 0x; MariaDB reads a bare 0x as a column name.
			sql = Regex.Replace(sql, @"(?<![\w.])0x(?![0-9a-f\w])", "X''", Options);

			int limit = rowCount;
			match = Regex.Match(sql, @"^select\s+(distinct\s+)?top\s*\(?\s*(\d+)\s*\)?\s+", Options);
			if (match.Success)
			{
				int top = int.Parse(match.Groups[2].Value);
				limit = limit > 0 ? Math.Min(limit, top) : top;
				sql = "select " + match.Groups[1].Value + sql.Substring(match.Length);
			}

			if (Regex.IsMatch(sql, @"^select\s+@\w+\s*=", Options))
			{
				result.Assigns = true;
				sql = Regex.Replace(sql, @"(^select\s+|,\s*)(@\w+)\s*=(?!=)", "$1$2 :=", Options);
			}

			if (limit > 0 && Regex.IsMatch(sql, @"^(select|update|delete)\b", Options) && !Regex.IsMatch(sql, @"\blimit\s+\d+\s*$", Options))
			{
				sql += " limit " + limit;
			}

			match = Regex.Match(sql, @"^(create|alter)\s+table\s+(\[[^\]]+\]|\S+)", Options);
			if (match.Success)
			{
				string table = match.Groups[2].Value.Trim('[', ']');
				sql = Regex.Replace(sql, @"(?<![\[\w])uniqueidentifier(?![\]\w])", "char(36)", Options);
				sql = Regex.Replace(sql, @"(?<![\[\w])n?varchar\s*\(\s*max\s*\)", "longtext", Options);
				sql = Regex.Replace(sql, @"(?<![\[\w])varbinary\s*\(\s*max\s*\)", "longblob", Options);
				sql = Regex.Replace(sql, @"(?<![\[\w])bit(?![\]\w])", "tinyint(1)", Options);
				sql = Regex.Replace(sql, @"(?<![\[\w])float(?![\]\w]|\s*\()", "double", Options);
				sql = Regex.Replace(sql, @"\s(?:non)?clustered\b", string.Empty, Options);
				sql = Regex.Replace(sql, @"\bwith\s+(?:no)?check\s+(?=add\b)", string.Empty, Options);
				sql = Regex.Replace(sql, @"\balter\s+column\b", "modify column", Options);
				// T-SQL's "drop [name]" and "drop constraint [name]" drop a constraint; MariaDB names
				// the kind of key to drop.
				sql = Regex.Replace(sql, @"\bdrop\s+(?:constraint\s+)?(?!column\b)(\[[^\]]+\]|\w+)", m =>
				{
					string name = m.Groups[1].Value.Trim('[', ']');
					string kind = constraintType(table, name);
					if (kind == "FOREIGN KEY") return "drop foreign key " + m.Groups[1].Value;
					if (kind == "PRIMARY KEY") return "drop primary key";
					if (kind == "UNIQUE") return "drop index " + m.Groups[1].Value;
					return "drop constraint " + m.Groups[1].Value;
				}, Options);
			}

			result.Sql = Regex.Replace(sql, "\u0001(\\d+)\u0002", m => literals[int.Parse(m.Groups[1].Value)]);
			return result;
		}
	}
}
