/*
 * Maps the doc XML element for an exchanged document. FO, Numero, CodVendedor and CodProveedor are
 * ints, so XmlSerializer fails on an empty or non-numeric element in any of them, unlike the
 * all-string BotonEjecutar.
 */
using System.Xml;
using System.Xml.Serialization;

namespace ZalleVel.Models
{
    [XmlRoot("doc")]
    public class Documento
    {
        [XmlElement("bd")]
        public BaseDatos BaseDatos { get; set; }
        [XmlElement("tipodoc")]
        public string TipoDoc { get; set; }
        [XmlElement("fo")]
        public int FO { get; set; }
        [XmlElement("serie")]
        public string Serie { get; set; }
        [XmlElement("numero")]
        public int Numero { get; set; }
        [XmlElement("n")]
        public string N { get; set; }
        [XmlElement("codvendedor")]
        public int CodVendedor { get; set; }
        [XmlElement("codproveedor")]
        public int CodProveedor { get; set; }
        [XmlElement("msg")]
        public string Msg { get; set; }
        /// <summary>
        /// Created with each instance, so it is not null after construction even when the XML lacks
        /// the element.
        /// </summary>
        [XmlElement("ejecucionexterna")]
        public EjecucionExterna EjecucionExterna { get; set; } = new EjecucionExterna();
    }
}
