/*
 * Inserts, updates and looks up customers by mobile number through stored procedures on the SQL
 * Server connection string. Like the other controllers, it keeps a static SqlDatabase that each
 * new instance replaces. Values are passed to the procedures by position, so argument order must
 * follow each procedure's parameters.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ZalleVel.Controllers
{
    /// <summary>
    /// Controlador de clientes
    /// </summary>
    public class CtrlClientes
    {
        public static SqlDatabase sqlDatabase;
        public CtrlClientes()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }

        /// <summary>
        /// Inserta un cliente
        /// </summary>
        /// <param name="pNombre">Nombre del cliente</param>
        /// <param name="pMovil">Móvil del cliente</param>
        public void Insertar(String pNombre,String pMovil)
        {
             // The affected-row count is discarded, so the caller gets no result, and database
             // errors propagate as exceptions.
             sqlDatabase.ExecuteNonQuery("SP_INSERTARCLIENTES",
                                                             pNombre,
                                                             pMovil);
        }

        /// <summary>
        /// Actualiza un cliente
        /// </summary>
        /// <param name="pIdCliente">Id del cliente</param>
        /// <param name="pNombre">Nombre del cliente</param>
        /// <param name="pMovil">Móvil del cliente</param>
        /// <returns>Código de Respuesta</returns>
        public int Actualizar(int pIdCliente, String pNombre, String pMovil)
        {
            // Returns the affected-row count; errors are not caught here.
            int respuesta = sqlDatabase.ExecuteNonQuery("SP_ACTUALIZARCLIENTES",
                                                             pIdCliente,
                                                             pNombre,
                                                             pMovil);
            return respuesta;
        }

        /// <summary>
        /// Obtiene una lista de clientes según su móvil
        /// </summary>
        /// <param name="pMovil">Móvil del cliente</param>
        /// <returns>Lista de clientes</returns>
        public List<Clientes> Obtener(string pMovil)
        {
            List<Clientes> lista = new List<Clientes>();
            try
            {
                // Errors are shown through MensajeError and give an empty list, the same result as
                // a mobile number with no customer.
                using (IDataReader dr = sqlDatabase.ExecuteReader("SP_OBTENERCLIENTES", pMovil))
                {
                    lista = MetodosGenerales.GetEntityList<Clientes>(dr);
                    dr.Close();
                }
                return lista;
            }
            catch (Exception e)
            {
                MetodosGenerales.MensajeError(e.Message, false, null);
                return lista;
            }
        }
    }
}
