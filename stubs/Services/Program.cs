/*
 * Stand-in de los servicios externos que usa el complemento, solo en 127.0.0.1: cada servicio es un
 * grupo de rutas HTTP que trabaja sobre un estado en memoria sembrado desde datos.json.
 * Uso: dotnet run --project stubs/Services [-- http://127.0.0.1:58080/]
 */
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

var prefijo = args.Length > 0 ? args[0] : "http://127.0.0.1:58080/";
var estado = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "datos.json"))).AsObject();
var rutas = new List<Ruta>();
var correos = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "zallevel-correos");

// Cotizador: pedidos de venta pendientes de entrega de una sucursal hasta una fecha.
var cotizador = estado["cotizador"];
rutas.Add(new Ruta("GET", "cotizador/api/PedidoService/PendienteEntregar/{fo}/{fecha}", p =>
    new JsonArray(cotizador["pedidosVenta"].AsArray()
        .Where(x => x["FO"].GetValue<int>() == int.Parse(p.Ruta["fo"]) && !x["Entregado"].GetValue<bool>()
                    && x["Pendiente"].GetValue<decimal>() > 0
                    && DateTime.Parse(x["FechaEntrega"].GetValue<string>()).Date <= DateTime.Parse(p.Ruta["fecha"]))
        .Select(x => x.DeepClone()).ToArray())));

// Cotizador: pedidos de compra a las plantas y sus despachos.
rutas.Add(new Ruta("POST", "cotizador/api/PedidoService/Upsert/{id}", p =>
{
    var pedido = p.Json.AsObject();
    if (pedido["detalles"] == null || pedido["detalles"].AsArray().Count == 0)
    {
        throw new ArgumentException("El pedido no tiene detalles");
    }
    var id = int.Parse(p.Ruta["id"]);
    var lista = cotizador["pedidosCompra"].AsArray();
    var anterior = lista.FirstOrDefault(x => x["numeroPedido"].GetValue<int>() == id);
    if (anterior != null) lista.Remove(anterior);
    var numero = id > 0 ? id : cotizador["siguientePedido"].GetValue<int>();
    cotizador["siguientePedido"] = Math.Max(numero + 1, cotizador["siguientePedido"].GetValue<int>());
    pedido["numeroPedido"] = numero;
    lista.Add(pedido);
    return new JsonObject { ["numeroPedido"] = numero };
}));
var despachos = cotizador["despachos"].AsArray();
rutas.Add(new Ruta("GET", "cotizador/api/PedidoService/DespachoRecepcion/{sucursal}/{proveedor}", p =>
    new JsonArray(despachos.Where(d => d["IdSucursal"].GetValue<int>() == int.Parse(p.Ruta["sucursal"])
                                       && d["CodProveedor"].GetValue<int>() == int.Parse(p.Ruta["proveedor"])
                                       && cotizador["pedidosCompra"].AsArray().Any(x => x["numeroPedido"].GetValue<int>() == d["IdPedido"].GetValue<int>()
                                          && x["serie"].GetValue<string>() == p.Query("numSerie") && x["NumeroNeg"].GetValue<int>().ToString() == p.Query("numPedido")))
        .Select(x => x.DeepClone()).ToArray())));
rutas.Add(new Ruta("GET", "cotizador/api/PedidoService/DespachoRecepcionDetalle/{id}", p =>
    despachos.Single(d => d["Id"].GetValue<int>() == int.Parse(p.Ruta["id"]))["Detalle"].DeepClone()));
rutas.Add(new Ruta("POST", "cotizador/api/PedidoService/DespachoRecepcionActualizar/{id}", p =>
{
    var cambios = p.Json;
    var despacho = despachos.Single(d => d["Id"].GetValue<int>() == int.Parse(p.Ruta["id"]));
    foreach (var campo in new[] { "Recibido", "IdUsuarioRecibido", "FechaRecibido", "EstadoDespacho" })
    {
        despacho[campo] = cambios[campo]?.DeepClone();
    }
    foreach (var linea in cambios["Detalle"].AsArray())
    {
        var original = despacho["Detalle"].AsArray().Single(x => x["Id"].GetValue<int>() == linea["Id"].GetValue<int>());
        original["CantidadRecibido"] = linea["CantidadRecibido"].DeepClone();
        original["Observaciones"] = linea["Observaciones"]?.DeepClone();
    }
    return despacho.DeepClone();
}));

// Lealtad (Cliente Estrella): promociones activas de una sucursal para una venta.
var lealtad = estado["lealtad"];
rutas.Add(new Ruta("GET", "clienteestrella/api/promocion", p =>
{
    var fecha = DateTime.Parse(p.Query("fecha_venta"), CultureInfo.InvariantCulture);
    var monto = decimal.Parse(p.Query("monto_venta"), NumberStyles.Number, CultureInfo.InvariantCulture);
    return new JsonArray(lealtad["promociones"].AsArray()
        .Where(x => x["esta_activo"].GetValue<int>() == 1 && x["fo"].AsArray().Any(f => f.GetValue<int>() == int.Parse(p.Query("fo")))
                    && DateTime.Parse(x["fecha_inicio"].GetValue<string>()) <= fecha && fecha <= DateTime.Parse(x["fecha_final"].GetValue<string>())
                    && TimeSpan.Parse(x["hora_inicio"].GetValue<string>()) <= fecha.TimeOfDay && fecha.TimeOfDay <= TimeSpan.Parse(x["hora_final"].GetValue<string>())
                    && x["monto_minimo"].GetValue<decimal>() <= monto)
        .Select(x => x.DeepClone()).ToArray());
}));

// Lealtad: busqueda de membresias por membresia, dui, celular o email, y su actualizacion.
var membresias = lealtad["membresias"].AsArray();
rutas.Add(new Ruta("GET", "clienteestrella/api/membresia", p =>
    new JsonArray(membresias.Where(x => string.Equals(x[p.Query("tipo")]?.GetValue<string>(), p.Query("busqueda"), StringComparison.OrdinalIgnoreCase))
        .Select(x => x.DeepClone()).ToArray())));
rutas.Add(new Ruta("PUT", "clienteestrella/api/membresia", p =>
{
    var datos = System.Web.HttpUtility.ParseQueryString(p.Cuerpo);
    var membresia = membresias.FirstOrDefault(x => x["id_cliente"].GetValue<int>().ToString() == datos["id_cliente"]
                                                   || x["membresia"].GetValue<string>() == datos["membresia"])
                    ?? throw new ArgumentException("Membresía no encontrada");
    if (datos["celular"] != null)
    {
        membresia["celular"] = datos["celular"];
        membresia["email"] = datos["email"];
    }
    if (datos["documento"] != null)
    {
        membresia["token"] = Random.Shared.Next(100000, 1000000).ToString();
        return new JsonObject { ["puede_generar"] = 1, ["token"] = membresia["token"].GetValue<string>(), ["segundos_restantes"] = 300,
                                ["mensaje"] = "Token generado" };
    }
    if (datos["puntos_iniciales"] != null)
    {
        membresia["activo_cajero"] = 1;
        membresia["saldo_puntos"] = membresia["saldo_puntos"].GetValue<decimal>() + decimal.Parse(datos["puntos_iniciales"], CultureInfo.InvariantCulture);
    }
    membresia["fecha_actualizacion"] = DateTime.Now.ToString("s");
    return membresia.DeepClone();
}));

// API de empleados: un empleado por banda (B) o DUI (D).
rutas.Add(new Ruta("GET", "empleados/api/Empleado/Get/{tipo}/{valor}", p =>
    estado["empleados"].AsArray().FirstOrDefault(x => x[p.Ruta["tipo"] == "B" ? "Banda" : "DUI"]?.GetValue<string>() == p.Ruta["valor"])?.DeepClone()
    ?? throw new KeyNotFoundException("Empleado no encontrado")));

// Pasarela de SMS: guarda cada mensaje aceptado como archivo en la carpeta de mensajes.
var mensajes = args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "zallevel-sms");
Directory.CreateDirectory(mensajes);
rutas.Add(new Ruta("GET", "sms/send", p =>
{
    if (p.Query("api_key") != estado["sms"]["apiKey"].GetValue<string>())
    {
        throw new UnauthorizedAccessException("api_key no valida");
    }
    File.WriteAllText(Path.Combine(mensajes, p.Query("id") + "-" + Guid.NewGuid().ToString("N") + ".txt"), p.Query("msisdn") + "\n" + p.Query("message"));
    return new JsonObject { ["estado"] = "enviado" };
}));

// OKY: estado de un cupon por su codigo, su canje y el reverso de un canje.
var oky = estado["oky"];
Action<Peticion> tokenOky = p =>
{
    if (p.Request.Headers["token"] != oky["token"].GetValue<string>()) throw new UnauthorizedAccessException("token no valido");
};
Func<string, JsonNode> cuponOky = pCodigo => oky["cupones"].AsArray().FirstOrDefault(x => x["exchangeCode"].GetValue<string>() == pCodigo);
rutas.Add(new Ruta("POST", "oky/open-service/v2/giftcards/exchangestatus", p =>
{
    tokenOky(p);
    var codigo = p.Json["exchangeCode"].GetValue<string>();
    return cuponOky(codigo)?.DeepClone()
           ?? throw new KeyNotFoundException("Cupon no encontrado");
}));
rutas.Add(new Ruta("POST", "oky/open-service/v2/giftcards/exchange", p =>
{
    tokenOky(p);
    var codigo = p.Json["exchangeCode"].GetValue<string>();
    var cupon = cuponOky(codigo);
    if (cupon == null || cupon["status"].GetValue<string>() != "ACTIVE")
    {
        return new JsonObject { ["statusCode"] = "0", ["message"] = cupon == null ? "Cupon no encontrado" : "Cupon no disponible para canje" };
    }
    var canjes = oky["canjes"].AsArray();
    var transaccion = "TX-" + cupon["id"].GetValue<string>() + "-" + (canjes.Count + 1);
    var confirmacion = "CONF-" + Random.Shared.Next(100000, 1000000);
    cupon["status"] = "EXCHANGED";
    canjes.Add(new JsonObject { ["transactionId"] = transaccion, ["exchangeCode"] = codigo, ["confirmationCode"] = confirmacion,
                                ["exchangeReference"] = p.Json["exchangeReference"]?.GetValue<string>(),
                                ["exchangeAmount"] = p.Json["exchangeAmount"]?.GetValue<string>(), ["revertido"] = false });
    return new JsonObject { ["statusCode"] = "1", ["message"] = "OK", ["id"] = transaccion, ["confirmationCode"] = confirmacion };
}));
rutas.Add(new Ruta("POST", "oky/open-service/v1/giftcards/reverse", p =>
{
    tokenOky(p);
    var transaccion = p.Json["transactionId"].GetValue<string>();
    var canje = oky["canjes"].AsArray().FirstOrDefault(x => x["transactionId"].GetValue<string>() == transaccion && !x["revertido"].GetValue<bool>());
    if (canje == null)
    {
        return new JsonObject { ["resultCode"] = "404", ["message"] = "Canje no encontrado o ya revertido" };
    }
    canje["revertido"] = true;
    var cuponCanjeado = cuponOky(canje["exchangeCode"].GetValue<string>());
    if (cuponCanjeado != null) cuponCanjeado["status"] = "ACTIVE";
    canje["usuarioReverso"] = p.Json["username"]?.GetValue<string>();
    return new JsonObject { ["resultCode"] = "000", ["message"] = "OK", ["reverseId"] = "RV-" + transaccion, ["transactionId"] = transaccion };
}));

_ = Task.Run(() => Smtp.Escuchar(58025, correos));

var listener = new HttpListener();
listener.Prefixes.Add(prefijo);
listener.Start();
Console.WriteLine("Servicios escuchando en " + prefijo);

while (true)
{
    var contexto = await listener.GetContextAsync();
    _ = Task.Run(() => Atender(contexto));
}

void Atender(HttpListenerContext pContexto)
{
    var respuesta = pContexto.Response;
    try
    {
        var segmentos = pContexto.Request.Url.AbsolutePath.Trim('/').Split('/');
        var ruta = rutas.FirstOrDefault(r => r.Metodo == pContexto.Request.HttpMethod && r.Coincide(segmentos));
        if (ruta == null)
        {
            respuesta.StatusCode = 404;
            return;
        }
        if (ruta.Patron.StartsWith("cotizador/") && pContexto.Request.Headers["x-api-key"] != cotizador["apiKey"].GetValue<string>())
        {
            respuesta.StatusCode = 401;
            return;
        }
        var cuerpo = new StreamReader(pContexto.Request.InputStream).ReadToEnd();
        Console.WriteLine(pContexto.Request.HttpMethod + " " + pContexto.Request.Url.PathAndQuery + " " + cuerpo);
        JsonNode resultado;
        lock (estado)
        {
            resultado = ruta.Accion(new Peticion(ruta.Valores(segmentos), pContexto.Request, cuerpo));
        }
        var bytes = Encoding.UTF8.GetBytes(resultado?.ToJsonString(new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }) ?? "");
        respuesta.ContentType = "application/json";
        respuesta.OutputStream.Write(bytes);
    }
    catch (KeyNotFoundException)
    {
        respuesta.StatusCode = 404;
    }
    catch (UnauthorizedAccessException)
    {
        respuesta.StatusCode = 401;
    }
    catch (ArgumentException ex)
    {
        respuesta.StatusCode = 400;
        respuesta.OutputStream.Write(Encoding.UTF8.GetBytes(ex.Message));
    }
    catch (Exception ex)
    {
        respuesta.StatusCode = 500;
        respuesta.OutputStream.Write(Encoding.UTF8.GetBytes(ex.Message));
    }
    finally
    {
        respuesta.Close();
    }
}

/// <summary>Valores de la ruta ({nombre}), la peticion y su cuerpo.</summary>
record Peticion(Dictionary<string, string> Ruta, HttpListenerRequest Request, string Cuerpo)
{
    public string Query(string pNombre) => Request.QueryString[pNombre];
    public JsonNode Json => JsonNode.Parse(Cuerpo);
}

/// <summary>Metodo y patron con segmentos {nombre}, p. ej. "empleados/api/Empleado/Get/{tipo}/{valor}".</summary>
record Ruta(string Metodo, string Patron, Func<Peticion, JsonNode> Accion)
{
    string[] Partes => Patron.Split('/');

    public bool Coincide(string[] pSegmentos) =>
        Partes.Length == pSegmentos.Length &&
        Partes.Zip(pSegmentos).All(x => x.First.StartsWith("{") || string.Equals(x.First, x.Second, StringComparison.OrdinalIgnoreCase));

    public Dictionary<string, string> Valores(string[] pSegmentos) =>
        Partes.Zip(pSegmentos).Where(x => x.First.StartsWith("{")).ToDictionary(x => x.First.Trim('{', '}'), x => Uri.UnescapeDataString(x.Second));
}
