/*
 * Holds one cash-count report: the register and seller, the business and branch header data, the
 * numbering resolution, the first and last numbers for each document type, and totals for each
 * type split by tax treatment, with transaction counts. Fields come in groups named by the
 * prefixes TK, FC and CCF, each with an X-prefixed twin of the same shape, so a new document type
 * needs the whole set. Impreso and Migrado start false on a new instance.
 */
using System;

namespace ZalleVel.Models
{
    public class Arqueos
    {
        public string Arqueo { get; set; }
        public int Caja { get; set; }
        /// <summary>
        /// Numero is a double while Caja and the range fields are int, so code that moves a number
        /// between them must convert it.
        /// </summary>
        public double Numero { get; set; }
        public int FO { get; set; }
        public int CorreUnico { get; set; }
        public string CajaManager { get; set; }
        public int CodVendedor { get; set; }
        public string NombreVendedor { get; set; }
        public DateTime Fecha { get; set; }
        /// <summary>
        /// The time is kept as text in Hora, apart from the DateTime in Fecha, so the two must be
        /// combined by hand to get a full timestamp.
        /// </summary>
        public string Hora { get; set; }
        public string NombreComercial { get; set; }
        public string Nombre { get; set; }
        public string NIT { get; set; }
        public string Telefono { get; set; }
        public string NRC { get; set; }
        public string Direccion { get; set; }
        public string Giro { get; set; }
        public string NombreSucursal { get; set; }
        public string Resolucion { get; set; }
        public string NumSerie { get; set; }
        public DateTime FechaResolucion { get; set; }
        public int NumeroInicial { get; set; }
        public int NumeroFinal { get; set; }
        public int TKInicial { get; set; }
        public int TKFinal { get; set; }
        public int FCInicial { get; set; }
        public int FCFinal { get; set; }
        public int CCFInicial { get; set; }
        public int CCFFinal { get; set; }
        public double TKGravado { get; set;}
        public double TKExento { get; set;}
        public double TKNoSujeto { get; set;}
        public double XTKGravado { get; set;}
        public double XTKExento { get; set;}
        public double XTKNoSujeto { get; set;}        
        public double FCGravado { get; set;}
        public double FCExento { get; set;}
        public double FCNoSujeto { get; set;}
        public double XFCGravado { get; set;}
        public double XFCExento { get; set;}
        public double XFCNoSujeto { get; set;}
        public double CCFGravado { get; set;}
        public double CCFExento { get; set;}
        public double CCFNoSujeto { get; set;}
        public double XCCFGravado { get; set;}
        public double XCCFExento { get; set;}
        public double XCCFNoSujeto { get; set;}
        public int TKTransacciones { get; set;}
        public int XTKTransacciones { get; set;}
        public int FCTransacciones { get; set;}
        public int XFCTransacciones { get; set;}
        public int CCFTransacciones { get; set;}
        public int XCCFTransacciones { get; set;}
        public bool Impreso { get; set; }
        public bool Migrado { get; set; }
    }
}
