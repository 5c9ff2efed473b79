/*
 * Stand-in de los reportes de DevExpress (XtraReports): no hay renderizador en este equipo. El archivo
 * .repx es texto plano con lineas "Titulo=", "Parametro=" y "Consulta=" (SQL con @Parametro). La vista
 * previa muestra el titulo, los valores de los parametros y las filas de la consulta; ExportToPdf
 * escribe ese mismo texto en un PDF de una pagina. Solo contiene los miembros que el proyecto llama.
 */
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Data.Filtering
{
    // El proyecto importa este espacio de nombres sin usar ninguno de sus tipos.
    internal class Filtro
    {
    }
}

namespace DevExpress.DataAccess.ConnectionParameters
{
    public class CustomStringConnectionParameters
    {
        public CustomStringConnectionParameters(string pConnectionString)
        {
            ConnectionString = pConnectionString;
        }

        public string ConnectionString { get; set; }
    }
}

namespace DevExpress.DataAccess.Sql
{
    public class SqlDataSource
    {
        public string Query { get; set; }
        public ConnectionParameters.CustomStringConnectionParameters ConnectionParameters { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    public enum PrintingSystemCommand { Open, Print, PageSetup, PrintDirect, SendFile }

    public enum CommandVisibility { None, All }

    public class PrintingSystemBase
    {
        public Dictionary<PrintingSystemCommand, CommandVisibility> Comandos = new Dictionary<PrintingSystemCommand, CommandVisibility>();

        public void SetCommandVisibility(PrintingSystemCommand command, CommandVisibility visibility)
        {
            // Only records the choice in Comandos, which nothing here reads, so no preview command
            // is hidden or shown. In DevExpress this call changes the commands the preview offers.
            Comandos[command] = visibility;
        }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        public Parameter this[string name]
        {
            get { return this.First(x => x.Name == name); }
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XtraReport
    {
        public string Titulo { get; private set; }
        public object DataSource { get; private set; }
        public Parameters.ParameterCollection Parameters { get; } = new Parameters.ParameterCollection();

        public void LoadLayout(string fileName)
        {
            // Unlike DevExpress, which loads a serialized report layout, this reads the file as
            // plain key=value lines. Titulo sets the title, each Parametro adds a parameter with a
            // null value, Consulta sets the query, and other keys are ignored.
            foreach (var linea in File.ReadAllLines(fileName).Where(x => x.Contains("=")))
            {
                var valor = linea.Substring(linea.IndexOf('=') + 1).Trim();
                switch (linea.Substring(0, linea.IndexOf('=')).Trim())
                {
                    case "Titulo": Titulo = valor; break;
                    case "Parametro": Parameters.Add(new Parameters.Parameter { Name = valor }); break;
                    case "Consulta": DataSource = new DataAccess.Sql.SqlDataSource { Query = valor }; break;
                }
            }
        }

        /// <summary>
        /// Texto del reporte: titulo, parametros con su valor y una linea por fila de la consulta.
        /// </summary>
        public List<string> GenerarLineas()
        {
            var lineas = new List<string> { Titulo };
            lineas.AddRange(Parameters.Select(x => x.Name + ": " + x.Value));
            var origen = DataSource as DataAccess.Sql.SqlDataSource;
            if (origen?.ConnectionParameters == null) return lineas;

            var cadena = origen.ConnectionParameters.ConnectionString.Replace("XpoProvider=MSSqlServer;", "");
            var database = new SqlDatabase(cadena);
            using (var comando = database.GetSqlStringCommand(origen.Query))
            {
                foreach (var parametro in Parameters.Where(x => origen.Query.Contains("@" + x.Name)))
                {
                    database.AddInParameter(comando, "@" + parametro.Name, DbType.Object, parametro.Value);
                }
                using (var lector = database.ExecuteReader(comando))
                {
                    while (lector.Read())
                    {
                        lineas.Add(string.Join(" | ", Enumerable.Range(0, lector.FieldCount).Select(i => lector.GetName(i) + ": " + lector.GetValue(i))));
                    }
                }
            }
            return lineas;
        }

        public void ExportToPdf(string path)
        {
            // Unlike DevExpress, which exports the rendered report, this writes the text lines
            // onto one A4 page in Helvetica. Lines past about the 57th run below the page edge.
            var texto = new StringBuilder("BT /F1 10 Tf 40 800 Td 14 TL\n");
            foreach (var linea in GenerarLineas())
            {
                texto.Append("(" + (linea ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
            }
            texto.Append("ET");
            var objetos = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + Encoding.GetEncoding(1252).GetByteCount(texto.ToString()) + " >>\nstream\n" + texto + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var posiciones = new List<int>();
            for (int i = 0; i < objetos.Length; i++)
            {
                posiciones.Add(Encoding.GetEncoding(1252).GetByteCount(pdf.ToString()));
                pdf.Append((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
            }
            var xref = Encoding.GetEncoding(1252).GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 " + (objetos.Length + 1) + "\n0000000000 65535 f \n");
            posiciones.ForEach(x => pdf.Append(x.ToString("D10") + " 00000 n \n"));
            pdf.Append("trailer\n<< /Size " + (objetos.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            File.WriteAllBytes(path, Encoding.GetEncoding(1252).GetBytes(pdf.ToString()));
        }
    }

    public class PrintPreviewRibbonFormEx : Form
    {
        public XtraPrinting.PrintingSystemBase PrintingSystem { get; } = new XtraPrinting.PrintingSystemBase();
        public TextBox txtContenido = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, Font = new Font("Courier New", 9) };

        public PrintPreviewRibbonFormEx()
        {
            Text = "Vista previa";
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(txtContenido);
        }
    }

    public class ReportPrintTool
    {
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport pReport, bool useAsyncDocumentCreation = false)
        {
            // useAsyncDocumentCreation is ignored here.
            report = pReport;
        }

        public PrintPreviewRibbonFormEx PreviewRibbonForm { get; } = new PrintPreviewRibbonFormEx();

        public void ShowPreviewDialog()
        {
            PreviewRibbonForm.Text = report.Titulo;
            // Shows the lines in a read-only text box instead of DevExpress's rendered ribbon
            // preview.
            PreviewRibbonForm.txtContenido.Lines = report.GenerarLineas().ToArray();
            PreviewRibbonForm.ShowDialog();
        }
    }
}
