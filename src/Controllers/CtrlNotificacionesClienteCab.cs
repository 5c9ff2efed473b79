/*
 * Manages customer notification headers keyed by a client id and a minuta id: it inserts one,
 * updates one, and lists the rows the pending procedure returns. Insert and update run
 * synchronously and let exceptions through. The pending read returns an empty list on any error.
 */
using ZalleVel.DTOs;
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZalleVel.Controllers
{
    public class CtrlNotificacionesClienteCab
    {
        #region Miembros

        /// <summary>
        /// Static and shared; every new instance swaps in a fresh SqlDatabase for StrCnxDRADEVO.
        /// </summary>
        public static SqlDatabase sqlDatabase;

        #endregion

        #region Constructor

        public CtrlNotificacionesClienteCab()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Adds the header for this client and minuta pair; the affected row count is discarded.
        /// </summary>
        public void Insertar(int pIdCliente, long pIdMinuta)
        {
            sqlDatabase.ExecuteNonQuery("SP_INSERTARNOTIFICACIONESCLIENTECAB",
                                        pIdCliente,
                                        pIdMinuta
                                        );
        }


        /// <summary>
        /// Returns the row count ExecuteNonQuery reports for the update of this client and minuta
        /// pair.
        /// </summary>
        public int Actualizar(int pIdCliente, long pIdMinuta)
        {
            return sqlDatabase.ExecuteNonQuery("SP_ACTUALIZARNOTIFICACIONESCLIENTECAB",
                                                pIdCliente,
                                                pIdMinuta
                                                );
        }


        /// <summary>
        /// Reads SP_OBTENERNOTIFICACIONESCLIENTEPENDIENTES with no parameters into
        /// NotificacionesCliente items. Errors are swallowed and leave the empty list.
        /// </summary>
        public List<NotificacionesCliente> ObtenerPendientes()
        {
            List<NotificacionesCliente> lst = new List<NotificacionesCliente>();

            try
            {
                using (IDataReader drd = sqlDatabase.ExecuteReader("SP_OBTENERNOTIFICACIONESCLIENTEPENDIENTES"))
                {
                    lst = MetodosGenerales.GetEntityList<NotificacionesCliente>(drd);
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
