/*
 * Reads and adjusts gift certificates in a central PostgreSQL database through the ConexionPgSQL
 * helper, using SQL text built in place instead of stored procedures. Every method first checks
 * the instance's connection with Probar; only when that fails does it open one with the central
 * connection string. If opening fails too, an error message is shown and an empty list or false is
 * returned. Lookups return only certificates whose estatus is 1 or 2, mapped into Certificados,
 * while the update methods add or subtract an amount on the stored valor.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZalleVel.Controllers
{
    /// <summary>
    /// Controller de Certificado de Valtanex
    /// </summary>
    public class CtrlCertificados
    {
        /// <summary>
        /// One helper per controller instance, reused by every call. Concurrent async calls on the
        /// same instance therefore test, open and use the same connection.
        /// </summary>
        private ConexionPgSQL cnxPgSQL = new ConexionPgSQL();

        /// <summary>
        /// Constructor del Controller
        /// </summary>
        public CtrlCertificados()
        { 
        }

        /// <summary>
        /// Obtiener los certificados de Valtanex
        /// </summary>
        /// <param name="pBanda">Banda del certificado</param>
        /// <returns>Lista de Certificados</returns>
        public List<Certificados> ObtenerValtanex(string pBanda)
        {
            List<Certificados> lista = new List<Certificados>();
            // The nested ifs make Abrir run only when Probar reports false, so a connection that
            // already works is reused as it is.
            if (!cnxPgSQL.Probar())
                if (!cnxPgSQL.Abrir(ParametrosGenerales.StrCnxValtanexCentral))
                {
                    MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.", false, null);
                    return lista;
                }

            // The aliases give the result columns the names used when the table is turned into
            // Certificados. The band is compared without regard to case by applying UPPER to both
            // sides, and a null band becomes an empty string. Each single quote is doubled, so
            // O'NEIL is sent as 'O''NEIL' and stays inside the literal.
            string query = "SELECT certificado_id AS idcertificado, " +
                                 "empresa_id AS idempresa, " +
                                 "pin, " +
                                 "banda, " +
                                 "valor, " +
                                 "estatus, " +
                                 "impreso, " +
                                 "fecha_creacion AS fechacreacion " +
                                 "FROM valtanex.certificado " +
                                 "WHERE UPPER(banda) = UPPER('" + (pBanda ?? string.Empty).Replace("'", "''") + "') " +
                                 "AND (estatus = 1 OR estatus = 2);";

            DataTable dtCertificados = new DataTable();
            //Ejecuto la consulta en la BD.
            if (!cnxPgSQL.Seleccionar(ref dtCertificados, query))
            {
                // On a failed query, the helper's own MensajeError text is shown and the empty
                // list is returned.
                MetodosGenerales.MensajeError(cnxPgSQL.MensajeError, false, null);
                return lista;
            }


            // All matching rows are returned; an unknown band, or one whose certificates have
            // another estatus, gives an empty list.
            lista = MetodosGenerales.DataTableToList<Certificados>(dtCertificados);
            return lista;
        }

        /// <summary>
        /// Obtiene un certificado según el parametro ID del certificado
        /// </summary>
        /// <param name="pIdCertificado">Id del certificado de regalo</param>
        /// <returns>Lista de certificados</returns>
        public List<Certificados> ObtenerValtanex(int pIdCertificado)
        {
            List<Certificados> lista = new List<Certificados>();
            if (!cnxPgSQL.Probar())
                if (!cnxPgSQL.Abrir(ParametrosGenerales.StrCnxValtanexCentral))
                {
                    MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.", false, null);
                    return lista;
                }

            // The integer id is written as its decimal text, so it needs no quoting. The same
            // estatus filter applies, so a certificate outside 1 or 2 is not found.
            string query = "SELECT certificado_id AS idcertificado, " +
                                 "empresa_id AS idempresa, " +
                                 "pin, " +
                                 "banda, " +
                                 "valor, " +
                                 "estatus, " +
                                 "impreso, " +
                                 "fecha_creacion AS fechacreacion " +
                                 "FROM valtanex.certificado " +
                                 "WHERE certificado_id = " + pIdCertificado.ToString() + " AND (estatus = 1 OR estatus = 2);";

            DataTable dtCertificados = new DataTable();
            //Ejecuto la consulta en la BD.
            if (!cnxPgSQL.Seleccionar(ref dtCertificados, query))
            {
                MetodosGenerales.MensajeError(cnxPgSQL.MensajeError, false, null);
                return lista;
            }


            lista = MetodosGenerales.DataTableToList<Certificados>(dtCertificados);
            return lista;
        }

        /// <summary>
        /// Obtiene un certificado según el parametro ID del certificado
        /// </summary>
        /// <param name="pIdCertificado">Id del certificado de regalo</param>
        /// <returns>Lista de certificados</returns>
        public async Task<List<Certificados>> ObtenerValtanexAsync(int pIdCertificado)
        {
            List<Certificados> lst = new List<Certificados>();
            await Task.Run(() =>
            {
                if (!cnxPgSQL.Probar())
                    if (!cnxPgSQL.Abrir(ParametrosGenerales.StrCnxValtanexCentral))
                    {
                        MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.", false, null);
                        // This return only leaves the lambda; lst keeps the empty list created
                        // above, and the method returns that.
                        return; 
                    }

                string query = "SELECT certificado_id AS idcertificado, " +
                                     "empresa_id AS idempresa, " +
                                     "pin, " +
                                     "banda, " +
                                     "valor, " +
                                     "estatus, " +
                                     "impreso, " +
                                     "fecha_creacion AS fechacreacion " +
                                     "FROM valtanex.certificado " +
                                     "WHERE certificado_id = " + pIdCertificado.ToString() + " AND (estatus = 1 OR estatus = 2);";

                DataTable dtCertificados = new DataTable();
                //Ejecuto la consulta en la BD.
                if (!cnxPgSQL.Seleccionar(ref dtCertificados, query))
                {
                    MetodosGenerales.MensajeError(cnxPgSQL.MensajeError, false, null);
                    // Same as above: after showing the query error, the method returns the empty
                    // list.
                    return; 
                }


                lst = MetodosGenerales.DataTableToList<Certificados>(dtCertificados);
            });
            return lst;
            
        }

        /// <summary>
        /// Actualizar Certificado Valtanex
        /// </summary>
        /// <param name="pIdCertificado">Id del Certificado</param>
        /// <param name="pMonto">Monto del Certificado</param>
        /// <param name="pTipo">Tipo = 1 - Suma el monto al certificado // Otro valor - Resta el monto del certificado</param>
        public bool ActualizarValtanex(int pIdCertificado, decimal pMonto, int pTipo)
        {   
            if (!cnxPgSQL.Probar())
                if (!cnxPgSQL.Abrir(ParametrosGenerales.StrCnxValtanexCentral))
                {
                    MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.", false, null);
                    return false;
                }

            // pTipo 1 keeps the amount as given and any other value negates it, so one UPDATE
            // covers both directions. For example, pMonto 25.5 with pTipo 2 becomes -25.5, and the
            // statement reads valor = valor + -25.50.
            pMonto = pTipo == 1 ? pMonto : pMonto * -1;

            // F2 with the invariant culture always writes a dot and two decimals, so 10.5 becomes
            // 10.50 even where the machine's culture uses a decimal comma. The change is applied
            // to the stored value in the database, not to a value read earlier.
            string query = "UPDATE valtanex.certificado SET valor = valor + " + pMonto.ToString("F2", CultureInfo.InvariantCulture) + " WHERE certificado_id = " + pIdCertificado.ToString() + ";";

            // Returns the success flag Ejecutar reports for the statement.
            return cnxPgSQL.Ejecutar(query);
        }

        /// <summary>
        /// Metodo que actualiza el certificado de regalo en la BD de valtanex
        /// </summary>
        /// <param name="pIdCertificado">Id del Certificado</param>
        /// <param name="pMonto">Monto del certificado</param>
        /// <param name="pTipo">Tipo = 1 - Suma el monto al certificado // Otro valor - Resta el monto del certificado</param>
        /// <returns>true o false</returns>
        public async Task<bool> ActualizarValtanexAsync (int pIdCertificado, decimal pMonto, int pTipo)
        {
            bool respuesta = false;
            await Task.Run(() =>
            {
                if (!cnxPgSQL.Probar())
                    if (!cnxPgSQL.Abrir(ParametrosGenerales.StrCnxValtanexCentral))
                    {
                        MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.", false, null);
                        respuesta = false;
                        // This return leaves the lambda with respuesta false, and the method
                        // returns that value.
                        return;
                    }

                // Same sign rule and relative UPDATE as ActualizarValtanex, run on a thread-pool
                // thread.
                pMonto = pTipo == 1 ? pMonto : pMonto * -1;

                string query = "UPDATE valtanex.certificado SET valor = valor + " + pMonto.ToString("F2", CultureInfo.InvariantCulture) + " WHERE certificado_id = " + pIdCertificado.ToString() + ";";

                respuesta = cnxPgSQL.Ejecutar(query);
            });
            return respuesta;
        }
    }
}
