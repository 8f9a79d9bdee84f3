using System;
using System.Data;
using Npgsql;

namespace Bralerio.Shared
{
	/// <summary>
	/// The data library a form is given: it holds the connection string and runs the bridges'
	/// SQL on PostgreSQL, one connection a call.
	/// </summary>
	public class DBLibrary
	{
		private readonly string connectionString;

		/// <summary>
		/// Creates the library for an Npgsql connection string.
		/// </summary>
		public DBLibrary(string connectionString)
		{
			this.connectionString = connectionString;
		}

		/// <summary>
		/// The connection string the library opens.
		/// </summary>
		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
		}

		/// <summary>
		/// Runs a query and returns its rows; the table has the query's columns even when no row
		/// comes back.
		/// </summary>
		public DataTable GetDataTable(string sql, DBParameters parameters)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
			using (NpgsqlCommand command = CreateCommand(connection, sql, parameters))
			using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
			{
				DataTable table = new DataTable();
				connection.Open();
				adapter.Fill(table);
				return table;
			}
		}

		/// <summary>
		/// Runs a statement and returns the first column of its first row, or null when there
		/// is no row.
		/// </summary>
		public object ExecuteScalar(string sql, DBParameters parameters)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
			using (NpgsqlCommand command = CreateCommand(connection, sql, parameters))
			{
				connection.Open();
				return command.ExecuteScalar();
			}
		}

		/// <summary>
		/// Runs a statement and returns the number of rows it touched.
		/// </summary>
		public int ExecuteNonQuery(string sql, DBParameters parameters)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
			using (NpgsqlCommand command = CreateCommand(connection, sql, parameters))
			{
				connection.Open();
				return command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Returns the value, or the type's empty value when it is null or DBNull: "" for a
		/// string, 0 of that type for a number, the default for any other value type.
		/// </summary>
		public static object IsNull(object value, Type type)
		{
			if (value != null && value != DBNull.Value)
			{
				return value;
			}
			if (type == typeof(string))
			{
				return "";
			}
			return type.IsValueType ? Activator.CreateInstance(type) : null;
		}

		private static NpgsqlCommand CreateCommand(NpgsqlConnection connection, string sql, DBParameters parameters)
		{
			NpgsqlCommand command = new NpgsqlCommand(sql, connection);
			if (parameters != null)
			{
				foreach (DBParameter parameter in parameters)
				{
					command.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
				}
			}
			return command;
		}
	}
}
