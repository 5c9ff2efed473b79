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
            Environment.CurrentDirectory = destino;
            Init.Instance().InitializeComponent();
            return destino;
        }

        public static void Iniciar()
        {
            Assert.NotNull(Carpeta);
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

        public Dialogos(DialogResult pRespuesta = DialogResult.OK)
        {
            timer.Tick += (s, e) =>
            {
                foreach (var frm in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    var texto = frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(frm);
                    Mensajes.Add(texto as string);
                    frm.DialogResult = pRespuesta;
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
