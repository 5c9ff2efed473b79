/*
 * Looks up reasons through two stored procedures, SP_OBTENERMOTIVOSINVITACION and
 * SP_OBTENERMOTIVOSCONSUMO, each of which takes a single motive id. Both map the rows to Motivos
 * and return an empty list on any error without showing it.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace ZalleVel.Controllers
{
    public class CtrlMotivos
    {
        #region Miembros

        /// <summary>
        /// Static, so all instances share the SqlDatabase set by the latest constructor call.
        /// </summary>
        public static SqlDatabase sqlDatabase;

        #endregion

        #region Constructor

        public CtrlMotivos()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Passes pIdMotivo as the procedure's only argument. A failure is swallowed and the empty
        /// list is returned, so an error cannot be told apart from no matching reasons.
        /// </summary>
        public List<Motivos> ObtenerMotivosInvitacion(int pIdMotivo)
        {
            List<Motivos> lst = new List<Motivos>();

            try
            {
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERMOTIVOSINVITACION",
                                                                    pIdMotivo
                                                                    ))
                {
                    lst = MetodosGenerales.GetEntityList<Motivos>(drd);
                    drd.Close();
                }

                return lst;
            }
            catch (Exception)
            {
                return lst;
            }
        }

        /// <summary>
        /// Has the same shape as ObtenerMotivosInvitacion but runs SP_OBTENERMOTIVOSCONSUMO. Errors
        /// also vanish silently here, whereas the reads in CtrlMinutasLin show them to the user.
        /// </summary>
        public List<Motivos> ObtenerMotivosConsumo(int pIdMotivo)
        {
            List<Motivos> lst = new List<Motivos>();

            try
            {
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERMOTIVOSCONSUMO",
                                                                    pIdMotivo
                                                                    ))
                {
                    lst = MetodosGenerales.GetEntityList<Motivos>(drd);
                    drd.Close();
                }

                return lst;
            }
            catch (Exception)
            {
                return lst;
            }
        }

        #endregion
    }
}
