/*
 * Maps a sales document to and from XML through XmlSerializer. The root element is "doc", each
 * property is bound to the element name in its XmlElement attribute, and EjecucionExterna is a
 * nested element type. Reference properties left null are left out of the output, while int
 * properties are always written, as 0 when unset.
 */
using System.Xml.Serialization;

namespace ZalleVel.Models
{
    [XmlRoot("doc")]

    public class DocumentoVenta
    {
        [XmlElement("bd")]
        public BaseDatos BaseDatos { get; set; }

        [XmlElement("tipodoc")]
        public string TipoDoc { get; set; }

        [XmlElement("tipoarqueo")]
        public string TipoArqueo { get; set; }

        [XmlElement("z")]
        public int Z { get; set; }

        [XmlElement("caja")]
        public int Caja { get; set; }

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

        [XmlElement("sala")]
        public int Sala { get; set; }

        [XmlElement("mesa")]
        public int Mesa { get; set; }

        [XmlElement("codcliente")]
        public int CodCliente { get; set; }

        [XmlElement("msg")]
        public string Msg { get; set; }

        [XmlElement("nuevatarjeta")]
        public Tarjetas Tarjeta { get; set; } = new Tarjetas();

        [XmlElement("ejecucionexterna")]
        public EjecucionExterna EjecucionExterna { get; set; } = new EjecucionExterna();

    }

    public class EjecucionExterna
    {
        [XmlElement("accionsiincorrecta")]
        public int AccionSiIncorrecta { get; set; }


        [XmlElement("correcta")]
        public int Correcta { get; set; } = 1;
    }
}
