// Stand-in for the gym's web API, which cannot be had here: the endpoints the app calls, on a loopback
// address, answered from datos.json, which it holds in memory (a new password lasts until it stops).
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace Api;

public static class Servidor
{
    public static void Main(string[] args) => Crear(args.FirstOrDefault() ?? "http://127.0.0.1:5080", Console.Out).Run();

    // correo receives the mails the gym would send.
    public static WebApplication Crear(string url, TextWriter correo)
    {
        var datos = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "datos.json")))!;
        var socios = datos["socios"]!.AsArray();
        JsonNode Socio(string campo, string valor) => socios.FirstOrDefault(s => (string)s![campo] == valor);
        var builder = WebApplication.CreateBuilder();
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        var app = builder.Build();
        app.Urls.Add(url);

        app.MapPost("/api/login", (Credenciales c) =>
            Socio("Email", c.Usuario) is JsonNode s && (string)s["Clave"] == c.Clave
                ? Results.Ok(Copiar(new(), s, "Nrosocio", "Nombre", "Categoria", "Sistema_puntos_categoria", "Sistema_puntos_vigencia",
                    "Sistema_puntos_puntos", "Domicilio", "Telefono", "Celular", "Fechanacimiento", "Email", "Imagen", "Sede", "Vivo", "OnDemand"))
                : Results.Unauthorized());

        app.MapGet("/api/contratos/{nrosocio}", (string nrosocio) =>
        {
            if (Socio("Nrosocio", nrosocio) is not JsonNode s)
                return Results.NotFound();
            var respuesta = Copiar(new(), s, "Nombre", "Nrosocio", "Categoria", "Imagen");
            var hoy = DateTime.Today;
            foreach (var contrato in s["Contratos"]!.AsArray())
            {
                var desde = Fecha(contrato!["Desde"]);
                var hasta = Fecha(contrato["Hasta"]);
                if (desde > hoy || hoy > hasta)
                    continue;
                Copiar(respuesta, contrato, "Contrato", "Actividad", "TotalClases", "Asistencias", "UltimaClase");
                respuesta["VigenciaContrato"] = $"{desde:dd/MM/yyyy} al {hasta:dd/MM/yyyy}";
                break;
            }
            return Results.Ok(respuesta);
        });

        app.MapGet("/api/plan/{nrosocio}", (string nrosocio) =>
            Socio("Nrosocio", nrosocio) is JsonNode s ? Results.Ok(s["Plan"]) : Results.NotFound());

        // A weekly timetable: the branch's classes on that date's weekday, by start time.
        app.MapGet("/api/vivo", (string sede, DateOnly fecha) => datos["vivo"]!.AsArray()
            .Where(c => (string)c!["Sede"] == sede && c["Dias"]!.AsArray().Any(d => (string)d == fecha.DayOfWeek.ToString()))
            .OrderBy(c => (string)c!["Inicio"], StringComparer.Ordinal)
            .Select(c => Copiar(new(), c, "Inicio", "DescripcionConcepto", "Sala", "Instructor", "Link")));

        app.MapGet("/api/ondemand", () => datos["ondemand"]);

        app.MapPost("/api/recuperaclave", (Recupero r) =>
        {
            if (Socio("Email", r.Usuario) is not JsonNode s || (string)s["Documento"] != r.Documento)
                return Results.NotFound();
            var clave = Convert.ToHexString(RandomNumberGenerator.GetBytes(4)).ToLowerInvariant();
            s["Clave"] = clave;
            correo.WriteLine($"Para: {r.Usuario}\nAsunto: Recuperar contraseña\nSu nueva contraseña es: {clave}");
            return Results.Ok();
        });

        return app;
    }

    static JsonObject Copiar(JsonObject a, JsonNode de, params string[] campos)
    {
        foreach (var campo in campos)
            a[campo] = de[campo]?.DeepClone();
        return a;
    }

    static DateTime Fecha(JsonNode fecha) => DateTime.ParseExact((string)fecha!, "yyyy-MM-dd", CultureInfo.InvariantCulture);
}

record Credenciales(string Usuario, string Clave);
record Recupero(string Usuario, string Documento);
