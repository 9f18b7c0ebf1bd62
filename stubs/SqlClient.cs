// Stand-in for System.Data.SqlClient over MariaDB: the members the program calls, handing the work to MySqlConnector.
// Translated from SQL Server: connection-string keys, the "dbo." prefix (the connected database), SqlException.Number.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.SqlClient
{
	public sealed class SqlException : DbException
	{
		public int Number { get; }
		SqlException(MySqlException e) : base(e.Message, e) { Number = e.Number; }
		internal static T Run<T>(Func<T> f)
		{
			try { return f(); }
			catch (MySqlException e) { throw new SqlException(e); }
		}
		internal static void Run(Action f) { Run(() => { f(); return 0; }); }
	}

	public class SqlConnection : DbConnection
	{
		internal readonly MySqlConnection Inner = new MySqlConnection();
		string cs = "";
		public SqlConnection() { }
		public SqlConnection(string s) { ConnectionString = s; }
		public override string ConnectionString { get => cs; set { cs = value ?? ""; Inner.ConnectionString = Translate(cs); } }
		public override string Database => Inner.Database;
		public override string DataSource => Inner.DataSource;
		public override string ServerVersion => Inner.ServerVersion;
		public override ConnectionState State => Inner.State;
		public override void ChangeDatabase(string db) => SqlException.Run(() => Inner.ChangeDatabase(db));
		public override void Open() => SqlException.Run(Inner.Open);
		public override void Close() => Inner.Close();
		public new SqlTransaction BeginTransaction() => (SqlTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
		protected override DbTransaction BeginDbTransaction(IsolationLevel l) => new SqlTransaction(this, SqlException.Run(() => Inner.BeginTransaction(l)));
		protected override DbCommand CreateDbCommand() => new SqlCommand { Connection = this };
		protected override void Dispose(bool d) { if (d) Inner.Dispose(); base.Dispose(d); }

		static string Translate(string s)
		{
			var src = new DbConnectionStringBuilder { ConnectionString = s };
			var b = new MySqlConnectionStringBuilder();
			foreach (string k in src.Keys) {
				string v = src[k].ToString();
				switch (k) {
				case "data source":
					string[] hp = v.Split(',');
					b.Server = hp[0].Trim();
					if (hp.Length > 1) b.Port = uint.Parse(hp[1].Trim());
					break;
				case "initial catalog": b.Database = v; break;
				case "user id": b.UserID = v; break;
				case "password": b.Password = v; break;
				case "workstation id": case "packet size": case "persist security info": case "integrated security": break;
				default: b[k] = v; break;
				}
			}
			return b.ConnectionString;
		}
	}

	public class SqlTransaction : DbTransaction
	{
		readonly SqlConnection conn;
		internal readonly MySqlTransaction Inner;
		internal SqlTransaction(SqlConnection c, MySqlTransaction t) { conn = c; Inner = t; }
		// a completed transaction is dropped from commands, as SqlClient does
		internal MySqlTransaction Live => Inner.Connection != null ? Inner : null;
		public new SqlConnection Connection => Inner.Connection != null ? conn : null;
		protected override DbConnection DbConnection => Connection;
		public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
		public override void Commit() => SqlException.Run(Inner.Commit);
		public override void Rollback() => SqlException.Run(Inner.Rollback);
		protected override void Dispose(bool d) { if (d) Inner.Dispose(); base.Dispose(d); }
	}

	public class SqlCommand : DbCommand
	{
		static readonly Regex dbo = new Regex(@"\bdbo\.", RegexOptions.IgnoreCase);
		readonly SqlParameterCollection pars = new SqlParameterCollection();
		public override string CommandText { get; set; } = "";
		public SqlCommand() { }
		public SqlCommand(string text, SqlConnection conn) { CommandText = text; Connection = conn; }
		public override int CommandTimeout { get; set; } = 30;
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;
		public new SqlConnection Connection { get; set; }
		public new SqlTransaction Transaction { get; set; }
		public new SqlParameterCollection Parameters => pars;
		protected override DbConnection DbConnection { get => Connection; set => Connection = (SqlConnection)value; }
		protected override DbParameterCollection DbParameterCollection => pars;
		protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (SqlTransaction)value; }
		/// <summary>
		/// Cancel and Prepare do nothing in this stub, while SqlClient's Cancel tries to stop the
		/// running command and Prepare prepares it on the server.
		/// </summary>
		public override void Cancel() { }
		public override void Prepare() { }
		protected override DbParameter CreateDbParameter() => new SqlParameter();

		MySqlCommand My()
		{
			var c = new MySqlCommand(dbo.Replace(CommandText, Connection.Inner.Database + "."), Connection.Inner, Transaction?.Live);
			c.CommandTimeout = CommandTimeout;
			foreach (SqlParameter p in pars) c.Parameters.Add(p.My());
			return c;
		}
		public override int ExecuteNonQuery() => SqlException.Run(() => My().ExecuteNonQuery());
		public override object ExecuteScalar() => SqlException.Run(() => My().ExecuteScalar());
		public new SqlDataReader ExecuteReader() => new SqlDataReader(SqlException.Run(() => My().ExecuteReader()));
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior b) => SqlException.Run(() => My().ExecuteReader(b));
	}

	/// <summary>
	/// Offers only Read, a name indexer, IsClosed, Close and Dispose, unlike SqlClient's reader,
	/// which is a full DbDataReader.
	/// </summary>
	public class SqlDataReader : IDisposable
	{
		readonly MySqlDataReader r;
		internal SqlDataReader(MySqlDataReader r) { this.r = r; }
		public bool Read() => SqlException.Run(() => r.Read());
		public object this[string name] => r[name];
		public bool IsClosed => r.IsClosed;
		public void Close() => r.Close();
		public void Dispose() => r.Dispose();
	}

	public class SqlParameter : DbParameter
	{
		SqlDbType? type;
		public SqlParameter() { }
		public SqlParameter(string name, object value) { ParameterName = name; Value = value; }
		public SqlParameter(string name, SqlDbType t, int size, string col) { ParameterName = name; type = t; Size = size; SourceColumn = col; }
		public SqlParameter(string name, SqlDbType t, int size, ParameterDirection dir, bool nullable, byte prec, byte scale, string col, DataRowVersion ver, object value)
			: this(name, t, size, col)
		{
			Direction = dir; IsNullable = nullable; Precision = prec; Scale = scale; SourceVersion = ver; Value = value;
		}
		/// <summary>
		/// An unset type stays Variant whatever Value holds, whereas SqlClient infers it from
		/// Value; DbType is also kept apart here, while in SqlClient setting DbType or SqlDbType
		/// changes the other.
		/// </summary>
		public SqlDbType SqlDbType { get => type ?? SqlDbType.Variant; set => type = value; }
		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; } = "";
		public override int Size { get; set; }
		public override string SourceColumn { get; set; } = "";
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
		public override object Value { get; set; }
		public override void ResetDbType() { type = null; }

		internal MySqlParameter My()
		{
			var p = new MySqlParameter { ParameterName = ParameterName, Value = Value,
				Direction = Direction, IsNullable = IsNullable, Precision = Precision, Scale = Scale, Size = Size,
				SourceColumn = SourceColumn, SourceVersion = SourceVersion };
			if (Size > 0 && Value is string s && s.Length > Size) p.Value = s.Substring(0, Size); // SqlClient sends at most Size characters
			switch (type) {
			case SqlDbType.Int: p.MySqlDbType = MySqlDbType.Int32; break;
			case SqlDbType.VarChar: p.MySqlDbType = MySqlDbType.VarChar; break;
			case SqlDbType.Money: case SqlDbType.Decimal: p.MySqlDbType = MySqlDbType.NewDecimal; break;
			case SqlDbType.DateTime: p.MySqlDbType = MySqlDbType.DateTime; break;
			case SqlDbType.Float: p.MySqlDbType = MySqlDbType.Double; break;
			}
			return p;
		}
	}

	public class SqlParameterCollection : DbParameterCollection
	{
		readonly List<SqlParameter> l = new List<SqlParameter>();
		/// <summary>
		/// Accepts null and a parameter already in another collection, both of which SqlClient
		/// rejects with an exception.
		/// </summary>
		public SqlParameter Add(SqlParameter p) { l.Add(p); return p; }
		public SqlParameter AddWithValue(string name, object value) => Add(new SqlParameter(name, value));
		public override int Add(object p) { Add((SqlParameter)p); return l.Count - 1; }
		public override void AddRange(Array a) { foreach (SqlParameter p in a) Add(p); }
		public override void Clear() => l.Clear();
		public override bool Contains(object p) => l.Contains((SqlParameter)p);
		public override bool Contains(string name) => IndexOf(name) >= 0;
		public override void CopyTo(Array a, int i) => ((ICollection)l).CopyTo(a, i);
		public override int Count => l.Count;
		public override IEnumerator GetEnumerator() => l.GetEnumerator();
		protected override DbParameter GetParameter(int i) => l[i];
		protected override DbParameter GetParameter(string name) => l[IndexOf(name)];
		public override int IndexOf(object p) => l.IndexOf((SqlParameter)p);
		public override int IndexOf(string name) => l.FindIndex(p => string.Equals(p.ParameterName, name, StringComparison.OrdinalIgnoreCase));
		public override void Insert(int i, object p) => l.Insert(i, (SqlParameter)p);
		public override void Remove(object p) => l.Remove((SqlParameter)p);
		public override void RemoveAt(int i) => l.RemoveAt(i);
		public override void RemoveAt(string name) => l.RemoveAt(IndexOf(name));
		protected override void SetParameter(int i, DbParameter p) => l[i] = (SqlParameter)p;
		protected override void SetParameter(string name, DbParameter p) => l[IndexOf(name)] = (SqlParameter)p;
		public override object SyncRoot => ((ICollection)l).SyncRoot;
	}

	public class SqlDataAdapter : DbDataAdapter, IDbDataAdapter
	{
		public new SqlCommand SelectCommand { get; set; }
		public new SqlCommand InsertCommand { get; set; }
		public new SqlCommand UpdateCommand { get; set; }
		public new SqlCommand DeleteCommand { get; set; }
		IDbCommand IDbDataAdapter.SelectCommand { get => SelectCommand; set => SelectCommand = (SqlCommand)value; }
		IDbCommand IDbDataAdapter.InsertCommand { get => InsertCommand; set => InsertCommand = (SqlCommand)value; }
		IDbCommand IDbDataAdapter.UpdateCommand { get => UpdateCommand; set => UpdateCommand = (SqlCommand)value; }
		IDbCommand IDbDataAdapter.DeleteCommand { get => DeleteCommand; set => DeleteCommand = (SqlCommand)value; }
	}
}
