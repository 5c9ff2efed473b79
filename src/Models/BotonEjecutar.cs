/*
 * Maps the botonejecutar XML element that describes a button press: the database, seller, button
 * number, program to run with its arguments, and the current document, table and customer. Every
 * value, even the numeric ones, is a string, so reading never fails on number format, and an
 * absent element leaves null.
 */
using System.Xml;
using System.Xml.Serialization;

namespace ZalleVel.Models
{
    [XmlRoot("botonejecutar")]
    public class BotonEjecutar
    {
        [XmlElement("bd")]
        public BaseDatos BaseDatos { get; set; }
        [XmlElement("codvendedor")]
        public string CodigoVendedor { get; set; }
        [XmlElement("numerobotonejecutar")]
        public string NumeroBoton { get; set; }
        [XmlElement("exe")]
        public string Ejecutable { get; set; }
        [XmlElement("parametrosexe")]
        public string Parametros { get; set; }
        [XmlElement ("tipodoc")]
        public string TipoDocumento { get; set; }
        [XmlElement("serie")]
        public string Serie { get; set; }
        [XmlElement("numero")]
        public string Numero { get; set; }
        [XmlElement("n")]
        public string N { get; set; }
        [XmlElement("sala")]
        public string Sala { get; set; }
        [XmlElement("mesa")]
        public string Mesa { get; set; }
        [XmlElement("codcliente")]
        public string CodigoCliente { get; set; }
    }
}
