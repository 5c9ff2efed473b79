/*
 * Plain data records for a room reservation and its guests, with the guests held in
 * lstHuespedesReserva. Property names mix upper and lower case, so any case-sensitive mapping by
 * name must match that casing exactly.
 */
using System;
using System.Collections.Generic;

namespace ZalleVel.Models
{
    public class HabitacionReserva
    {
        public int HABITACION_ID { get; set; }
        public string NOMBRE { get; set; }
        public int estado_habitacion_id { get; set; }
        public int NUMERO_RESERVA { get; set; }
        public DateTime FECHA_INGRESO { get; set; }
        public DateTime FECHA_SALIDA { get; set; }
        public int RESERVA_ID { get; set; }
        public int EMPRESA_CLIENTE_ID { get; set; }
        public int titular_huesped_id { get; set; }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<HuespedReserva> lstHuespedesReserva { get; set; }
    }

    public class HuespedReserva
    {
        public string HUESPED { get; set; }
        public string TITULAR { get; set; }
        public int HUESPED_ID { get; set; }
    }
}
