// Stand-in for the BRIMEBEX framework's data-access base (the framework can't be had): runs stored
// procedures through MySqlConnector against the MariaDB that stands in for SQL Server.
using System;
using System.Data;
using MySqlConnector;

namespace BRIMEBEX.DataAccessLogic
{
    public abstract class DataAccessLogicBase : IDisposable
    {
        private MySqlConnection _connection;
        private readonly MySqlCommand _command = new MySqlCommand { CommandType = CommandType.StoredProcedure };

        public string ConnectionString { get; set; }

        public string CommandText
        {
            get { return _command.CommandText; }
            set { _command.CommandText = value; }
        }

        public void ClearAllParameters()
        {
            _command.Parameters.Clear();
        }

        public void AddInParameter(string name, SqlDbType type, object value)
        {
            _command.Parameters.Add(new MySqlParameter(name, ToMySqlDbType(type)) { Value = value ?? DBNull.Value });
        }

        public void AddOutParameter(string name, SqlDbType type)
        {
            _command.Parameters.Add(new MySqlParameter(name, ToMySqlDbType(type)) { Direction = ParameterDirection.Output });
        }

        public IDataReader ExecuteReader()
        {
            return OpenCommand().ExecuteReader();
        }

        public int ExecuteNonQuery()
        {
            return OpenCommand().ExecuteNonQuery();
        }

        public T GetFieldValue<T>(object value, T defaultValue)
        {
            return value == null || value is DBNull ? defaultValue : (T)Convert.ChangeType(value, typeof(T));
        }

        public T GetOutputParamValue<T>(string name)
        {
            return GetFieldValue(_command.Parameters[name].Value, default(T));
        }

        public void Dispose()
        {
            _command.Dispose();
            _connection?.Dispose();
        }

        private MySqlCommand OpenCommand()
        {
            if (_connection == null)
            {
                _connection = new MySqlConnection(ConnectionString);
                _connection.Open();
                _command.Connection = _connection;
            }
            return _command;
        }

        private static MySqlDbType ToMySqlDbType(SqlDbType type)
        {
            return type == SqlDbType.Int ? MySqlDbType.Int32 : MySqlDbType.VarChar;
        }
    }
}
