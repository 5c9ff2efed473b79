using ZalleVel.DTOs;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZalleVel.Controllers
{
    public class CtrlNotificacionesClienteCab
    {
        public static SqlDatabase sqlDatabase;

        public CtrlNotificacionesClienteCab()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        public void Insertar(int pIdCliente, long pIdMinuta)
        {
            sqlDatabase.ExecuteNonQuery("SP_INSERTARNOTIFICACIONESCLIENTECAB", pIdCliente, pIdMinuta);
        }

        public int Actualizar(int pIdCliente, long pIdMinuta)
        {
            return sqlDatabase.ExecuteNonQuery("SP_ACTUALIZARNOTIFICACIONESCLIENTECAB", pIdCliente, pIdMinuta);
        }

        public List<NotificacionesCliente> ObtenerPendientes()
        {
            List<NotificacionesCliente> notificacionesClients = new List<NotificacionesCliente>();

            try
            {
                using (IDataReader notificacionesClientReader = sqlDatabase.ExecuteReader("SP_OBTENERNOTIFICACIONESCLIENTEPENDIENTES"))
                {
                    notificacionesClients = MetodosGenerales.GetEntityList<NotificacionesCliente>(notificacionesClientReader);
                    notificacionesClientReader.Close();
                }

                return notificacionesClients;
            }
            catch (Exception ex)
            {
                return notificacionesClients;
            }
        }
    }
}
