using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZalleVel.Controllers
{
    public class CtrlMotivos
    {
        public static SqlDatabase sqlDatabase;

        public CtrlMotivos()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        public List<Motivos> ObtenerMotivosInvitacion(int pIdMotivo)
        {
            List<Motivos> motivos = new List<Motivos>();
            try
            {
                using (IDataReader MotivosReader = sqlDatabase.ExecuteReader("SP_OBTENERMOTIVOSINVITACION", pIdMotivo))
                {
                    motivos = MetodosGenerales.GetEntityList<Motivos>(MotivosReader);
                    MotivosReader.Close();
                }

                return motivos;
            }
            catch (Exception)
            {
                return motivos;
            }
        }

        public List<Motivos> ObtenerMotivosConsumo(int pIdMotivo)
        {
            List<Motivos> motivos = new List<Motivos>();
            try
            {
                using (IDataReader MotivosReader = sqlDatabase.ExecuteReader("SP_OBTENERMOTIVOSCONSUMO", pIdMotivo))
                {
                    motivos = MetodosGenerales.GetEntityList<Motivos>(MotivosReader);
                    MotivosReader.Close();
                }

                return motivos;
            }
            catch (Exception)
            {
                return motivos;
            }
        }
    }
}
