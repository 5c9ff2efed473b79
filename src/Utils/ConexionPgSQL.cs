using System;
using System.Data; 
using Npgsql;

namespace ZalleVel.Utils 
{
  /// <summary>
  /// Administra establecer conexión , transacciones  insertar, actualizar, y eliminar datos en 
  /// un servidor Postgresql, se requiere tener Instalado el ADO del proveedor Npgsql, en el 
  /// equipo que ejecutará la aplicación.
  /// </summary>
  public class ConexionPgSQL 
  {
    private NpgsqlConnection _connection;
    private NpgsqlCommand _command;
    private NpgsqlDataAdapter _dataAdapter;
    /// <summary>
    /// Mensaje de Error.
    /// </summary>
    public string MensajeError { get; set; }
    /// <summary>
    /// Numero del Error.
    /// </summary>
    public int NumeroError { get; set; }
    /// <summary>
    /// Numero de Registros.
    /// </summary>
    public int NumeroRegistros { get; set; }
    /// <summary>
    /// Numero de Filas afectadas.
    /// </summary>
    public int FilasAfectadas { get; set; }
    /// <summary>
    /// CAdena de Conexion
    /// </summary>
    public string CadenaConexion { get; private set; }
    /// <summary>
    /// Inicializa una nueva instancia de la clase ConexionPgSQL.
    /// </summary> 
    public ConexionPgSQL() 
    {
      this._connection = new NpgsqlConnection();
    }
    public void LimpiarError()
    {
      this.MensajeError = "";
      this.NumeroError = 0;
    }
    /// <summary>
    /// Abre una conexión a la base de datos.
    /// </summary>
    /// <returns> Devuelve True si la conexión fue establecida de manera exitosa, de lo contrario false.</returns>
    public bool Abrir(string cadenaConexion) 
    {
      try 
      {
        //Limpia errores
        this.LimpiarError();
        //Establece cadena de conexion.
        this.CadenaConexion = string.IsNullOrEmpty(cadenaConexion) ? this.CadenaConexion : cadenaConexion;
        //Si no se ha establecido el DSN, determina error y finaliza.
        if (string.IsNullOrEmpty(this.CadenaConexion)) 
        {
          this.MensajeError = "Error Personalizado: DSN no existe o no está definido.";
          this.NumeroError = 512;
          return false;
        }
        //Determina si esta cerrada o en un estado inválido
        if (this._connection.State == ConnectionState.Broken || this._connection.State == ConnectionState.Closed) 
        {
          this._connection.ConnectionString = this.CadenaConexion;
          //Abre la conexión
          this._connection.Open();
        } 
        return true; 
      }
      catch (NpgsqlException nException) 
      {
        //Establece mensaje ed error y numero de error.
        this.MensajeError = nException.Message;
        this.NumeroError = nException.ErrorCode;
        return false;
      }
      catch (Exception eException) 
      {
        //Establece mensaje ed error y numero de error.
        this.MensajeError = eException.Message;
        this.NumeroError = -1;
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
        if (this._connection.State != ConnectionState.Open) 
        { 
          return false;
        }
        return true;
      }
      catch (NpgsqlException nException) 
      {
          //Establece mensaje ed error y numero de error.
          this.MensajeError = nException.Message;
          this.NumeroError = nException.ErrorCode;
          return false;
      }
      catch (Exception eException) 
      {
          //Establece mensaje ed error y numero de error.
          this.MensajeError = eException.Message;
          this.NumeroError = -1;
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
        this.NumeroRegistros = 0;
        //Verifica el estado de la conexión.
        if (!this.Probar()) 
        {  
          this.MensajeError = "Error Personalizado: No se ha establecido una conexión con el servidor de BD.";
          this.NumeroError = 512;
          return false;
        }
        //Verifica la cadena de consulta.
        if (string.IsNullOrEmpty(pConsulta) || (pConsulta.ToUpper().IndexOf("SELECT") < 0 && pConsulta.ToUpper().IndexOf("EXEC") < 0)) 
        {
          this.MensajeError = "Error Personalizado: Cadena de consulta no es válida.";
          this.NumeroError = 512;
          return false;
        }
        //Prepara el objeto NpgsqlCommand para Ejecutar la consulta
        this._command = new NpgsqlCommand(pConsulta, this._connection);
        //Prepara el objeto NpgsqlDataAdapter para resultados en un DataSet
        this._dataAdapter = new NpgsqlDataAdapter(this._command);
        //Ejecuta la consulta y carga el resultado en el DataSet
        this._dataAdapter.Fill(pDtResultado);
        //Obtiene el número de registros obtenidos
        this.NumeroRegistros = pDtResultado.Rows.Count;
        return true;
      }
      catch (NpgsqlException nException) 
      {
        //Establece mensaje ed error y numero de error.
        this.MensajeError = nException.Message;
        this.NumeroError = nException.ErrorCode;
        return false;
      }
      catch (Exception eException) 
      {
        //Establece mensaje ed error y numero de error.
        this.MensajeError = eException.Message;
        this.NumeroError = -1;
        return false;
      }
    }
    /// <summary>
    /// Procedimiento que ejecuta una instruccion SQL de insercion eliminacion o actualización de registros.
    /// </summary>
    public bool Ejecutar(string pConsulta) 
    {
      try 
      {
        //Limpia error.
        this.LimpiarError();
        this.FilasAfectadas = 0;
        if (!this.Probar()) 
        { 
          this.MensajeError = "Error Personalizado: No se ha establecido una conexión con el servidor de BD.";
          this.NumeroError = 512;
          return false;
        }
        //Verifica la cadena de consulta.
        if (string.IsNullOrEmpty(pConsulta) || (pConsulta.ToUpper().IndexOf("EXEC") < 0 && pConsulta.ToUpper().IndexOf("INSERT") < 0 && pConsulta.ToUpper().IndexOf("UPDATE") < 0 && pConsulta.ToUpper().IndexOf("DELETE") < 0)) 
        {
          this.MensajeError = "Error Personalizado: Cadena de consulta no es válida.";
          this.NumeroError = 512;
          return false;
        }
        //Prepara el objeto NpgsqlCommand para ejecutar la consulta
        this._command = new NpgsqlCommand(pConsulta, this._connection);
        //Notifica el número de filas afectadas.
        this.FilasAfectadas = this._command.ExecuteNonQuery();
        return true;
      }
      catch (NpgsqlException nException) 
      {
        //Establece mensaje ed error y numero de error.
        this.MensajeError = nException.Message;
        this.NumeroError = nException.ErrorCode;
        return false;
      }
      catch (Exception eException) 
      {
        //Establece mensaje ed error y numero de error.
        this.MensajeError = eException.Message;
        this.NumeroError = -1;
        return false;
      }
    }
    /// <summary>
    /// Cierra la conexión establecida, libera recursos y limpia las propiedades e la clase
    /// </summary>
    /// <returns> Devuelve True, si la conexión fue cerrada exitosamente, de lo contrario false.</returns>
    public bool Cerrar() 
    {
      try 
      { 
        this.LimpiarError();
        if (this._connection != null && this._connection.State == ConnectionState.Open) 
        {
          this._connection.Close();
          this.Limpiar();
        }
        return true;
      }
      catch (NpgsqlException nException) 
      {
        //Establece mensaje ed error y numero de error.
        this.MensajeError = nException.Message;
        this.NumeroError = nException.ErrorCode;
        return false;
      }
      catch (Exception eException) 
      {
        //Establece mensaje ed error y numero de error.
        this.MensajeError = eException.Message;
        this.NumeroError = -1;
        return false;
      }
    }
    /// <summary>
    /// Libera recursos y limpia las propiedades de la clase.
    /// </summary>
    private void Limpiar() {
        try
        {
            //Limpiar datos de error.
            this.LimpiarError();

            //Libera recursos
            if (this._command != null) {
                this._command.Dispose();
            }
            if (this._dataAdapter != null) {
                this._dataAdapter.Dispose();
            }
            if (this._connection != null) {
                this._connection.Dispose();
            }
            this._command = null;
            this._dataAdapter = null;
            //Deja una conexión nueva, cerrada, para que la instancia pueda abrirse otra vez.
            this._connection = new NpgsqlConnection();
        } catch (NpgsqlException nException) {
            //Establece mensaje ed error y numero de error.
            this.MensajeError = nException.Message;
            this.NumeroError = nException.ErrorCode;
        } catch (Exception eException)
        {
            //Establece mensaje ed error y numero de error.
            this.MensajeError = eException.Message;
            this.NumeroError = -1;
        }
    }
    /// <summary>
    /// Obtiene la cantidad de registros obtenidos en la última lectura ejecutada, en un DataSet.
    /// </summary>
    /// <returns> Cantidad de registros obtenidos en la última lectura ejecutada.</returns>
    public int ObtenerNumeroRegistros()
    {
      return this.NumeroRegistros;
    }
    /// <summary>
    /// Obtiene la cantidad de filas afectadas, luego de insertar, actualizar o eliminar datos.
    /// </summary>
    /// <returns> Cantidad de filas afectadas en la última instruccion ejecutada.</returns>
    public int ObtenerFilasAfectadas()
    {
      return this.FilasAfectadas;
    }
  }
}
