// Stand-in for System.Data.OleDb.OleDbCommand, OleDbParameter and OleDbDataReader with the Jet 4.0
// provider (Mono has no OleDb): translates the Jet SQL WelteDor sends (TOP n, #date# literals,
// [;database=path] references) and binds the "?" parameters in order, through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        private readonly string _commandText;
        private readonly OleDbConnection _connection;

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            _commandText = cmdText;
            _connection = connection;
        }

        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Jet to SQLite: "?" becomes @pN, #yyyy/MM/dd[ HH:mm:ss]# a date text as stored, a leading
        /// TOP n a trailing LIMIT n, and [;database=path] the alias of the attached file.
        /// </summary>
        private SqliteCommand Translate()
        {
            if (_connection == null || _connection.Sqlite == null)
                throw new InvalidOperationException("The connection is not open");

            StringBuilder sql = new StringBuilder();
            string text = _commandText;
            int parameter = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'')
                {
                    int end = text.IndexOf('\'', i + 1);
                    while (end > 0 && end + 1 < text.Length && text[end + 1] == '\'')
                        end = text.IndexOf('\'', end + 2);
                    if (end < 0) end = text.Length - 1;
                    sql.Append(text, i, end - i + 1);
                    i = end;
                }
                else if (c == '?')
                    sql.Append("@p").Append(parameter++);
                else if (c == '#')
                {
                    int end = text.IndexOf('#', i + 1);
                    DateTime dt = DateTime.ParseExact(text.Substring(i + 1, end - i - 1), new[] { "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
                    sql.Append('\'').Append(dt.ToString(DateFormat, CultureInfo.InvariantCulture)).Append('\'');
                    i = end;
                }
                else if (c == '[' && string.Compare(text, i, "[;database=", 0, 11, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    int end = text.IndexOf(']', i);
                    sql.Append(_connection.Attach(text.Substring(i + 11, end - i - 11)));
                    i = end;
                }
                else
                    sql.Append(c);
            }

            string translated = sql.ToString();
            Match top = Regex.Match(translated, @"^\s*SELECT\s+TOP\s+(\d+)\s", RegexOptions.IgnoreCase);
            if (top.Success)
                translated = "SELECT " + translated.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;

            if (parameter != Parameters.Count)
                throw new InvalidOperationException(string.Format("The command has {0} parameter markers and {1} parameters", parameter, Parameters.Count));

            SqliteCommand command = new SqliteCommand(translated, _connection.Sqlite);
            for (int i = 0; i < Parameters.Count; i++)
            {
                object value = Parameters[i].Value;
                if (value == null)
                    value = DBNull.Value;
                else if (value is DateTime)
                    value = ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
                command.Parameters.Add(new SqliteParameter("@p" + i, value));
            }
            return command;
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = Translate();
            return new OleDbDataReader(command, command.ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Translate())
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Does nothing in this stub, unlike the real OleDbCommand, whose Dispose releases its
        /// resources; the SQLite commands are disposed by ExecuteNonQuery or by the reader instead.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public sealed class OleDbParameter
    {
        public object Value { get; set; }

        /// <summary>
        /// The name is ignored in this stub, unlike the real OleDbParameter, which keeps it as
        /// ParameterName.
        /// </summary>
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }

        /// <summary>
        /// Both arguments are ignored in this stub; the real constructor sets ParameterName and
        /// OleDbType, and Value starts as null here.
        /// </summary>
        public OleDbParameter(string name, OleDbType dataType)
        {
        }
    }

    public sealed class OleDbParameterCollection
    {
        private readonly List<OleDbParameter> _items = new List<OleDbParameter>();

        /// <summary>
        /// Count and the indexer are internal in this stub; the real collection exposes them
        /// publicly.
        /// </summary>
        internal int Count { get { return _items.Count; } }

        internal OleDbParameter this[int index] { get { return _items[index]; } }

        public OleDbParameter Add(OleDbParameter parameter)
        {
            _items.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }
    }

    public sealed class OleDbDataReader : IDisposable
    {
        private readonly SqliteCommand _command;
        private readonly SqliteDataReader _reader;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            _command = command;
            _reader = reader;
        }

        public bool Read()
        {
            return _reader.Read();
        }

        public int FieldCount { get { return _reader.FieldCount; } }

        public object this[int ordinal] { get { return _reader.GetValue(ordinal); } }

        public void Dispose()
        {
            _reader.Dispose();
            _command.Dispose();
        }
    }
}
