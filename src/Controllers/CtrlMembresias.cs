/*
 * Looks up and updates loyalty memberships in three stores: a SQL Server database reached through
 * a stored procedure, and two ODBC sources opened by DSN. The second ODBC source also holds
 * client, point and money ledgers and the API procedures for activation and points. Failures are
 * shown through MetodosGenerales messages and returned as false rather than thrown. Lookups hand
 * results back through a ref list that is first reset to an empty list. The ODBC methods build SQL
 * by concatenation, so each text value passes through EscaparTexto or EscaparTextoWeb before it is
 * embedded.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZalleVel.Controllers
{
    public class CtrlMembresias
    {
        /// <summary>
        /// Static, so it is shared by every instance of this class; each constructor call replaces
        /// it with a new SqlDatabase for StrCnxDRADEVO.
        /// </summary>
        public static SqlDatabase sqlDatabase;

        /// <summary>
        /// Per-instance ODBC connection used only by ObtenerRemoto; it is opened on the first call
        /// that finds it not working.
        /// </summary>
        ConexionODBC cnxValtanex = new ConexionODBC();
        /// <summary>
        /// Per-instance ODBC connection shared by ObtenerWeb, ActivarRemoto, ActivarWeb and
        /// InsertarPuntosWeb.
        /// </summary>
        ConexionODBC cnxWeb = new ConexionODBC();

        public CtrlMembresias()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// The three arguments are matched to SP_OBTENERMEMBRESIAS by position, so their order must
        /// follow the procedure. Returns true only when at least one row maps to a Membresias. An
        /// empty result and an exception both return false; after an exception its message has been
        /// shown and pMembresias is still the empty list.
        /// </summary>
        public bool ObtenerLocal(int pIdMembresia, string pMembresia, string pDUI, ref List<Membresias> pMembresias)
        {
            try
            {
                pMembresias = new List<Membresias>();
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERMEMBRESIAS",
                    pIdMembresia,
                    pMembresia,
                    pDUI))
                {
                    pMembresias = MetodosGenerales.GetEntityList<Membresias>(drd);
                    drd.Close();
                }

                if (pMembresias.Count <= 0) return false;
                return true;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return false;
            }
        }

        public bool ObtenerRemoto(string pMembresia, ref List<Membresias> pMembresias)
        {
            pMembresias = new List<Membresias>();
            // The connection is reopened with the DSN only when the test fails, and the method
            // gives up only if the test and the open both fail.
            if (!cnxValtanex.Probar() && !cnxValtanex.Abrir(ParametrosGenerales.DSNValtanex))
            {
                MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.");
                return false;
            }

            // Null becomes empty, and an empty value makes the first WHERE test ('' = '') true, so
            // every membership is returned; A'1 is sent as A''1 and matches only that membership.
            string membresiaSql = EscaparTexto(pMembresia);
            string sql = @"SELECT id_membresia AS IdMembresia, membresia, id_cliente AS IdCliente, dui, nombres, apellidos, pasaporte, celular, email, saldo_puntos AS SaldoPuntos, saldo_dinero AS SaldoDinero, activo, activo_cajero AS ActivoCajero, activo_cliente AS ActivoCliente, bloqueado FROM valtanex.membresias WHERE ('"+ membresiaSql + "' = '' OR membresia = '"+ membresiaSql +"');";

            DataTable dt = new DataTable();
            if (!cnxValtanex.Seleccionar(ref dt, sql))
            {
                MetodosGenerales.MensajeError(cnxValtanex.MensajeError);
                return false;
            }

            // Zero rows is shown as an informational not-found message rather than an error, but
            // still returns false.
            if (dt.Rows.Count <= 0)
            {
                MetodosGenerales.MensajeInformacion("Membresia no encontrada, por favor verificar.");
                return false;
            }

            pMembresias = MetodosGenerales.DataTableToList<Membresias>(dt);
            return true;
        }

        public bool ObtenerWeb(string pMembresia, ref List<MembresiasWeb> pMembresias)
        {
            pMembresias = new List<MembresiasWeb>();
            if (!cnxWeb.Probar() && !cnxWeb.Abrir(ParametrosGenerales.DSNWeb))
            {
                MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.");
                return false;
            }

            // Backslashes are doubled and then quotes, so a\b'c is embedded as a\\b''c.
            string membresiaSql = EscaparTextoWeb(pMembresia);
            // Each balance is the sum of entrada minus salida over the client's ledger rows from a
            // fixed year on, with COALESCE giving 0 when there are none. activo_membresia is '1'
            // only when activo, activo_cajero and activo_cliente are all '1'. The LENGTH test
            // returns no rows for a value of three characters or fewer, which ends in the
            // not-found message. The inner joins drop memberships that have no client or client
            // type.
            string sql = @"SELECT M.id_membresia, M.membresia, C.id_cliente, C.dui, C.nombres, C.apellidos, C.celular, C.email, C.fecha_nacimiento, C.id_tipo_cliente, TC.tipo_cliente, (SELECT COALESCE((SUM(entrada) - SUM(salida)), 0) FROM puntos WHERE id_cliente = C.id_cliente AND YEAR(fecha) >= 2021 ) AS saldo_puntos, (SELECT COALESCE((SUM(entrada) - SUM(salida)), 0) FROM dinero WHERE id_cliente = C.id_cliente AND YEAR(fecha) >= 2021 ) AS saldo_dinero, C.estado AS estado_cliente,  CASE WHEN(M.activo = '1' AND M.activo_cajero = '1' AND M.activo_cliente = '1') THEN '1' ELSE '0' END AS activo_membresia, M.activo, M.activo_cajero, M.activo_cliente, M.bloqueado FROM membresias AS M INNER JOIN clientes AS C ON C.id_membresia = M.id_membresia INNER JOIN tipo_cliente AS TC ON TC.id_tipo_cliente = C.id_tipo_cliente WHERE LENGTH('" + membresiaSql + "') > 3 AND (M.membresia = '" + membresiaSql + "'); ";

            DataTable dt = new DataTable();
            if (!cnxWeb.Seleccionar(ref dt, sql))
            {
                MetodosGenerales.MensajeError(cnxWeb.MensajeError);
                return false;
            }

            if (dt.Rows.Count <= 0)
            {
                MetodosGenerales.MensajeInformacion("Membresia no encontrada, por favor verificar.");
                return false;
            }

            pMembresias = MetodosGenerales.DataTableToList<MembresiasWeb>(dt);
            return true;
        }

        /// <summary>
        /// Calls sp_api_membresia_activar_cajero on cnxWeb with the membership, branch, initial
        /// points and API credentials, with the numbers embedded through ToString. The first result
        /// row decides the outcome: when its success column is false, its response text is shown
        /// and false is returned.
        /// </summary>
        public bool ActivarRemoto(string pMembresia, int pIdSucursal, decimal pPuntosIniciales)
        {
            if (!cnxWeb.Probar() && !cnxWeb.Abrir(ParametrosGenerales.DSNWeb))
            {
                MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.");
                return false;
            }

            string sql = "CALL sp_api_membresia_activar_cajero ('"+ EscaparTextoWeb(pMembresia) + "', '"+ pIdSucursal.ToString() + "', '"+ pPuntosIniciales.ToString() + "', '"+ EscaparTextoWeb(ParametrosGenerales.UsuarioApi) + "', '"+ EscaparTextoWeb(ParametrosGenerales.LlaveApi) + "');";

            DataTable dt = new DataTable();
            if (!cnxWeb.Seleccionar(ref dt, sql))
            {
                MetodosGenerales.MensajeError(cnxWeb.MensajeError);
                return false;
            }

            if (!Convert.ToBoolean(dt.Rows[0]["success"]))
            {
                MetodosGenerales.MensajeInformacion(dt.Rows[0]["response"].ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the same call as ActivarRemoto, on the same connection, and handles the result the
        /// same way.
        /// </summary>
        public bool ActivarWeb(string pMembresia, int pIdSucursal, decimal pPuntosIniciales)
        {
            if (!cnxWeb.Probar() && !cnxWeb.Abrir(ParametrosGenerales.DSNWeb))
            {
                MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.");
                return false;
            }

            string sql = "CALL sp_api_membresia_activar_cajero ('" + EscaparTextoWeb(pMembresia) + "', '" + pIdSucursal.ToString() + "', '" + pPuntosIniciales.ToString() + "', '" + EscaparTextoWeb(ParametrosGenerales.UsuarioApi) + "', '" + EscaparTextoWeb(ParametrosGenerales.LlaveApi) + "');";

            DataTable dt = new DataTable();
            if (!cnxWeb.Seleccionar(ref dt, sql))
            {
                MetodosGenerales.MensajeError(cnxWeb.MensajeError);
                return false;
            }

            if (!Convert.ToBoolean(dt.Rows[0]["success"]))
            {
                MetodosGenerales.MensajeInformacion(dt.Rows[0]["response"].ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends thirteen arguments to sp_api_membresia_insertar_puntos in the procedure's order.
        /// The sale date is formatted as yyyy-MM-dd, so its time of day is dropped. As in the
        /// activation methods, the first row's success column decides the return value, and its
        /// response column becomes the message on failure.
        /// </summary>
        public bool InsertarPuntosWeb(int pIdCliente, int pIdSucursal, int pIdComanda, decimal pEntrada, DateTime pFechaVenta, string pNumeroDocumento, string pTipoDocumento, string pMembresia, int pCajeroId, string pCajero, string pCaja) 
        {
            if (!cnxWeb.Probar() && !cnxWeb.Abrir(ParametrosGenerales.DSNWeb))
            {
                MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.");
                return false;
            }

            string sql = "CALL sp_api_membresia_insertar_puntos ('" + pIdCliente.ToString() + "', '" + pIdSucursal.ToString() + "', '" + pIdComanda.ToString() + "', '" + pEntrada.ToString() + "', '" + pFechaVenta.ToString("yyyy-MM-dd") + "', '" + EscaparTextoWeb(pNumeroDocumento.ToString()) + "', '" + EscaparTextoWeb(pTipoDocumento.ToString()) + "', '" + EscaparTextoWeb(pMembresia.ToString()) + "', '" + EscaparTextoWeb(ParametrosGenerales.UsuarioApi) + "', '" + EscaparTextoWeb(ParametrosGenerales.LlaveApi) + "', '" + pCajeroId.ToString() + "', '" + EscaparTextoWeb(pCajero) + "', '" + EscaparTextoWeb(pCaja) + "'); ";

            DataTable dt = new DataTable();
            if (!cnxWeb.Seleccionar(ref dt, sql))
            {
                MetodosGenerales.MensajeError(cnxWeb.MensajeError);
                return false;
            }

            if (!Convert.ToBoolean(dt.Rows[0]["success"]))
            {
                MetodosGenerales.MensajeInformacion(dt.Rows[0]["response"].ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its quoted SQL literal; null yields an
        /// empty string.
        /// </summary>
        private static string EscaparTexto(string pValor)
        {
            return (pValor ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Doubles backslashes first and then applies EscaparTexto; every value sent on cnxWeb goes
        /// through this.
        /// </summary>
        private static string EscaparTextoWeb(string pValor)
        {
            return EscaparTexto((pValor ?? string.Empty).Replace("\\", "\\\\"));
        }
    }
}
