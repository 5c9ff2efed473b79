/*
 * Builds the list of room reservations that have at least one guest flagged
 * autorizado_cargo_restaurante = '1', and posts room charges, on the StrCnxPrimavera database.
 * ObtenerHabitacionReserva loads the reservations, fetches each reservation's guests with
 * ObtenerReservaHuesped, and keeps only the guests that ObtenerHuespedAutorizado returns.
 * SucursalObtener opens its own connection to StrCnxDRADEVO to read a branch name. Read failures
 * return whatever list or string is at hand without showing a message, while
 * CargoHabitacionInsertar lets exceptions reach the caller.
 */
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ZalleVel.Controllers
{
    public class CtrlHabitacionHuesped
    {
        public static SqlDatabase sqlDatabase;

        public CtrlHabitacionHuesped()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxPrimavera);
        }


        public List<ZalleVel.Models.HabitacionReserva> ObtenerHabitacionReserva()
        {
            List<ZalleVel.Models.HabitacionReserva> habitacionReserva = new List<ZalleVel.Models.HabitacionReserva>();

            try
            {
                using (var reader = sqlDatabase.ExecuteReader("sp_caja_obtener_habitacion_reserva"))
                {
                    habitacionReserva = ZalleVel.Utils.MetodosGenerales.GetEntityList<ZalleVel.Models.HabitacionReserva>(reader);
                    reader.Close();
                }

                // Loaded once and reused when filtering every reservation below.
                List<ZalleVel.Models.HuespedReserva> lstHuespedesValidos = ObtenerHuespedAutorizado();

                // Makes one procedure call per reservation, so ten reservations cost ten more
                // round trips. Each call returns an empty list if it fails on its own.
                habitacionReserva.ForEach(h => h.lstHuespedesReserva = ObtenerReservaHuesped(h.RESERVA_ID));

                // Keeps only guests whose HUESPED_ID appears in the authorized list. For example,
                // guests 5 and 7 with only 7 authorized leave just guest 7.
                habitacionReserva.ForEach(x => x.lstHuespedesReserva = x.lstHuespedesReserva.Where
                    (y => lstHuespedesValidos.Exists(z => z.HUESPED_ID == y.HUESPED_ID)
                    ).ToList());

                // Reservations left with no authorized guest are dropped from the result.
                return habitacionReserva.Where(x => x.lstHuespedesReserva.Count > 0).ToList();

            }
            catch (Exception)
            {
                // Returns the list as built so far, which may be empty or may still hold
                // unfiltered guests.
                return habitacionReserva;
            }
        }

        public List<ZalleVel.Models.HuespedReserva> ObtenerReservaHuesped(int pReservaId)
        {
            List<ZalleVel.Models.HuespedReserva> huespedesReserva = new List<ZalleVel.Models.HuespedReserva>();

            try
            {
                using (var reader = sqlDatabase.ExecuteReader("SP_CAJA_OBTENER_RESERVA_HUESPED", pReservaId))
                {
                    huespedesReserva = ZalleVel.Utils.MetodosGenerales.GetEntityList<ZalleVel.Models.HuespedReserva>(reader);
                    reader.Close();
                }
                return huespedesReserva;
            }
            catch (Exception)
            {

                return huespedesReserva;
            }

        }

        public List<ZalleVel.Models.HuespedReserva> ObtenerHuespedAutorizado()
        {
            List<ZalleVel.Models.HuespedReserva> huespedesReserva = new List<ZalleVel.Models.HuespedReserva>();

            try
            {
                // Selects only HUESPED_ID, which is all the filter in ObtenerHabitacionReserva
                // compares.
                using (var objSqlStringCommand = sqlDatabase.GetSqlStringCommand("SELECT HUESPED_ID FROM HUESPED " +
                                                                                 " WHERE   autorizado_cargo_restaurante = '1' "))
                {
                    using (var reader = sqlDatabase.ExecuteReader(objSqlStringCommand))
                    {
                        huespedesReserva = ZalleVel.Utils.MetodosGenerales.GetEntityList<ZalleVel.Models.HuespedReserva>(reader);
                        reader.Close();
                    }
                }

                return huespedesReserva;

            }
            catch (Exception)
            {
                return huespedesReserva;
            }
        }

        public void CargoHabitacionInsertar(DateTime pfecha,
                                            int pNumero,
                                            string pConcepto,
                                            double pCargo,
                                            int pRESERVA_ID,
                                            int pHABITACION_ID,
                                            int pEMPRESA_CLIENTE_ID,
                                            int pHUESPED_ID,
                                            int pFO,
                                            int pSerie,
                                            string pDetalle)
        {
            // Values bind to the procedure's parameters by position, so this argument order must
            // match its declaration. Exceptions are not caught.
            sqlDatabase.ExecuteNonQuery("[dummy].[dbo].[SP_CAJA_INSERTAR_CARGO_HABITACION]",
                                        pfecha,
                                        pNumero,
                                        pConcepto,
                                        pCargo,
                                        pRESERVA_ID,
                                        pHABITACION_ID,
                                        pEMPRESA_CLIENTE_ID,
                                        pHUESPED_ID,
                                        pSerie,
                                        pFO,
                                        pDetalle);
        }

        public string SucursalObtener(int pFo)
        {
            // This local variable hides the static field, so this query uses StrCnxDRADEVO while
            // the rest of the class uses StrCnxPrimavera, and the shared field is left untouched.
            SqlDatabase sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
            try
            {
                using (var objSqlStringCommand = sqlDatabase.GetSqlStringCommand("SELECT TOP 1 " +
                                                                                 " NOMBRE " +
                                                                                 " FROM " +
                                                                                 " dbo.SUCURSALES  " +
                                                                                 " WHERE FO = @FO"))
                {
                    // The FO value goes in as a typed Int32 parameter rather than being joined
                    // into the SQL text.
                    sqlDatabase.AddInParameter(objSqlStringCommand, "@FO", DbType.Int32, pFo);
                    // When no branch matches, ExecuteScalar returns null and Convert.ToString
                    // turns it into an empty string, the same value returned on error.
                    string sucursal = Convert.ToString(sqlDatabase.ExecuteScalar(objSqlStringCommand));
                    return sucursal;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

    }
}
