/*
 * Lists ticket and invoice sales from the ODBC source around the current date into a ref list of
 * Ventas. Connection, query and empty-result problems are shown as messages and returned as false.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZalleVel.Controllers
{
    public class CtrlVentas
    {
        /// <summary>
        /// Per-instance connection, opened with the DSN on the first call whose connection test
        /// fails.
        /// </summary>
        ConexionODBC cnxValtanex = new ConexionODBC();

        public bool Obtener(int pIdSucursal, ref List<Ventas> pVentas)
        {
            pVentas = new List<Ventas>();

            if (!cnxValtanex.Probar() && !cnxValtanex.Abrir(ParametrosGenerales.DSNValtanex))
            {
                MetodosGenerales.MensajeError("Hubo un error al intentar establecer conexión con la BD.");
                return false;
            }

            // The window runs from 31 days before now to 31 days after; the yyyy-MM-dd format
            // drops the time of day, so whole days are compared.
            DateTime fechaIni = DateTime.Now.AddDays(-31);
            DateTime fechaFin = DateTime.Now.AddDays(31);

            // Tickets and invoices are combined with UNION ALL, and each row's total is the sum of
            // six payment columns of its comanda. Fecha comes from the ticket for tickets and from
            // the comanda for invoices, and the date window filters on it. Ordering by
            // TipoDocumento puts FACTURA rows before TICKET rows.
            string query = @"SELECT IdComanda, IdEmpresa, IdSucursal, TipoDocumento, NumeroDocumento, Fecha, FechaVenta, Total FROM (SELECT CM.comanda_id AS IdComanda, CM.empresa_id AS IdEmpresa, 0 AS IdSucursal, 'TICKET' AS TipoDocumento, TK.documento AS NumeroDocumento, TK.fecha AS Fecha, TK.fecha_caja AS FechaVenta, (CM.EFECTIVO + CM.CHEQUE + CM.REMESA + CM.CREDITO + CM.TARJETA + CM.PROPINA) AS Total FROM valtanex.ticket AS TK INNER JOIN valtanex.comanda AS CM ON CM.comanda_id = TK.comanda_id UNION ALL SELECT CM.comanda_id AS IdComanda, CM.empresa_id AS IdEmpresa, 0 AS IdSucursal, 'FACTURA' AS TipoDocumento, FC.documento AS NumeroDocumento, CM.fecha AS Fecha, FC.fecha AS FechaVenta, (CM.EFECTIVO + CM.CHEQUE + CM.REMESA + CM.CREDITO + CM.TARJETA + CM.PROPINA) AS Total FROM valtanex.factura AS FC INNER JOIN valtanex.comanda AS CM ON CM.comanda_id = FC.comanda_id) AS TMP WHERE Fecha >= '" + fechaIni.ToString("yyyy-MM-dd") + "' AND Fecha < '" + fechaFin.ToString("yyyy-MM-dd") + "' ORDER BY TipoDocumento, Fecha, NumeroDocumento;";

            DataTable dt = new DataTable();
            if (!cnxValtanex.Seleccionar(ref dt, query))
            {
                MetodosGenerales.MensajeError(cnxValtanex.MensajeError);
                return false;
            }

            // An empty window is reported as information, not an error, and returns false.
            if (dt.Rows.Count <= 0)
            {
                MetodosGenerales.MensajeInformacion("No se encontraron ventas en los últimos dias, por favor verificar.");
                return false;
            }

            pVentas = MetodosGenerales.DataTableToList<Ventas>(dt);
            return true;
        }
    }
}
