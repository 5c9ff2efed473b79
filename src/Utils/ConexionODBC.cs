using System;
using System.Data;
using System.Data.Odbc;

namespace ZalleVel.Utils
{
    /// <summary>
    /// Clase que administra establecer conexión, insertar, actualizar, y eliminar datos en cualquier 
    /// servidor de base de datos, se requiere tener establecido un DSN de conexión en el servidor 
    /// que ejecutará la aplicación o bien realizar el envío de la cadena de conexión, mediante la
    /// propiedad CadenaConxión.
    /// </summary>
    public class ConexionODBC
    {
        private string dsn;
        private string mensajeError;
        private int numeroError;
        private string cadenaConexion;
        private int numeroRegistros;
        private int filasAfectadas;
        private OdbcConnection connection;
        private OdbcCommand command;
        private OdbcDataAdapter dataAdapter;

        /// <summary>
        ///  Obtiene y establece el Nombre del DSN de conexión de datos.
        /// </summary>
        public string DSN
        {
            get { return dsn; }
            set { dsn = value; }
        }
        /// <summary>
        /// Obtiene el mensaje de error.
        /// </summary>
        public string MensajeError
        {
            get { return mensajeError; }
        }
        /// <summary>
        /// Obtiene el número de error.
        /// </summary>
        public int NumeroError
        {
            get { return numeroError; }
        }
        /// <summary>
        /// Obtiene y establece la cadena de conexión del origen de datos, así como también, almacena
        /// la cadena de conexion resultante, luego de establecer una conexión exitosa.
        /// </summary>
        public string CadenaConexion
        {
            get { return cadenaConexion; }
            set { cadenaConexion = value; }
        }
        /// <summary>
        /// Obtiene la cantidad de registros obtenidos en la última lectura ejecutada, en un DataSet.
        /// </summary>
        public int NumeroRegistros
        {
            get { return numeroRegistros; }
        }
        /// <summary>
        /// Obtiene la cantidad de filas afectadas, luego de insertar, actualizar o eliminar datos.
        /// </summary>
        public int FilasAfectadas
        {
            get { return filasAfectadas; }
        }
        /// <summary>
        /// Inicializa una nueva instancia de la clase ConexionODBC.
        /// </summary>
        public ConexionODBC()
        {
            this.connection = new OdbcConnection();
        }
        /// <summary>
        /// Limpia el mensaje y el número de error.
        /// </summary>
        private void LimpiarError()
        {
            this.mensajeError = "";
            this.numeroError = 0;
        }
        /// <summary>
        /// Abre una conexión a la base datos, por medio del DSN definido o un nuevo DSN pasado como
        /// parámetro al método.
        /// </summary>
        /// <param name="prmDsn"> DSN existente, o a crearse con el que se establecerá la conexión.</param>
        /// <returns> Devuelve True si la conexión fue establecida de manera exitosa, de lo contrario false.</returns>
        public bool Abrir(string prmDsn)
        {
            try
            {
                //Limpia errores
                this.LimpiarError();
            

                //Establece DSN, para establecer la conexión.
                this.dsn = string.IsNullOrEmpty(prmDsn) ? this.dsn : prmDsn;

                //Si no se ha establecido el DSN, determina error y finaliza.
                if (string.IsNullOrEmpty(this.dsn))
                {
                    this.mensajeError = "Error Personalizado: DSN no existe o no está definido.";
                    this.numeroError = 512;
                    return false;
                }

                //Cadena mínima de conexión.
                this.cadenaConexion = "DSN=" + this.dsn;

                //Determina si esta cerrada o en un estado inválido
                if (this.connection.State == ConnectionState.Broken || this.connection.State == ConnectionState.Closed)
                {
                    this.connection.ConnectionString = cadenaConexion;
                    //Abre la conexión
                    this.connection.Open();
                }
                return true;
            }
            catch (OdbcException OEX)
            {
                //Establece mensaje ed error y numero de error.
                this.mensajeError = OEX.Message;
                this.numeroError = OEX.ErrorCode;
                return false;
            }
        }
        /// <summary>
        /// Determina si ya ha sido establecida una conexión satisfactoriamente.
        /// </summary>
        /// <returns> Devuelve True si la conexión ha sido abierta, o ya está establecida, de lo
        /// contrario false.</returns>
        public bool Probar()
        {
            try
            {
                //Limpiar Errores
                this.LimpiarError();

                //Determina si la conxión está abierta.
                if (this.connection.State != ConnectionState.Open)
                {
                    return false;
                }
                return true;
            }
            catch (OdbcException OEX)
            {
                //Establece mensaje de error y número de error.
                this.mensajeError = OEX.Message;
                this.numeroError = OEX.ErrorCode;
                return false;
            }
        }

        /// <summary>
        /// Ejecuta un consulta escalar de solo lectura sobre un origen de datos, de resultado
        /// un DataSet.
        /// </summary>
        /// <param name="pDtResultado"> Resultado de la consulta escalar, en un DataSet</param>
        /// <param name="pConsulta"> Consulta escalar a ejecutar.</param>
        public bool Seleccionar(ref DataTable pDtResultado, string pConsulta)
        {
            try
            {
                //Limpia error.
                this.LimpiarError();

                //Restablece el numero de registros.
                this.numeroRegistros = 0;

                //Verifica el estado de la conexión.
                if (!this.Probar())
                {
                    this.mensajeError = "Error Personalizado: No se ha establecido una conexión con el servidor de BD.";
                    this.numeroError = 512;
                    return false;
                }
                //Verifica la cadena de consulta.
                if (string.IsNullOrEmpty(pConsulta))
                {
                    if (pConsulta.ToUpper().IndexOf("SELECT") <= 0 || pConsulta.ToUpper().IndexOf("EXEC") <= 0)
                    {
                        this.mensajeError = "Error Personalizado: Cadena de consulta no es válida.";
                        this.numeroError = 512;
                        return false;
                    }
                }

                //Prepara el objeto OdbcCommand para ejecutar la consulta
                this.command = new OdbcCommand(pConsulta, this.connection);

                //Prepara el objeto OdbcDataAdapter para resultados en un DataSet
                this.dataAdapter = new OdbcDataAdapter(this.command);

                //Ejecuta la consulta y carga el resultado en el DataSet
                this.dataAdapter.Fill(pDtResultado);

                //Obtiene el número de registros obtenidos
                this.numeroRegistros = pDtResultado.Rows.Count;
                return true;
            }
            catch (OdbcException OEX)
            {
                //Establece el mensaje y número de error obtenidos.
                this.mensajeError = OEX.Message;
                this.numeroError = OEX.ErrorCode;
                return false;
            }
        }
        public bool Ejecutar(string pConsulta)
        {
            try
            {
                //Limpia error.
                this.LimpiarError();

                this.filasAfectadas = 0;

                if (!this.Probar())
                {
                    this.mensajeError = "Error Personalizado: No se ha establecido una conexión con el servidor de BD.";
                    this.numeroError = 512;
                    return false;
                }
                //Verifica la cadena de consulta.
                if (string.IsNullOrEmpty(pConsulta) || (pConsulta.ToUpper().IndexOf("EXEC") < 0 && pConsulta.ToUpper().IndexOf("INSERT") < 0 && pConsulta.ToUpper().IndexOf("UPDATE") < 0 && pConsulta.ToUpper().IndexOf("DELETE") < 0))
                {
                    this.mensajeError = "Error Personalizado: Cadena de consulta no es válida.";
                    this.numeroError = 512;
                    return false;
                }

                //Prepara el objeto OdbcCommand para ejecutar la consulta
                this.command = new OdbcCommand(pConsulta, this.connection);

                //Notifica el número de filas afectadas.
                this.filasAfectadas = this.command.ExecuteNonQuery();

                return true;
            }
            catch (OdbcException OEX)
            {
                //Establece el mensaje y número de error obtenidos.
                this.mensajeError = OEX.Message;
                this.numeroError = OEX.ErrorCode;
                return false;
            }
        }
        /// <summary>
        /// Cierra la conexión establecida, libera recursos y limpia las propiedades de la clase
        /// </summary>
        /// <returns> Devuelve True, si la conexión fue cerrada exitosamente, de lo contrario false.</returns>
        public bool Cerrar()
        {
            try
            {
                //Limpia error.
                this.LimpiarError();

                //Si hay una conexión establecida, cierra la conexión y limpia recursos.
                if (this.connection != null && this.connection.State == ConnectionState.Open)
                {
                    this.connection.Close();
                    this.Limpiar();
                }
                return true;
            }
            catch (OdbcException OEX)
            {
                //Establece el mensaje y número de error obtenidos.
                this.mensajeError = OEX.Message;
                this.numeroError = OEX.ErrorCode;
                return false;
            }
        }
        /// <summary>
        ///  Libera recursos y limpia las propiedades de la clase.
        /// </summary>
        public void Limpiar()
        {
            try
            {
                //Limpiar datos de error.
                this.LimpiarError();

                //Libera recursos
                if (this.command != null) 
                {
                     this.command.Dispose();
                }
                
                if (this.dataAdapter != null)
                {
                    this.dataAdapter.Dispose();
                }
                if (this.connection != null)
                {
                    this.connection.Dispose();
                }
                this.command = null;
                this.dataAdapter = null;
                //Deja una conexión nueva, cerrada, para que la instancia pueda abrirse otra vez.
                this.connection = new OdbcConnection();
            }
            catch (OdbcException OEX)
            {
                //Establece el mensaje y número de error obtenidos.
                this.mensajeError = OEX.Message;
                this.numeroError = OEX.ErrorCode;
            }
        }
        /// <summary>
        /// Obtiene la cantidad de registros obtenidos en la última lectura ejecutada, en un DataSet.
        /// </summary>
        /// <returns> Cantidad de registros obtenidos en la última lectura ejecutada.</returns>
        public int ObtenerNumeroRegistros()
        {
            return this.numeroRegistros;
        }
        /// <summary>
        /// Obtiene la cantidad de filas afectadas, luego de insertar, actualizar o eliminar datos.
        /// </summary>
        /// <returns> Cantidad de filas afectadas en la última instruccion ejecutada.</returns>
        public int ObtenerFilasAfectadas()
        {
            return this.filasAfectadas;
        }
    }
}
