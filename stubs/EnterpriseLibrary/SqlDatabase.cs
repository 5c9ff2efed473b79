/*
 * Stand-in de Enterprise Library Data Access Block (SqlDatabase) para este equipo: no hay SQL Server,
 * asi que cada llamada se entrega a PostgreSQL por medio de Npgsql. Un procedimiento almacenado con
 * valores posicionales se ejecuta como la funcion del mismo nombre; un texto de GetSqlStringCommand
 * se ejecuta con sus parametros @nombre. Solo contiene los miembros que el proyecto llama.
 */
using Npgsql;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        private readonly string connectionString;

        protected Database(string pConnectionString)
        {
            connectionString = ConvertirCadena(pConnectionString);
        }

        /// <summary>
        /// Convierte la cadena de SQL Server (Data Source=host,puerto; Initial Catalog; User ID; Password)
        /// en la de Npgsql, con el esquema dbo primero en la ruta de busqueda.
        /// </summary>
        private static string ConvertirCadena(string pCadena)
        {
            var builder = new NpgsqlConnectionStringBuilder { SearchPath = "dbo,public" };
            foreach (var parte in pCadena.Split(';').Select(x => x.Trim()).Where(x => x.Contains("=")))
            {
                var clave = parte.Substring(0, parte.IndexOf('=')).Trim().ToLowerInvariant();
                var valor = parte.Substring(parte.IndexOf('=') + 1).Trim();
                switch (clave)
                {
                    case "data source":
                    case "server":
                        var servidor = valor.Split(',');
                        builder.Host = servidor[0];
                        if (servidor.Length > 1) builder.Port = int.Parse(servidor[1]);
                        break;
                    case "initial catalog":
                    case "database":
                        builder.Database = valor;
                        break;
                    case "user id":
                    case "uid":
                    case "user":
                        builder.Username = valor;
                        break;
                    case "password":
                    case "pwd":
                        builder.Password = valor;
                        break;
                }
            }
            return builder.ConnectionString;
        }

        private NpgsqlCommand CrearComando(string pStoredProcedureName, object[] pParameterValues)
        {
            var nombre = pStoredProcedureName.Replace("[", "").Replace("]", "").Split('.').Last();
            var valores = pParameterValues ?? new object[0];
            var comando = new NpgsqlCommand("SELECT * FROM " + nombre + "(" +
                string.Join(", ", valores.Select((v, i) => "@p" + i)) + ")");
            for (int i = 0; i < valores.Length; i++)
            {
                comando.Parameters.AddWithValue("p" + i, valores[i] ?? DBNull.Value);
            }
            return comando;
        }

        /// <summary>
        /// Abre una conexion para el comando; un texto de GetSqlStringCommand se traduce de T-SQL.
        /// </summary>
        private NpgsqlCommand Abrir(DbCommand pCommand, bool pTexto = true)
        {
            var comando = (NpgsqlCommand)pCommand;
            comando.Connection = new NpgsqlConnection(connectionString);
            comando.Connection.Open();
            if (pTexto) TSql.Preparar(comando);
            return comando;
        }

        public IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
        {
            return Abrir(CrearComando(storedProcedureName, parameterValues), false).ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader ExecuteReader(DbCommand command)
        {
            return Abrir(command).ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Devuelve el conteo que la funcion retorna como primer valor entero; sin el, -1 como un
        /// procedimiento con NOCOUNT.
        /// </summary>
        public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
        {
            var resultado = ExecuteScalar(storedProcedureName, parameterValues);
            return resultado is int ? (int)resultado : resultado is long ? (int)(long)resultado : -1;
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (var comando = Abrir(command))
            using (comando.Connection)
            {
                return comando.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
        {
            using (var comando = Abrir(CrearComando(storedProcedureName, parameterValues), false))
            using (comando.Connection)
            {
                return comando.ExecuteScalar();
            }
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (var comando = Abrir(command))
            using (comando.Connection)
            {
                return comando.ExecuteScalar();
            }
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            return new NpgsqlCommand(query);
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            var parametro = ((NpgsqlCommand)command).CreateParameter();
            parametro.ParameterName = name.TrimStart('@');
            if (dbType != DbType.Object) parametro.DbType = dbType;
            parametro.Value = value ?? DBNull.Value;
            command.Parameters.Add(parametro);
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString) : base(connectionString)
        {
        }
    }
}
