using System;
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Collections.Generic;

namespace ZalleVel.Controllers
{
    public class CtrlClientes
    {
        public static SqlDatabase sqlDatabase;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public CtrlClientes()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Método que inserta al cliente en la base de datos
        /// </summary>
        /// <param name="pNombre">Nombre del Cliente</param>
        /// <param name="pMovil">Móvil del Cliente</param>
        public void Insertar(String pNombre, String pMovil)
        {
            sqlDatabase.ExecuteNonQuery("SP_INSERTARCLIENTES",
                pNombre,
                pMovil
            );
        }

        /// <summary>
        /// Método que actualiza al cliente en la base de datos
        /// </summary>
        /// <param name="pIdCliente">Id del Cliente</param>
        /// <param name="pNombre">Nombre del Cliente</param>
        /// <param name="pMovil">Móvil del Cliente</param>
        /// <returns>Cantidad de filas</returns>
        public int Actualizar(int pIdCliente, string pNombre, string pMovil)
        {
            return sqlDatabase.ExecuteNonQuery("SP_ACTUALIZARCLIENTES",
                pIdCliente,
                pNombre,
                pMovil
            );
        }

        /// <summary>
        /// Método que obtiene el cliente según el móvil
        /// </summary>
        /// <param name="pMovil">Móvil del Cliente</param>
        /// <returns>Lista de Clientes</returns>
        public List<Clientes> Obtener(String pMovil)
        {
            var lst = new List<Clientes>();
            try
            {
                using (var dr = sqlDatabase.ExecuteReader(
                    "SP_OBTENERCLIENTES",
                    pMovil
                    ))
                {
                    lst = MetodosGenerales.GetEntityList<Clientes>(dr);
                    dr.Close();
                }
                return lst;
            }
            catch (Exception ex)
            {
                MetodosGenerales.MensajeError(ex.Message, false);
                return lst;
            }
        }
    }
}
