using FormsHost;
using Garteren.Services;
using Microsoft.AspNetCore.Builder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garteren.Tests;

// Each test: its own stand-in server on a free loopback port, and the app started in the stand-in host.
public abstract class PruebaApp : IDisposable
{
    readonly WebApplication servidor;
    readonly StringWriter salida = new();
    protected readonly StringWriter Correo = new();
    protected readonly Anfitrion Host;

    protected PruebaApp()
    {
        servidor = Api.Servidor.Crear("http://127.0.0.1:0", Correo);
        servidor.StartAsync().Wait();
        ApiService.UrlBase = servidor.Urls.First() + "/";
        Host = new Anfitrion(salida);
    }

    // Types the lines into the host and returns what it showed.
    protected string Tocar(params string[] lineas)
    {
        salida.GetStringBuilder().Clear();
        foreach (var linea in lineas)
            Host.Procesar(linea);
        return salida.ToString();
    }

    protected string Ingresar(string email, string clave) => Tocar("E-mail=" + email, "Contraseña=" + clave, "Ingresar");

    public void Dispose() => servidor.StopAsync().Wait();
}
