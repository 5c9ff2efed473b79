/*
 * Maps the server, database and user XML elements that locate a database; it has no password
 * element.
 */
using System.Xml;
using System.Xml.Serialization;

namespace ZalleVel.Models
{
    public class BaseDatos
    {
        [XmlElement("server")]
        public string Server { get; set; }
        [XmlElement("database")]
        public string DataBase { get; set; }
        [XmlElement("user")]
        public string User { get; set; }
    }
}
