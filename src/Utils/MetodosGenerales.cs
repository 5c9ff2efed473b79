using DevExpress.Data.Filtering;
using DevExpress.XtraReports.UI;
using ZalleVel.Controllers;
using ZalleVel.Models;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Npgsql;
using NpgsqlTypes;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZalleVel.Utils
{
    /// <summary>
    /// Clase que agrupa metodos generales para ser accedidos desde distintos lugares.
    /// </summary>
    public static class MetodosGenerales
    {
        /// <summary>
        /// Base de datos SQL utilizada para ejecutar consultas.
        /// </summary>
        public static SqlDatabase sqlDatabase;

        /// <summary>
        /// Método para inicializar los parametros generales.
        /// </summary>
        /// <param name="mantenerStrCnxDRADEVO">true si se desea mantener el valor actual </param>
        public static void InicializarParametros(bool mantenerStrCnxDRADEVO = false)
        {
            ParametrosGenerales.IdEmpresa = 1;
            ParametrosGenerales.IdSucursal = 31;
            ParametrosGenerales.DSNValtanex = "valtanex_sucursal";
            ParametrosGenerales.DSNWeb = "web_server_gl";
            ParametrosGenerales.TiempoBusqueda = 2000;
            ParametrosGenerales.UsuarioApi = "demo";
            
            ParametrosGenerales.StrCnxDRADEVO = mantenerStrCnxDRADEVO ? ParametrosGenerales.StrCnxDRADEVO : $@"Data Source={ Config.DataSource };
                                            Initial Catalog={ Config.DataBase };
                                            User ID={ Config.UserName };
                                            Password={ Config.Password }";
            ParametrosGenerales.Version = "Ver. " + Application.ProductVersion;
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);

            var CtrlParametros = new CtrlParametros();
            List<Parametros> Parametros = new List<Parametros>();
            if (!CtrlParametros.Obtener("", ref Parametros))
            {
                MensajeError("No se pudieron cargar los parametros generales.");
            }

            ParametrosGenerales.FormaPagoLealtad = Parametros.Where(x => x.Clave == "FDP_LEALTAD").FirstOrDefault()?.Valor;
            ParametrosGenerales.AplicaCreditoEmpleado = Convert.ToBoolean(Parametros.Where(x => x.Clave == "APL_CRED_EMPL").FirstOrDefault()?.Valor);
            ParametrosGenerales.AplicaDescuentoEmpleado = Convert.ToBoolean(Parametros.Where(x => x.Clave == "APL_DESC_EMPL").FirstOrDefault()?.Valor);
            ParametrosGenerales.AplicaAcumulacionClienteEstrella = Convert.ToBoolean(Parametros.Where(x => x.Clave == "APL_ACUM_LEALTAD").FirstOrDefault()?.Valor);
            ParametrosGenerales.AplicaCanjeClienteEstrella = Convert.ToBoolean(Parametros.Where(x => x.Clave == "APL_CANJE_LEALTAD").FirstOrDefault()?.Valor);
            ParametrosGenerales.AplicaNotificacionesCliente = Convert.ToBoolean(Parametros.Where(x => x.Clave == "APL_NOTIF_CLIEN").FirstOrDefault()?.Valor);
            ParametrosGenerales.MsjPedidoBienvenida = Parametros.Where(x => x.Clave == "MSJ_PED_BNV").FirstOrDefault()?.Valor;
            ParametrosGenerales.MsjPedidoListo = Parametros.Where(x => x.Clave == "MSJ_PED_LST").FirstOrDefault()?.Valor;
            ParametrosGenerales.SmsApiUrl = Parametros.Where(x => x.Clave == "SMS_API_URL").FirstOrDefault()?.Valor;
            ParametrosGenerales.SmsApiKey = Parametros.Where(x => x.Clave == "SMS_API_KEY").FirstOrDefault()?.Valor;
            ParametrosGenerales.AplicaCertificadoRegalo = Convert.ToBoolean(Parametros.Where(x => x.Clave == "APL_CERT_REG").FirstOrDefault()?.Valor);
            ParametrosGenerales.AplicaTokenEmpleado = Convert.ToBoolean(Parametros.Where(x => x.Clave == "APL_TOK_EMPL").FirstOrDefault()?.Valor);
            ParametrosGenerales.AplicaCuponesPromocion = Convert.ToBoolean(Parametros.Where(x => x.Clave == "APL_CUP_PROM").FirstOrDefault()?.Valor);
            ParametrosGenerales.CorreoPedidosPendientes = Parametros.Where(x => x.Clave == "COR_PED_PEND").FirstOrDefault()?.Valor;
            ParametrosGenerales.UriAPILealtad = Parametros.Where(x => x.Clave == "FS_API_URL").FirstOrDefault()?.Valor;
            ParametrosGenerales.UriApiOKY = Parametros.Where(x => x.Clave == "OKY_API_URL").FirstOrDefault()?.Valor;
            ParametrosGenerales.ApiKeyOKY = Parametros.Where(x => x.Clave == "OKY_API_KEY").FirstOrDefault()?.Valor;
            ParametrosGenerales.UsuarioOKY = Parametros.Where(x => x.Clave == "OKY_USUARIO").FirstOrDefault()?.Valor;
            ParametrosGenerales.SucursalOKY = Parametros.Where(x => x.Clave == "OKY_SUCURSAL").FirstOrDefault()?.Valor;
            ParametrosGenerales.AplicaCuponesOKY = Convert.ToBoolean(Parametros.Where(x => x.Clave == "APL_CUP_OKY").FirstOrDefault()?.Valor);
            ParametrosGenerales.StrCnxValtanexCentral = Parametros.Where(x => x.Clave == "CNX_CENTRAL").FirstOrDefault()?.Valor ?? ParametrosGenerales.StrCnxValtanexCentral;
            ParametrosGenerales.StrCnxPrimavera = Parametros.Where(x => x.Clave == "CNX_PRIMAVERA").FirstOrDefault()?.Valor ?? ParametrosGenerales.StrCnxPrimavera;
            ParametrosGenerales.StrCnxSpring = Parametros.Where(x => x.Clave == "CNX_SPRING").FirstOrDefault()?.Valor ?? ParametrosGenerales.StrCnxSpring;
            ParametrosGenerales.LlaveApi = Parametros.Where(x => x.Clave == "API_LLAVE").FirstOrDefault()?.Valor;
            ParametrosGenerales.UriCotizador = Parametros.Where(x => x.Clave == "COT_API_URL").FirstOrDefault()?.Valor ?? ParametrosGenerales.UriCotizador;
            ParametrosGenerales.ApiKeyCotizador = Parametros.Where(x => x.Clave == "COT_API_KEY").FirstOrDefault()?.Valor ?? ParametrosGenerales.ApiKeyCotizador;
            ParametrosGenerales.UriAPIEmpleados = Parametros.Where(x => x.Clave == "EMP_API_URL").FirstOrDefault()?.Valor ?? ParametrosGenerales.UriAPIEmpleados;
            MailProvider.Server = Parametros.Where(x => x.Clave == "SMTP_SERVIDOR").FirstOrDefault()?.Valor ?? MailProvider.Server;
            MailProvider.SMTPPort = Convert.ToInt32(Parametros.Where(x => x.Clave == "SMTP_PUERTO").FirstOrDefault()?.Valor ?? MailProvider.SMTPPort.ToString());
            MailProvider.Password = Parametros.Where(x => x.Clave == "SMTP_CLAVE").FirstOrDefault()?.Valor;
            MailProvider.UseSSL = Convert.ToBoolean(Parametros.Where(x => x.Clave == "SMTP_SSL").FirstOrDefault()?.Valor ?? MailProvider.UseSSL.ToString());
        }

        /// <summary>
        /// Método para mostrar mensajes de error.
        /// </summary>
        /// <param name="pTexto">texto del mensaje</param>
        /// <param name="pPregunta">boleano para abilitar el modo de pregunta</param>
        /// <param name="pWindow">referencia a la ventana que invoca al método</param>
        public static DialogResult MensajeError(string pTexto, bool pPregunta = false, IWin32Window pWindow = null)
        {
            if (pPregunta)
            {
                return MessageBox.Show(pWindow, pTexto, "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
            }
            else
            {
                return MessageBox.Show(pWindow, pTexto, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Método para mostrar mensajes de información.
        /// </summary>
        /// <param name="pTexto">texto del mensaje</param>
        /// <param name="pPregunta">boleano para abilitar el modo de pregunta</param>
        /// <param name="pWindow">referencia a la ventana que invoca al método</param>
        public static DialogResult MensajeInformacion(string pTexto, bool pPregunta = false, IWin32Window pWindow = null)
        {
            if (pPregunta)
            {
                return MessageBox.Show(pWindow, pTexto, "Información", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            }
            else
            {
                return MessageBox.Show(pWindow, pTexto, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Método para mostrar mensajes de advertencia.
        /// </summary>
        /// <param name="pTexto">texto del mensaje</param>
        /// <param name="pPregunta">boleano para abilitar el modo de pregunta</param>
        /// <param name="pWindow">referencia a la ventana que invoca al método</param>
        public static DialogResult MensajeAdvertencia(string pTexto, bool pPregunta = false, IWin32Window pWindow = null)
        {
            if (pPregunta)
            {
                return MessageBox.Show(pWindow, pTexto, "Advertencia", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            else
            {
                return MessageBox.Show(pWindow, pTexto, "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Método para mostrar mensajes de pregunta.
        /// </summary>
        /// <param name="pTexto">texto del mensaje</param>
        /// <param name="pPregunta">boleano para abilitar el modo de pregunta</param>
        /// <param name="pWindow">referencia a la ventana que invoca al método</param>
        public static DialogResult MensajePregunta(string pTexto, bool pPregunta = false, IWin32Window pWindow = null)
        {
            if (pPregunta)
            {
                return MessageBox.Show(pWindow, pTexto, "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                return MessageBox.Show(pWindow, pTexto, "Pregunta", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Método para convertir un DataTable en una lista que cumpla con el entity.
        /// </summary>
        /// <typeparam name="T">Entity</typeparam>
        /// <param name="pDt">DataTable</param>
        /// <returns>Lista con los atributos del Entity.</returns>
        public static List<T> DataTableToList<T>(DataTable pDt)
        {
            var columnas = pDt.Columns.Cast<DataColumn>().Select(c => c.ColumnName.ToUpper()).ToList();
            var propiedades = typeof(T).GetProperties();
            return pDt.AsEnumerable().Select(row =>
            {
                var objeto = Activator.CreateInstance<T>();
                foreach (var pro in propiedades)
                {
                    if (columnas.Contains(pro.Name.ToUpper()))
                    {
                        if (pro.PropertyType == typeof(System.Boolean))
                        {
                            pro.SetValue(objeto, row[pro.Name].ToString() ==  "1" ? true : false);
                        }
                        else
                        {
                            pro.SetValue(objeto, row[pro.Name] == DBNull.Value ? null : Convert.ChangeType(row[pro.Name], Nullable.GetUnderlyingType(pro.PropertyType) ?? pro.PropertyType));
                        }
                    }
                }
                return objeto;
            }).ToList();
        }

        /// <summary>
        /// Método para convertir un IDataReader en una lista generica que cumpla con el entity.
        /// </summary>
        /// <typeparam name="T">Entity</typeparam>
        /// <param name="pDr">IDataReader que debe de contener el DataReader con los datos de la consulta</param>
        /// <returns>Lista con los atributos del Entity.</returns>
        public static List<T> GetEntityList<T>(IDataReader pDr) where T : new()
        {
            var type = typeof(T);
            var entityList = new List<T>();
            var info = new Dictionary<string, PropertyInfo>();
            foreach (var propInfo in type.GetProperties())
            {
                info[propInfo.Name.ToUpper()] = propInfo;
            }

            var name = "";


            try
            {
                while (pDr.Read())
                {
                    var newObject = new T();

                    for (var index = 0; index < pDr.FieldCount; index++)
                    {
                        string columnName = pDr.GetName(index).ToUpper();
                        PropertyInfo propertyInfo;
                        info.TryGetValue(columnName, out propertyInfo);

                        if (propertyInfo != null && propertyInfo.CanWrite)
                        {
                            name = info[pDr.GetName(index).ToUpper()].Name + " info.Name";
                            if (info[pDr.GetName(index).ToUpper()].Name == propertyInfo.Name && pDr.GetValue(index) != null && pDr.GetValue(index) != DBNull.Value)
                            {
                                if (propertyInfo.PropertyType == typeof(System.Boolean))
                                {
                                    propertyInfo.SetValue(newObject, pDr.GetValue(index), null);
                                }
                                else
                                {
                                    propertyInfo.SetValue(newObject, pDr.GetValue(index), null);
                                }
                            }
                        }
                    }
                    entityList.Add(newObject);
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException(name + " - " + ex.Message, ex);
            }
            finally
            {
                pDr.Close();
            }

            return entityList;
        }

        /// <summary>
        /// Método para convertir Xml string a un entity generico.
        /// </summary>
        /// <typeparam name="T">Entity de tipo de dato de salida, puede ser cualquier Entity y se tiene que mapear en base al <paramref name="pInput"/></typeparam>
        /// <param name="pInput">Xml a deserelizar.</param>
        /// <param name="pRoot">Root del Xml.</param>
        public static T XMLToEntity<T>(string pInput, string pRoot) where T : class
        {
            XmlSerializer ser = new XmlSerializer(typeof(T), new XmlRootAttribute(pRoot));
            using (StringReader sr = new StringReader(pInput))
            {
                return (T)ser.Deserialize(sr);
            }
        }

        /// <summary>
        /// Método para convertir XML string dentro de un entity generico.
        /// </summary>
        /// <typeparam name="T">Entity de entrada, cualquier tipo de dato.</typeparam>
        /// <param name="pEntity">Entity de entrada, cualquier tipo de dato.</param>
        public static string EntityToXML<T>(T pEntity)
        {
            XmlSerializer ser = new XmlSerializer(pEntity.GetType());
            using (StringWriter textWriter = new StringWriter())
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");

                ser.Serialize(textWriter, pEntity, ns);
                return textWriter.ToString().Replace("utf-16", "UTF-8");
            }
        }

        /// <summary>
        /// Método para guardar un archivo
        /// </summary>
        /// <param name="pPath">ruta del archivo</param>
        /// <param name="pContent">contenido del archivo a escribir</param>
        /// <param name="pReplace">boleano para saber si se debe de crear o sobreescribir el archivo</param>
        ///<returns>
        ///<list type="">
        ///<item>verdadero si se realizo el proceso exitosamente</item>
        ///<item>falso si no se realizo el proceso exitosamente</item>
        ///</list>
        ///</returns>
        public static bool SaveFile(string pPath, string pContent, bool pReplace)
        {
            try
            {
                if (!File.Exists(pPath))
                {
                    throw new Exception("Archivo no existe.");
                }

                using (FileStream fs = File.Create(pPath))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.WriteLine(pContent);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                MensajeError(ex.Message);
                return false;
            }
        }

        public static async Task<bool> SaveFileAsync(string pPath, string pContent, bool pReplace)
        {
            bool respuesta = false;
            await Task.Run(() => {
                try
                {
                    if (!File.Exists(pPath))
                    {
                        throw new Exception("Archivo no existe.");
                    }

                    using (FileStream fs = File.Create(pPath))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(pContent);
                            respuesta = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MensajeError(ex.Message);
                    respuesta = false;
                }
            });
            return respuesta;
        }
        /// <summary>
        /// Método para eliminar un archivo
        /// </summary>
        /// <param name="pPath">ruta del archivo</param>
        /// <param name="pFile">nombre del archivo</param>
        ///<returns>
        ///<list type="">
        ///<item>verdadero si se realizo el proceso exitosamente</item>
        ///<item>falso si no se realizo el proceso exitosamente</item>
        ///</list>
        ///</returns>
        public static bool DeleteFile(string pPath, string pFile)
        {
            try
            {
                if (!File.Exists(pPath + "/" + pFile))
                {
                    throw new Exception("Archivo no existe.");
                }

                File.Delete(pPath + "/" + pFile);
                return true;
            }
            catch (Exception ex)
            {
                MensajeError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Método para crear un archivo
        /// </summary>
        /// <param name="pPath">ruta del archivo</param>
        /// <param name="pFile">nombre del archivo</param>
        /// <param name="pContent">contenido del archivo a escribir</param>
        /// <param name="pReplace">boleano para saber si se debe de crear o sobreescribir el archivo</param>
        ///<returns>
        ///<list type="">
        ///<item>verdadero si se realizo el proceso exitosamente</item>
        ///<item>falso si no se realizo el proceso exitosamente</item>
        ///</list>
        ///</returns>
        public static bool CreateFile(string pPath, string pFile, string pContent, bool pReplace)
        {
            try
            {
                if (!Directory.Exists(pPath))
                {
                    throw new Exception("Ruta de creacion no existe.");
                }

                using (FileStream fs = File.Create(pPath + pFile))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.WriteLine(pContent);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                MensajeError(ex.Message);
                return false;
            }
        }

        public static async Task<bool> CreateFileAsync(string pPath, string pFile, string pContent, bool pReplace)
        {
            bool respuesta = true;
            await Task.Run(() => {
                try
                {
                    if (!Directory.Exists(pPath))
                    {
                        throw new Exception("Ruta de creacion no existe.");
                    }

                    using (FileStream fs = File.Create(pPath + pFile))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(pContent);
                            respuesta = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MensajeError(ex.Message);
                    respuesta = false;
                }
            });
            return respuesta;
            
        }

        /// <summary>
        /// Método para buscar un archivo
        /// </summary>
        /// <param name="pPath">ruta del archivo</param>
        /// <param name="pFile">nombre del archivo</param>
        ///<returns>
        ///<list type="">
        ///<item>verdadero si se realizo el proceso exitosamente</item>
        ///<item>falso si no se realizo el proceso exitosamente</item>
        ///</list>
        ///</returns>
        public static bool SearchFile(string pPath, string pFile)
        {
            return File.Exists(pPath + "/" + pFile);
        }

        /// <summary>
        /// Método para consultar si el archivo esta bloqueado.
        /// </summary>
        /// <param name="pFile">>ruta y archivo que queremos consultar</param>
        ///<returns>
        ///<list type="">
        ///<item>verdadero si el archivo esta bloqueado en modo lectura</item>
        ///<item>falso si el archivo no esta bloqueado</item>
        ///</list>
        ///</returns>
        public static bool LockedFile(string pPath, string pFile)
        {
            try
            {
                FileInfo fi = new FileInfo(pPath + "/" + pFile);
                using (FileStream stream = fi.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (IOException)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Método para mostrar el cuadro de dialogo input box
        /// </summary>
        /// <param name="pTitle">titulo del formulario</param>
        /// <param name="pPromptText">texto de ayuda en el formulario</param>
        /// <param name="pIsPassword">pIsPassword agrega asteriscos al escribir en la caja.</param>
        /// <param name="pValue">texto que regresará el formulario</param>
        /// <returns>regresa un control de tipo <see cref="DialogResult"/></returns>
        public static DialogResult InputBox(string pTitle, string pPromptText, bool pIsPassword, ref string pValue)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = pTitle;
            label.Text = pPromptText;
            textBox.Text = pValue;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            if (pIsPassword)
                textBox.PasswordChar = '*';

            form.ClientSize = new System.Drawing.Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            form.ClientSize = new System.Drawing.Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            pValue = textBox.Text;
            return dialogResult;
        }

        /// <summary>
        /// Método para convertir un Dictionary en un Entity generico.
        /// </summary>
        /// <typeparam name="T">Entity de tipo de dato de salida, puede ser cualquier Entity y se tiene que mapear en base al <paramref name="pDictionary"/></typeparam>
        /// <param name="pDictionary">Diccionario de entrada</param>
        public static T DictionaryToEntity<T>(Dictionary<string, string> pDictionary) 
            where T : class
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(pDictionary, Newtonsoft.Json.Formatting.Indented));
        }

        /// <summary>
        /// metodo que me regresa un string, indicando la version que se esta utilizando.
        /// </summary>
        public static string GetVersion()
        {
           return Application.ProductVersion;
        }

        /// <summary>
        /// Clase que nos permite acceder a los filtros de busqueda de tipo SQL.
        /// </summary>
        public class AttributeTypeSQL : Attribute
        {
            /// <summary>
            /// Propiedad que determina que campo se deberia de saltar al armar los filtros.
            /// </summary>
            public bool TypeSql { get; set; }

            /// <summary>
            /// Constructor que construye el objeto <see cref="AttributeTypeSQL"/> para realizar filtros dependiendo del tipo.
            /// </summary>
            /// <param name="isTypeSql">Es de tipo SQL, indica que debe de ser true. En caso de ser de tipo heredado indicar false.</param>
            public AttributeTypeSQL(bool isTypeSql)
            {
                this.TypeSql = isTypeSql;
            }
        }

        /// <summary>
        /// Método para convertir una lista en un datatable.
        /// </summary>
        /// <typeparam name="T">Entity a realizar el datatable.</typeparam>
        /// <param name="pItems">Lista del entity a realizar el datatable.</param>
        public static DataTable ToDataTable<T>(IEnumerable<T> pItems)
        {
            DataTable dt = new DataTable(typeof(T).Name);
            List<PropertyInfo> properties = new List<PropertyInfo>();
            PropertyInfo[] propertyInfo = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            int columns = 0;
            foreach (PropertyInfo pi in propertyInfo)
            {
                if (pi.GetCustomAttribute(typeof(AttributeTypeSQL)) is AttributeTypeSQL)
                {
                    continue;
                }

                Type type = pi.PropertyType.IsGenericType && pi.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>)
                          ? Nullable.GetUnderlyingType(pi.PropertyType)
                          : pi.PropertyType;

                dt.Columns.Add(pi.Name, type);

                properties.Add(pi);
                columns++;
            }

            foreach (T item in pItems)
            {
                object[] values = new object[columns];
                int i = 0;

                foreach (PropertyInfo pi in properties)
                {
                    if (pi.GetCustomAttribute(typeof(AttributeTypeSQL)) is AttributeTypeSQL)
                    {
                        continue;
                    }

                    values[i] = pi.GetValue(item, null);
                    i++;
                }

                dt.Rows.Add(values);
            }

            return dt;
        }

        /// <summary>
        /// Método para Realizar ping a un host.
        /// </summary>
        /// <param name="pDestination">Dirección a la que se le realiz el ping. Ejemplo: 8.8.8.8, 203.0.113.1, www.google.com.</param>
        public static async Task<bool> PingAsync(string pDestination)
        {
            return await PingAsync(pDestination, 0);
        }

        private static async Task<bool> PingAsync(string pDestination, int pAttempts)
        {
            bool result = false;
            var attempts = pAttempts;
            var timeoutStep = 1000;
            var timeout = 100000;
            var maxAttempts = 3;

            try
            {
                attempts += 1;
                var ping = new System.Net.NetworkInformation.Ping();
                var extraTimeout = attempts <= maxAttempts ? attempts * timeoutStep : timeout;
                var reply = await ping.SendPingAsync(pDestination, 3000 + extraTimeout);
                result = reply.Status == System.Net.NetworkInformation.IPStatus.Success;

                if (attempts <= maxAttempts && !result)
                {
                    result = await PingAsync(pDestination, attempts);
                }

                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Método para validar la conexión a centuría central.
        /// </summary>
        public static async Task<bool> TestValtanexCentralCnx()
        {
            ConexionPgSQL conexion = new ConexionPgSQL();
            bool response = false;
            await Task.Run(() =>
            {
                response = conexion.Abrir(ParametrosGenerales.StrCnxValtanexCentral);
                conexion.Cerrar();
            });
            return response;
        }

        /// <summary>
        /// Método de extensión para colocar strings de conexión desde fuera a los reportes.
        /// </summary>
        /// <param name="report">El reporte al que se le cargara un strConn.</param>
        /// <param name="reportFullName">el nombre completo del reporte (incluyendo su ruta).</param>
        /// <param name="strConn">string de conexión que se utilizara.</param>
        public static void PrepareReportFromFile(this XtraReport report, string reportFullName, string strConn)
        {
            report.LoadLayout(reportFullName);
            if (report.DataSource == null)
            {
                return;
            }

            var parameters = new DevExpress.DataAccess.ConnectionParameters.CustomStringConnectionParameters
                                ("XpoProvider=MSSqlServer;"+strConn);
            (report.DataSource as DevExpress.DataAccess.Sql.SqlDataSource).ConnectionParameters = parameters;
        }

        /// <summary>
        /// Método para obtener el Préview.
        /// </summary>
        /// <param name="report">Reporte del cual se realizará el preview.</param>
        public static ReportPrintTool GetReportPrintTool(XtraReport report)
        {
            ReportPrintTool reportPrintTool = new ReportPrintTool(report, false);
            reportPrintTool.PreviewRibbonForm.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.Open, DevExpress.XtraPrinting.CommandVisibility.None);
            reportPrintTool.PreviewRibbonForm.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.Print, DevExpress.XtraPrinting.CommandVisibility.None);
            reportPrintTool.PreviewRibbonForm.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.PageSetup, DevExpress.XtraPrinting.CommandVisibility.None);
            reportPrintTool.PreviewRibbonForm.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.PrintDirect, DevExpress.XtraPrinting.CommandVisibility.None);
            reportPrintTool.PreviewRibbonForm.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.SendFile, DevExpress.XtraPrinting.CommandVisibility.None);
            return reportPrintTool;
        }

        /// <summary>
        /// Método para obtener la ruta de ejecución.
        /// </summary>
        public static string ObtenerRutaEjecutable()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Método para obtener la ruta del reporte.
        /// </summary>
        /// <param name="reporte">Nombre del reporte.</param>
        public static string ObtenerRutaReporte(string reporte)
        {
            return Path.Combine(ObtenerRutaEjecutable(), reporte);
        }

        /// <summary>
        /// Método para generar el Pin.
        /// </summary>
        /// <param name="length">Largo del pin.</param>
        public static string GetRandomPin(int length)
        {
            // Creating a random string
            string pin = string.Empty;
            
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < length; i++)
                {
                    random.GetBytes(buffer);
                    pin = pin + (BitConverter.ToUInt32(buffer, 0) % 10).ToString();
                }
            }

            return pin;
        }

        /// <summary>
        /// Método para convertir un List<Dictionary<string, object> en DataTable.
        /// </summary>
        /// <param name="list">Lista de diccionaros.</param>
        public static DataTable DictionaryToDataTable(List<Dictionary<string, object>> list)
        {
            DataTable table = new DataTable();

            if (list.Count == 0)
                return table;

            // Crear columnas a partir de las claves del primer diccionario
            foreach (string key in list[0].Keys)
            {
                table.Columns.Add(key, typeof(object));
            }

            // Agregar filas
            foreach (var dict in list)
            {
                DataRow row = table.NewRow();
                foreach (var kv in dict)
                {
                    row[kv.Key] = kv.Value ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }

            return table;
        }

        /// <summary>
        /// Método para obtener el ultimo folio de pedido.
        /// </summary>
        /// <returns>Retorna el folio de tipo <see cref="int"/>.</returns>
        public static int ObtenerFO()
        {
            try
            {
                return Convert.ToInt32(sqlDatabase.ExecuteScalar("SP_OBTENERIDFRONT"));
            }
            catch (Exception ex)
            {
                MensajeError(ex.Message);
                return 0;
            }
        }

    }
}
