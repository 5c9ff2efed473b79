using ZalleVel.Utils;
using System;
using System.Collections.Generic;
using ZalleVel.Models;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Threading.Tasks;

namespace ZalleVel.Controllers
{
    public class CtrlCertificadosRegaloMinutas
    {
        public static SqlDatabase sqlDatabase;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public CtrlCertificadosRegaloMinutas()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Método que inserta una minuta y devuelve el id de la misma
        /// </summary>
        /// <param name="pCertificadoRegaloMinutas">Certificados Regalo Minutas</param>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        /// <returns>Identificador de Minuta</returns>
        public int InsertarMinuta(CertificadosRegaloMinutas pCertificadoRegaloMinutas, DocumentoVenta pDocumentoVenta)
        {
            return sqlDatabase.ExecuteNonQuery
                (
                    "SP_INSERTARCERTIFICADOREGALOMINUTA",
                    pDocumentoVenta.Sala,
                    pDocumentoVenta.Mesa,
                    pDocumentoVenta.CodCliente,
                    pCertificadoRegaloMinutas.IdCertificadoRegalo,
                    pCertificadoRegaloMinutas.IdTipoTransaccion,
                    pCertificadoRegaloMinutas.Monto,
                    pCertificadoRegaloMinutas.Saldo
                );
        }

        /// <summary>
        /// Método que inserta una minuta y devuelve el id de la misma de manera asincrona
        /// </summary>
        /// <param name="pCertificadoRegaloMinutas">Certificados Regalo Minutas</param>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        /// <returns>Identificador de Minuta</returns>
        public async Task<int> InsertarMinutaAsync(CertificadosRegaloMinutas pCertificadoRegaloMinutas, DocumentoVenta pDocumentoVenta)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                respuesta = sqlDatabase.ExecuteNonQuery
                (
                    "SP_INSERTARCERTIFICADOREGALOMINUTA",
                    pDocumentoVenta.Sala,
                    pDocumentoVenta.Mesa,
                    pDocumentoVenta.CodCliente,
                    pCertificadoRegaloMinutas.IdCertificadoRegalo,
                    pCertificadoRegaloMinutas.IdTipoTransaccion,
                    pCertificadoRegaloMinutas.Monto,
                    pCertificadoRegaloMinutas.Saldo
                );
            });
            return respuesta;
        }

        /// <summary>
        /// Método que inserta una tiquet minutas
        /// </summary>
        /// <param name="pCertificadoRegaloMinutas">Certificados Regalo Minutas</param>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        /// <returns>Cantidad de Filas</returns>
        public int InsertarTiquet(CertificadosRegaloMinutas pCertificadoRegaloMinutas, DocumentoVenta pDocumentoVenta)
        {
            return sqlDatabase.ExecuteNonQuery
                (
                    "SP_INSERTARCERTIFICADOREGALOTIQUET",
                    pDocumentoVenta.FO,
                    pDocumentoVenta.Serie,
                    pDocumentoVenta.Numero,
                    pDocumentoVenta.N,
                    pCertificadoRegaloMinutas.IdCertificadoRegalo,
                    pCertificadoRegaloMinutas.IdTipoTransaccion,
                    pCertificadoRegaloMinutas.Monto
                );
        }

        /// <summary>
        /// Método que inserta una tiquet minutas
        /// </summary>
        /// <param name="pCertificadoRegaloMinutas">Certificados Regalo Minutas</param>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        /// <returns>Cantidad de Filas</returns>
        public async Task<int> InsertarTiquetAsync(CertificadosRegaloMinutas pCertificadoRegaloMinutas, DocumentoVenta pDocumentoVenta)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                respuesta = sqlDatabase.ExecuteNonQuery
                (
                    "SP_INSERTARCERTIFICADOREGALOTIQUET",
                    pDocumentoVenta.FO,
                    pDocumentoVenta.Serie,
                    pDocumentoVenta.Numero,
                    pDocumentoVenta.N,
                    pCertificadoRegaloMinutas.IdCertificadoRegalo,
                    pCertificadoRegaloMinutas.IdTipoTransaccion,
                    pCertificadoRegaloMinutas.Monto
                );
            });
            return respuesta;
        }

        /// <summary>
        /// Método que obtiene certificados de la minuta para una cuenta
        /// </summary>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        /// <returns>Lista de Certificados</returns>
        public List<CertificadosRegaloMinutas> Obtener(DocumentoVenta pDocumentoVenta)
        {
            var lst = new List<CertificadosRegaloMinutas>();
            try
            {
                using (var dr = sqlDatabase.ExecuteReader
                    (
                        "SP_OBTENERCERTIFICADOREGALOMINUTA",
                        pDocumentoVenta.Sala,
                        pDocumentoVenta.Mesa,
                        pDocumentoVenta.CodCliente
                    ))
                {
                    lst = MetodosGenerales.GetEntityList<CertificadosRegaloMinutas>(dr);
                    dr.Close();
                }
                return lst;
            }
            catch (Exception)
            {
                return lst;
            }
        }

        /// <summary>
        /// Método que obtiene certificados de la minuta para una cuenta de manera asincrona
        /// </summary>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        /// <returns>Lista de Certificados</returns>
        public async Task<List<CertificadosRegaloMinutas>> ObtenerAsync(DocumentoVenta pDocumentoVenta)
        {
            List<CertificadosRegaloMinutas> lst = new List<CertificadosRegaloMinutas>();
            await Task.Run(() =>
            {
                try
                {
                    using (var dr = sqlDatabase.ExecuteReader
                    (
                        "SP_OBTENERCERTIFICADOREGALOMINUTA",
                        pDocumentoVenta.Sala,
                        pDocumentoVenta.Mesa,
                        pDocumentoVenta.CodCliente
                    ))
                    {
                        lst = MetodosGenerales.GetEntityList<CertificadosRegaloMinutas>(dr);
                        dr.Close();
                    }
                }
                catch (Exception ex) { }
            });
            return lst;
        }

        /// <summary>
        /// Método que obtiene certificados de la minuta para una cuenta
        /// </summary>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        /// <returns>Lista de Certificados</returns>
        public List<CertificadosRegaloMinutas> ObtenerTiquet(DocumentoVenta pDocumentoVenta)
        {
            var lst = new List<CertificadosRegaloMinutas>();
            try
            {
                using (var dr = sqlDatabase.ExecuteReader
                    (
                        "SP_OBTENERCERTIFICADOREGALOMINUTATIQUET",
                        pDocumentoVenta.FO,
                        pDocumentoVenta.Serie,
                        pDocumentoVenta.Numero,
                        pDocumentoVenta.N
                    ))
                {
                    lst = MetodosGenerales.GetEntityList<CertificadosRegaloMinutas>(dr);
                    dr.Close();
                }
                return lst;
            }
            catch (Exception)
            {
                return lst;
            }
        }

        /// <summary>
        /// Método que obtiene certificados de la minuta para una cuenta de manera asincrona
        /// </summary>
        /// <param name="pDocumentoVenta">Documento de Venta</param>
        /// <returns>Lista de Certificados</returns>
        public async Task<List<CertificadosRegaloMinutas>> ObtenerTiquetAsync(DocumentoVenta pDocumentoVenta)
        {
            List<CertificadosRegaloMinutas> lst = new List<CertificadosRegaloMinutas>();
            await Task.Run(() =>
            {
                try
                {
                    using (var dr = sqlDatabase.ExecuteReader
                    (
                        "SP_OBTENERCERTIFICADOREGALOMINUTATIQUET",
                        pDocumentoVenta.FO,
                        pDocumentoVenta.Serie,
                        pDocumentoVenta.Numero,
                        pDocumentoVenta.N
                    ))
                    {
                        lst = MetodosGenerales.GetEntityList<CertificadosRegaloMinutas>(dr);
                        dr.Close();
                    }
                }
                catch (Exception ex) { }
            });
            return lst;
        }

        /// <summary>
        /// Método que procesa la minuta
        /// </summary>
        /// <param name="pCertificadoRegaloMinutas">Certificados Regalo Minutas</param>
        /// <returns>Cantidad de Filas</returns>
        public int Procesar(CertificadosRegaloMinutas pCertificadoRegaloMinutas)
        {
            return sqlDatabase.ExecuteNonQuery
                (
                    "SP_PROCESARCERTIFICADOREGALOMINUTA",
                    pCertificadoRegaloMinutas.IdMinuta,
                    pCertificadoRegaloMinutas.IdCertificadoRegalo,
                    pCertificadoRegaloMinutas.IdTipoTransaccion
                );
        }

        /// <summary>
        /// Método que procesa la minuta de manera asincrona
        /// </summary>
        /// <param name="pCertificadoRegaloMinutas">Certificados Regalo Minutas</param>
        /// <returns>Cantidad de Filas</returns>
        public async Task<int> ProcesarAsync(CertificadosRegaloMinutas pCertificadoRegaloMinutas, DocumentoVenta pDocumentoVenta)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                respuesta = sqlDatabase.ExecuteNonQuery
                (
                    "SP_PROCESARCERTIFICADOREGALOMINUTA",
                    pDocumentoVenta.FO,
                    pDocumentoVenta.Serie,
                    pDocumentoVenta.Numero,
                    pDocumentoVenta.N,
                    pCertificadoRegaloMinutas.IdCertificadoRegalo,
                    pCertificadoRegaloMinutas.IdTipoTransaccion
                );
            });
            return respuesta;
        }

        /// <summary>
        /// Método que obtiene las minutas a ser anuladas de manera asincrona
        /// </summary>
        /// <returns>Lista de Certificados</returns>
        public async Task<List<CertificadosRegaloMinutas>> ObtenerAnulacionesAsync()
        {
            List<CertificadosRegaloMinutas> lst = new List<CertificadosRegaloMinutas>();
            await Task.Run(() =>
            {
                try
                {
                    using (var dr = sqlDatabase.ExecuteReader("SP_OBTENERCERTIFICADOSREGALOANULACIONES"))
                    {
                        lst = MetodosGenerales.GetEntityList<CertificadosRegaloMinutas>(dr);
                        dr.Close();
                    }
                }
                catch (Exception ex)
                {
                    MetodosGenerales.MensajeError(ex.Message, false);
                }
            });
            return lst;
        }

        /// <summary>
        /// Método que anula la minuta de manera asincrona
        /// </summary>
        /// <param name="pIdMinuta">Identificador de Minuta</param>
        /// <param name="pIdCertificadoRegalo">Identificador del Certificado de Regalo</param>
        /// <returns>Cantidad de Filas</returns>
        public async Task<int> AnularAsync(long pIdMinuta, int pIdCertificadoRegalo)
        {
            int respuesta = 0;
            await Task.Run(() =>
            {
                respuesta = (int)sqlDatabase.ExecuteScalar
                (
                    "SP_ANULARCERTIFICADOREGALOMINUTA",
                    pIdMinuta,
                    pIdCertificadoRegalo
                );
            });
            return respuesta;
        }

        /// <summary>
        /// Método que obtiene minuta lin de un tiquet
        /// </summary>
        /// <param name="pFO">Serie de Facturación</param>
        /// <param name="pSerie">Punto de Venta</param>
        /// <param name="pNumero">Número de Orden</param>
        /// <param name="pN">Número de Cuenta</param>
        /// <returns>Lista de Tiquets</returns>
        public async Task<List<TiquetsLin>> ObtenerMinutaLinAsync(int pFO, string pSerie, int pNumero, string pN)
        {
            List<TiquetsLin> lst = new List<TiquetsLin>();
            await Task.Run(() =>
            {
                try
                {
                    using (var dr = sqlDatabase.ExecuteReader("SP_OBTENERCERTIFICADOSREGALOTIQUETLIN", pFO, pSerie, pNumero, pN))
                    {
                        lst = MetodosGenerales.GetEntityList<TiquetsLin>(dr);
                        dr.Close();
                    }
                }
                catch (Exception ex)
                {
                    MetodosGenerales.MensajeError(ex.Message, false);
                }
            });
            return lst;
        }
    }
}
