using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlMotivosDescuento
    {
        public static SqlDatabase sqlDatabase;

        public CtrlMotivosDescuento()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        public List<MotivosDescuento> Obtener()
        {
            List<MotivosDescuento> motivosDescuento = new List<MotivosDescuento>();

            try
            {
                using (IDataReader motivosDescuentoReader = sqlDatabase.ExecuteReader("SP_OBTENERMOTIVOSDESCUENTO"))
                {
                    motivosDescuento = MetodosGenerales.GetEntityList<MotivosDescuento>(motivosDescuentoReader);
                    motivosDescuentoReader.Close();
                }

                return motivosDescuento;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeAdvertencia(ex.Message);
                return motivosDescuento;
            }
        }

        public async Task AplicarAsync(DocumentoVenta pDocumentoVenta, int pIdMotivoDto)
        {
            await Task.Run(() =>
            {
                sqlDatabase.ExecuteNonQuery("SP_APLICARDESCUENTOMINUTASCAB", pDocumentoVenta.Sala, pDocumentoVenta.Mesa, pDocumentoVenta.CodCliente, pIdMotivoDto);
            });
        }
    }
}
