using System;
using System.Collections.Generic;
using ZalleVel.Models;
using System.Data;
using ZalleVel.Utils;
using System.Threading.Tasks;
using System.Globalization;

namespace ZalleVel.Controllers
{
    public class CtrlCertificados
    {
        ConexionPgSQL cnxPgSQL = new ConexionPgSQL();
        
        /// <summary>
        /// Método que obtiene un cerificado de Valtanex
        /// </summary>
        /// <param name="pBanda">Banda del Certificado</param>
        /// <returns>Lista de certificados</returns>
        public List<Certificados> ObtenerValtanex(string pBanda)
        {
            var lst = new List<Certificados>();
            if (!cnxPgSQL.Probar() && !cnxPgSQL.Abrir(ParametrosGenerales.StrCnxValtanexCentral))
            {
                MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.", false);
                return lst;
            }
            var strSql = "SELECT certificado_id AS idcertificado, empresa_id AS idempresa, pin, banda, valor, estatus, impreso, fecha_creacion AS fechacreacion " +
                         "FROM valtanex.certificado " +
                         "WHERE UPPER(banda) = UPPER('" + (pBanda ?? "").Replace("'", "''") + "') " +
                         "AND (estatus = 1 OR estatus = 2);";
            var data = new DataTable();
            if (!cnxPgSQL.Seleccionar(ref data, strSql))
            {
                MetodosGenerales.MensajeError(cnxPgSQL.MensajeError, false);
                return lst;
            }
            lst = MetodosGenerales.DataTableToList<Certificados>(data);
            return lst;
        }

        /// <summary>
        /// Método que obtiene un cerificado de Valtanex
        /// </summary>
        /// <param name="pIdCertificado">Identificador del Certificado</param>
        /// <returns>Lista de certificados</returns>
        public List<Certificados> ObtenerValtanex(int pIdCertificado)
        {
            var lst = new List<Certificados>();
            if (!cnxPgSQL.Probar() && !cnxPgSQL.Abrir(ParametrosGenerales.StrCnxValtanexCentral))
            {
                MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.", false);
                return lst;
            }
            var strSql = "SELECT certificado_id AS idcertificado, empresa_id AS idempresa, pin, banda, valor, estatus, impreso, fecha_creacion AS fechacreacion " +
                         "FROM valtanex.certificado " +
                         "WHERE certificado_id = " + pIdCertificado.ToString() + 
                         " AND (estatus = 1 OR estatus = 2);";
            var data = new DataTable();
            if (!cnxPgSQL.Seleccionar(ref data, strSql))
            {
                MetodosGenerales.MensajeError(cnxPgSQL.MensajeError, false);
                return lst;
            }
            lst = MetodosGenerales.DataTableToList<Certificados>(data);
            return lst;
        }

        /// <summary>
        /// Método que obtiene un cerificado de Valtanex de manera asincrona
        /// </summary>
        /// <param name="pIdCertificado">Identificador del Certificado</param>
        /// <returns>Lista de certificados</returns>
        public async Task<List<Certificados>> ObtenerValtanexAsync(int pIdCertificado)
        {
            List<Certificados> lst = new List<Certificados>();
            await Task.Run(() => 
            {
                if (!cnxPgSQL.Probar() && !cnxPgSQL.Abrir(ParametrosGenerales.StrCnxValtanexCentral))
                {
                    MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.", false);
                    return;
                }
                var strSql = "SELECT certificado_id AS idcertificado, empresa_id AS idempresa, pin, banda, valor, estatus, impreso, fecha_creacion AS fechacreacion " +
                             "FROM valtanex.certificado " +
                             "WHERE certificado_id = " + pIdCertificado.ToString() + 
                             " AND (estatus = 1 OR estatus = 2);";
                var data = new DataTable();
                if (!cnxPgSQL.Seleccionar(ref data, strSql))
                {
                    MetodosGenerales.MensajeError(cnxPgSQL.MensajeError, false);
                    return;
                }
                lst = MetodosGenerales.DataTableToList<Certificados>(data);
            }); 
            return lst;
        }

        /// <summary>
        /// Método que actualiza el monto de un certificado
        /// </summary>
        /// <param name="pIdCertificado">Identificador del Certificado</param>
        /// <param name="pMonto">Monto del Certificado</param>
        /// <param name="pTipo">Tipo de Actualización</param>
        /// <returns>Booleano de Verificación</returns>
        public bool ActualizarValtanex(int pIdCertificado, decimal pMonto, int pTipo)
        {
            if (!cnxPgSQL.Probar() && !cnxPgSQL.Abrir(ParametrosGenerales.StrCnxValtanexCentral))
            {
                MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.", false);
                return false;
            }
            pMonto = pTipo == 1 ? pMonto : pMonto * -1;
            var strSql = "UPDATE valtanex.certificado " +
                         "SET valor = valor + " + pMonto.ToString("F2", CultureInfo.InvariantCulture) +
                         " WHERE certificado_id = " + pIdCertificado.ToString() + ";";
            return cnxPgSQL.Ejecutar(strSql);
        }

        /// <summary>
        /// Método que actualiza el monto de un certificado de manera asincrona
        /// </summary>
        /// <param name="pIdCertificado">Identificador del Certificado</param>
        /// <param name="pMonto">Monto del Certificado</param>
        /// <param name="pTipo">Tipo de Actualización</param>
        /// <returns>Booleano de Verificación</returns>
        public async Task<bool> ActualizarValtanexAsync(int pIdCertificado, decimal pMonto, int pTipo)
        {
            bool respuesta = false;
            await Task.Run(() => 
            {
                if (!cnxPgSQL.Probar() && !cnxPgSQL.Abrir(ParametrosGenerales.StrCnxValtanexCentral))
                {
                    MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.", false);
                    respuesta = false;
                }
                pMonto = pTipo == 1 ? pMonto : pMonto * -1;
                var strSql = "UPDATE valtanex.certificado " +
                             "SET valor = valor + " + pMonto.ToString("F2", CultureInfo.InvariantCulture) +
                             " WHERE certificado_id = " + pIdCertificado.ToString() + ";";
                respuesta = cnxPgSQL.Ejecutar(strSql);
            });
            return respuesta;
        }
    }
}
