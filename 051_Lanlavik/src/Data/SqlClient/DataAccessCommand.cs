/*
 * Wraps a SqlCommand that belongs to a data access session. Chainable SetParam overloads fill its
 * parameters, and each Execute method opens the connection through the session, runs the command
 * and wraps the output together with a BusinessResult. A SqlException is handed to the session,
 * which records it in that result, so callers check the result rather than catching; other
 * exceptions propagate. After Dispose, every member that reaches the command throws
 * ObjectDisposedException.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Commande d'une session d'accès aux données : ses paramètres, et son exécution dont les erreurs SQL vont au
    /// résultat de la session.
    /// </summary>
    public class DataAccessCommand : IDisposable
    {
        /// <summary>
        /// Supplies the connection, opens it before each execution and records SQL errors into the
        /// result.
        /// </summary>
        private readonly DataAccessSessionBase _session;
        /// <summary>
        /// Set to null by Dispose; the Command property treats null as disposed.
        /// </summary>
        private SqlCommand _command;

        internal DataAccessCommand(DataAccessSessionBase session, SqlCommand command)
        {
            _session = session;
            _command = command;
        }

        /// <summary>
        /// Connexion de la session.
        /// </summary>
        public ConnectBase Connection
        {
            get { return _session.Connection; }
        }

        public string CommandText
        {
            get { return Command.CommandText; }
            set { Command.CommandText = value; }
        }

        public SqlParameterCollection Parameters
        {
            get { return Command.Parameters; }
        }

        /// <summary>
        /// Donne sa valeur au paramètre (null pour NULL), en l'ajoutant s'il n'existe pas.
        /// </summary>
        public DataAccessCommand SetParam(string name, object value)
        {
            // A null value is sent as DBNull.Value, so the server receives NULL rather than an
            // omitted parameter.
            object parameterValue = value ?? DBNull.Value;
            // An existing parameter keeps its type and only its value changes, so calling SetParam
            // twice with the same name never adds a duplicate.
            if (Command.Parameters.Contains(name))
            {
                Command.Parameters[name].Value = parameterValue;
            }
            else
            {
                Command.Parameters.Add(SqlParameterHelper.GetParameter(name, parameterValue));
            }
            return this;
        }

        /// <summary>
        /// Donne sa valeur au paramètre du champ.
        /// </summary>
        public DataAccessCommand SetParam(DataAccessFieldDescription field, object value)
        {
            // The field's parameter name is "@" plus its column name, so column Id gives @Id.
            return SetParam(field.ParameterName, value);
        }

        /// <summary>
        /// Passe une table en paramètre, du type table <paramref name="typeName"/> du serveur.
        /// </summary>
        public DataAccessCommand SetParam(string name, DataTable table, string typeName)
        {
            // A table parameter is removed and rebuilt rather than updated, so its Structured type
            // and type name are always set afresh.
            if (Command.Parameters.Contains(name))
            {
                Command.Parameters.RemoveAt(name);
            }
            SqlParameter parameter = new SqlParameter(name, SqlDbType.Structured);
            parameter.TypeName = typeName;
            parameter.Value = table;
            Command.Parameters.Add(parameter);
            return this;
        }

        /// <summary>
        /// Passe un paramètre table.
        /// </summary>
        public DataAccessCommand SetParam(DataAccessTableParameter tableParameter)
        {
            if (Command.Parameters.Contains(tableParameter.Name))
            {
                Command.Parameters.RemoveAt(tableParameter.Name);
            }
            Command.Parameters.Add(tableParameter.ToSqlParameter());
            return this;
        }

        public void ClearParams()
        {
            Command.Parameters.Clear();
        }

        public DataAccessNonQueryResult ExecuteNonQuery()
        {
            BusinessResult result = new BusinessResult();
            // Stays 0 when the command fails, and that is the row count the result then reports.
            int rows = 0;
            try
            {
                _session.OpenConnection(Command);
                rows = Command.ExecuteNonQuery();
            }
            catch (SqlException exception)
            {
                // The error goes into result, and a result object is still returned instead of an
                // exception.
                _session.OnSqlException(exception, result);
            }
            return new DataAccessNonQueryResult(rows, result);
        }

        public DataAccessReaderResult ExecuteReader()
        {
            BusinessResult result = new BusinessResult();
            // Left null on failure, in which case DataAccessReaderResult reads no rows; the result
            // object takes over the reader and disposes it.
            SqlDataReader reader = null;
            try
            {
                _session.OpenConnection(Command);
                reader = Command.ExecuteReader();
            }
            catch (SqlException exception)
            {
                _session.OnSqlException(exception, result);
            }
            return new DataAccessReaderResult(reader, result);
        }

        public DataAccessScalarResult ExecuteScalar()
        {
            BusinessResult result = new BusinessResult();
            object value = null;
            try
            {
                _session.OpenConnection(Command);
                // ExecuteScalar also gives null when no row comes back, so a null value alone does
                // not mean failure; the business result tells them apart.
                value = Command.ExecuteScalar();
            }
            catch (SqlException exception)
            {
                _session.OnSqlException(exception, result);
            }
            return new DataAccessScalarResult(value, result);
        }

        private SqlCommand Command
        {
            get
            {
                if (_command == null)
                {
                    // Every member that touches the command passes through this guard.
                    throw new ObjectDisposedException(GetType().Name);
                }
                return _command;
            }
        }

        public void Dispose()
        {
            // A second call does nothing, since the field is already null.
            if (_command != null)
            {
                _command.Dispose();
                _command = null;
            }
        }
    }
}
