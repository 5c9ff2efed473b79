using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using Xunit;
using ZalleVel.Controllers;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalleVel.Tests
{
    /// <summary>
    /// Carpeta del POS de ejemplo copiada a una carpeta temporal y usada como directorio de trabajo,
    /// como la deja el POS al iniciar el complemento.
    /// </summary>
    public static class Entorno
    {
        public static readonly string Carpeta = Preparar();

        private static string Preparar()
        {
            var origen = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "examples", "pos");
            var destino = Path.Combine(Path.GetTempPath(), "zallevel-pos-" + Guid.NewGuid().ToString("N"));
            foreach (var archivo in Directory.GetFiles(origen, "*", SearchOption.AllDirectories))
            {
                var copia = destino + archivo.Substring(origen.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copia));
                File.Copy(archivo, copia);
            }
            // El reporte va junto al ejecutable, que en las pruebas es el host de pruebas.
            foreach (var reporte in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.repx"))
            {
                File.Copy(reporte, Path.Combine(Application.StartupPath, Path.GetFileName(reporte)), true);
            }
            Environment.CurrentDirectory = destino;
            Init.Instance().InitializeComponent();
            return destino;
        }

        public static void Iniciar()
        {
            Assert.NotNull(Carpeta);
        }

        /// <summary>Escribe un archivo XML de la carpeta glplugins, como lo deja el POS.</summary>
        public static void EscribirXML(string pNombre, string pContenido)
        {
            File.WriteAllText(Path.Combine(Carpeta, "glplugins", pNombre), "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<doc>" + pContenido + "</doc>");
        }

        /// <summary>Procesa los eventos de la interfaz hasta que se cumpla la condición (30 s como máximo).</summary>
        public static void Esperar(Func<bool> pCondicion)
        {
            var limite = DateTime.Now.AddSeconds(30);
            while (!pCondicion())
            {
                Assert.True(DateTime.Now < limite, "Tiempo de espera agotado");
                Application.DoEvents();
            }
        }

        public static string LeerXML(string pNombre)
        {
            return File.ReadAllText(Path.Combine(Carpeta, "glplugins", pNombre));
        }

        /// <summary>Ejecuta un texto SQL en una base del cluster de pruebas y devuelve la primera columna.</summary>
        public static List<object> Consultar(string pBase, string pSql)
        {
            using (var cnx = new NpgsqlConnection("Host=127.0.0.1;Port=55432;Username=postgres;Database=" + pBase + ";Search Path=dbo,valtanex,public"))
            {
                cnx.Open();
                using (var cmd = new NpgsqlCommand(pSql, cnx))
                using (var lector = cmd.ExecuteReader())
                {
                    var valores = new List<object>();
                    while (lector.Read()) valores.Add(lector.GetValue(0));
                    return valores;
                }
            }
        }
    }

    /// <summary>
    /// Responde los cuadros de mensaje modales como lo haria el usuario: guarda su texto y los cierra
    /// con la respuesta indicada.
    /// </summary>
    public class Dialogos : IDisposable
    {
        public readonly List<string> Mensajes = new List<string>();
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly Dictionary<string, Func<Form, bool>> respuestas = new Dictionary<string, Func<Form, bool>>();
        private readonly HashSet<Form> atendidos = new HashSet<Form>();

        /// <summary>
        /// Actua sobre el formulario indicado cuando aparece; la accion devuelve true cuando termino.
        /// </summary>
        public void Responder(string pFormulario, Func<Form, bool> pAccion)
        {
            respuestas[pFormulario] = pAccion;
        }

        public static T Control<T>(Form pFormulario, string pNombre) where T : Control
        {
            return (T)pFormulario.Controls.Find(pNombre, true).Single();
        }

        /// <summary>Doble clic del usuario sobre una fila de la rejilla, fuera del evento del temporizador.</summary>
        public static void DobleClic(Form pFormulario, string pRejilla, int pFila)
        {
            var rejilla = Control<DataGridView>(pFormulario, pRejilla);
            pFormulario.BeginInvoke((Action)(() =>
            {
                rejilla.CurrentCell = rejilla.Rows[pFila].Cells[0];
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(rejilla, new object[] { new DataGridViewCellEventArgs(0, pFila) });
            }));
        }

        /// <summary>Pulsa el botón fuera del evento del temporizador, como un clic del usuario.</summary>
        public static void Clic(Form pFormulario, string pBoton)
        {
            var boton = (Button)pFormulario.Controls.Find(pBoton, true).Single();
            pFormulario.BeginInvoke((Action)boton.PerformClick);
        }

        public Dialogos(DialogResult pRespuesta = DialogResult.OK)
        {
            timer.Tick += (s, e) =>
            {
                foreach (var frm in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (frm.GetType().Name == "MessageBoxForm")
                    {
                        Mensajes.Add(frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm) as string);
                        frm.BeginInvoke((Action)(() => frm.DialogResult = pRespuesta));
                    }
                    else if (frm is DevExpress.XtraReports.UI.PrintPreviewRibbonFormEx vista)
                    {
                        Mensajes.Add(vista.txtContenido.Text);
                        vista.BeginInvoke((Action)vista.Close);
                    }
                    else if (frm.Visible && respuestas.ContainsKey(frm.Name) && !atendidos.Contains(frm) && respuestas[frm.Name](frm))
                    {
                        atendidos.Add(frm);
                    }
                }
            };
            timer.Start();

        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
