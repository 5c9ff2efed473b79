/*
 * Maps a card record read from XML. XmlSerializer binds each property to the lowercase element
 * named in its attribute.
 */
using System.Xml.Serialization;

namespace ZalleVel.Models
{
    public class Tarjetas
    {
        [XmlElement("tipotarjeta")]
        public int TipoTarjeta { get; set; }
        [XmlElement("idtarjeta")]
        public int IdTarjeta { get; set; }
        [XmlElement("alias")]
        public string Alias { get; set; }
        [XmlElement("codcliente")]
        public int CodCliente { get; set; }
        [XmlElement("saldo")]
        public decimal Saldo { get; set; }
    }
}
