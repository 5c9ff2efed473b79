/*
 * Passes a sale document's FO, Serie, Numero and N to SP_INSERTARMEMBRESIASTRANSACCIONES on the
 * StrCnxDRADEVO database, synchronously and without catching errors.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace ZalleVel.Controllers
{
    public class CtrlLealtad
    {
        public static SqlDatabase sqlDatabase;

        public CtrlLealtad()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        public void Procesar(DocumentoVenta pDocumentoVenta)
        {
                // The affected-row count from ExecuteNonQuery is discarded, so only an exception
                // signals failure to the caller.
                sqlDatabase.ExecuteNonQuery("SP_INSERTARMEMBRESIASTRANSACCIONES",
                                               pDocumentoVenta.FO,
                                               pDocumentoVenta.Serie,
                                               pDocumentoVenta.Numero,
                                               pDocumentoVenta.N);
        }
    }
}
