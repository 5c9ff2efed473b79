/*
 * Lists front cash registers and runs the tip closing for one register against the StrCnxDRADEVO
 * database, synchronously. Both methods show a message on error and fall back to an empty list or
 * zero.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;

namespace ZalleVel.Controllers
{
    public class CtrlFrontCaja
    {
        public static SqlDatabase sqlDatabase;

        public CtrlFrontCaja()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }
        public List<RemCajasMGR> Get()
        {
            List<RemCajasMGR> lst = new List<RemCajasMGR>();
            try
            {
                // Returns lst on both paths; after a failure it is still the empty list, or
                // whatever the mapper had assigned.
                using (var Reader = sqlDatabase.ExecuteReader("SP_GET_CAJA_FRONT"))
                {
                    lst = MetodosGenerales.GetEntityList<RemCajasMGR>(Reader);
                    Reader.Close();
                }
                return lst;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
                return lst;
            }
        }
        public decimal CierrePropina(int pCaja, string pMotivo)
        {
            try
            {
                // Convert.ToDecimal turns a null result into 0. A DBNull or any other failure is
                // caught and also ends in 0, so a real total of 0 and an error look the same to
                // the caller.
                return Convert.ToDecimal(sqlDatabase.ExecuteScalar("SP_PROCESARCIERREPROPINA"
                                                                , pCaja
                                                                , pMotivo));
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message);
            }
            return 0;
        }
    }
}
