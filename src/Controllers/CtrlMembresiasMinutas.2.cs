using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlMembresiasMinutas
    {
        public static SqlDatabase sqlDatabase;

        public CtrlMembresiasMinutas()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        public async Task<int> InsertarAsync(MembresiasAPI pMembresia
                                     , DocumentoVenta pDocumentoVenta, string pTokenCanje)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                respuesta = (int)sqlDatabase.ExecuteScalar("SP_INSERTARMEMBRESIAMINUTA"
                                                           , pDocumentoVenta.Sala
                                                           , pDocumentoVenta.Mesa
                                                           , pDocumentoVenta.CodCliente
                                                           , pMembresia.IdCliente
                                                           , pMembresia.Dui
                                                           , pMembresia.Membresia
                                                           , pTokenCanje
                                                           , pMembresia.SaldoPuntos
                                                           , pMembresia.SaldoDinero
                                                           );
            });
            return respuesta;
        }
        public List<MembresiasMinutas> Obtener(DocumentoVenta pDocumentoVenta)
        {
            List<MembresiasMinutas> lst = new List<MembresiasMinutas>();
            try
            {
                using (var reader = sqlDatabase.ExecuteReader("SP_OBTENERMEMBRESIAMINUTA"
                                                              , pDocumentoVenta.Sala
                                                              , pDocumentoVenta.Mesa
                                                              , pDocumentoVenta.CodCliente))
                {
                    lst = MetodosGenerales.GetEntityList<MembresiasMinutas>(reader);
                    reader.Close();
                }
                return lst;
            }
            catch (Exception)
            {
                return lst;
            }
        }
        public async Task<List<MembresiasMinutas>> ObtenerAsync(DocumentoVenta pDocumentoVenta)
        {
            List<MembresiasMinutas> lst = new List<MembresiasMinutas>();
            await Task.Run(() =>
            {
                try
                {

                    using (var reader = sqlDatabase.ExecuteReader("SP_OBTENERMEMBRESIAMINUTA"
                                                                  , pDocumentoVenta.Sala
                                                                  , pDocumentoVenta.Mesa
                                                                  , pDocumentoVenta.CodCliente))
                    {
                        lst = MetodosGenerales.GetEntityList<MembresiasMinutas>(reader);
                        reader.Close();
                    }
                }
                catch (Exception)
                {
                }
            });
            return lst;
        }
        public List<MembresiasMinutas> ObtenerTiquet(DocumentoVenta pDocumentoVenta)
        {
            List<MembresiasMinutas> lst = new List<MembresiasMinutas>();
            try
            {
                using (var reader = sqlDatabase.ExecuteReader("SP_OBTENERMEMBRESIAMINUTATIQUET"
                                                                 , pDocumentoVenta.FO
                                                                 , pDocumentoVenta.Serie
                                                                 , pDocumentoVenta.Numero
                                                                 , pDocumentoVenta.N))
                {
                    lst = MetodosGenerales.GetEntityList<MembresiasMinutas>(reader);
                    reader.Close();
                }
                return lst;
            }
            catch (Exception)
            {
                return lst;
            }
        }
        public async Task<List<MembresiasMinutas>> ObtenerTiquetAsync(DocumentoVenta pDocumentoVenta)
        {
            List<MembresiasMinutas> lst = new List<MembresiasMinutas>();
            await Task.Run(() =>
            {
                try
                {
                    using (var reader = sqlDatabase.ExecuteReader("SP_OBTENERMEMBRESIAMINUTATIQUET"
                                                                 , pDocumentoVenta.FO
                                                                 , pDocumentoVenta.Serie
                                                                 , pDocumentoVenta.Numero
                                                                 , pDocumentoVenta.N))
                    {
                        lst = MetodosGenerales.GetEntityList<MembresiasMinutas>(reader);
                        reader.Close();
                    }
                }
                catch (Exception e)
                {
                    MetodosGenerales.MensajeError(e.Message);
                }
            });
            return lst;
        }
        public async Task<int> ProcesarAsync(MembresiasMinutas pMembresiaMinutas, DocumentoVenta pDocumentoVenta, int? pIdPromocion = null)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                respuesta = sqlDatabase.ExecuteNonQuery("SP_PROCESARMEMBRESIAMINUTA"
                                                         , pDocumentoVenta.FO
                                                         , pDocumentoVenta.Serie
                                                         , pDocumentoVenta.Numero
                                                         , pDocumentoVenta.N
                                                         , pMembresiaMinutas.IdCliente
                                                         , pMembresiaMinutas.Membresia
                                                         , pIdPromocion
                                                         , pMembresiaMinutas.MontoPuntos);
            });
            return respuesta;
        }
    }
}
