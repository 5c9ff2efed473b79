/*
 * Stand-in de un servidor SMTP en 127.0.0.1: acepta cualquier usuario y guarda cada mensaje recibido,
 * tal como llega, en un archivo .eml de la carpeta indicada.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;

static class Smtp
{
    public static async Task Escuchar(int pPuerto, string pCarpeta)
    {
        Directory.CreateDirectory(pCarpeta);
        var listener = new TcpListener(IPAddress.Loopback, pPuerto);
        listener.Start();
        while (true)
        {
            var cliente = await listener.AcceptTcpClientAsync();
            _ = Task.Run(() => Atender(cliente, pCarpeta));
        }
    }

    static void Atender(TcpClient pCliente, string pCarpeta)
    {
        using (pCliente)
        {
            var flujo = pCliente.GetStream();
            var lector = new StreamReader(flujo, Encoding.ASCII);
            var escritor = new StreamWriter(flujo, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            var sobre = new StringBuilder();
            escritor.WriteLine("220 127.0.0.1 SMTP");
            string linea;
            while ((linea = lector.ReadLine()) != null)
            {
                var comando = linea.ToUpperInvariant();
                if (comando.StartsWith("EHLO"))
                {
                    escritor.WriteLine("250-127.0.0.1");
                    escritor.WriteLine("250 AUTH LOGIN PLAIN");
                }
                else if (comando.StartsWith("AUTH LOGIN"))
                {
                    escritor.WriteLine("334 VXNlcm5hbWU6");
                    lector.ReadLine();
                    escritor.WriteLine("334 UGFzc3dvcmQ6");
                    lector.ReadLine();
                    escritor.WriteLine("235 Autenticado");
                }
                else if (comando.StartsWith("AUTH"))
                {
                    // AUTH PLAIN without an initial response gets 235 at once, where a standard
                    // server would first send 334 and wait for the credentials.
                    escritor.WriteLine("235 Autenticado");
                }
                else if (comando.StartsWith("MAIL FROM") || comando.StartsWith("RCPT TO"))
                {
                    sobre.AppendLine(linea);
                    escritor.WriteLine("250 OK");
                }
                else if (comando == "DATA")
                {
                    escritor.WriteLine("354 Fin con <CRLF>.<CRLF>");
                    var mensaje = new StringBuilder(sobre.ToString());
                    while ((linea = lector.ReadLine()) != null && linea != ".")
                    {
                        mensaje.AppendLine(linea.StartsWith("..") ? linea.Substring(1) : linea);
                    }
                    var archivo = Path.Combine(pCarpeta, DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N") + ".eml");
                    File.WriteAllText(archivo, mensaje.ToString());
                    sobre.Clear();
                    escritor.WriteLine("250 Guardado");
                }
                else if (comando == "QUIT")
                {
                    escritor.WriteLine("221 Adios");
                    return;
                }
                else
                {
                    // Every other command, HELO and RSET included, gets 250 OK here, while a
                    // standard SMTP server answers commands it does not know with a 5xx code.
                    escritor.WriteLine("250 OK");
                }
            }
        }
    }
}
