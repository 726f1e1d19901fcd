using System.Text.RegularExpressions;
using Xunit;

namespace Garteren.Tests;

public class SesionTests : PruebaApp
{
    [Fact]
    public void IngresarConCampoVacioOClaveErroneaAlertaYSigueEnElLogin()
    {
        // Only the e-mail is filled, so the password is still empty and login is refused.
        Assert.Contains("ALERTA Ingresar: Debe ingresar su E-mail y su contraseña", Tocar("E-mail=ana.gomez@correo.example", "Ingresar"));

        // The e-mail typed in the previous call is still in its field, and the password is shown
        // masked.
        var pantalla = Tocar("Contraseña=mal", "Ingresar");

        Assert.Contains("ALERTA Ingresar: E-mail o contraseña incorrectos", pantalla);
        Assert.EndsWith("===== LoginPage\n[E-mail: ana.gomez@correo.example]\n[Contraseña: ***]\n<Ingresar>\n<¿Olvidaste tu contraseña?>\n\n", pantalla);
    }

    [Fact]
    public void RecuperarClaveDaUnaNuevaQueReemplazaALaAnterior()
    {
        var pantalla = Tocar("¿Olvidaste tu contraseña?", "E-mail=bruno.diaz@correo.example", "Número de Documento=28999888", "Enviar");

        Assert.Contains("ALERTA Recuperar contraseña: Le enviamos una nueva contraseña a su E-mail", pantalla);
        Assert.EndsWith("<¿Olvidaste tu contraseña?>\n\n", pantalla);
        // The new password is taken from the mail the server wrote to Correo.
        var nueva = Regex.Match(Correo.ToString(), "Su nueva contraseña es: (\\S+)").Groups[1].Value;
        // The old password no longer works once the new one is issued.
        Assert.Contains("E-mail o contraseña incorrectos", Ingresar("bruno.diaz@correo.example", "bruno123"));
        Assert.Contains("Pestañas:", Ingresar("bruno.diaz@correo.example", nueva));
    }

    [Fact]
    public void RecuperarClaveConCampoVacioMuestraSuAyudaYNoEnvia()
    {
        var pantalla = Tocar("¿Olvidaste tu contraseña?", "Enviar");

        // With both fields empty, each field shows its own help text.
        Assert.Contains("Debe ingresar su E-mail registrado\n[Número de Documento: ]\nDebe ingresar un número de documento\n", pantalla);
        Tocar("E-mail=bruno.diaz@correo.example");
        pantalla = Tocar("Enviar");
        Assert.Contains("[E-mail: bruno.diaz@correo.example]\n[Número de Documento: ]\nDebe ingresar un número de documento\n", pantalla);
        Assert.DoesNotContain("ALERTA", pantalla);
        // Nothing is sent while a field is empty, so no mail is written.
        Assert.Empty(Correo.ToString());
        Assert.Contains("===== LoginPage", Tocar("Cancelar"));
    }

    [Fact]
    public void RecuperarClaveConEmailYDocumentoQueNoSonDeUnSocioAlerta()
    {
        var pantalla = Tocar("¿Olvidaste tu contraseña?", "E-mail=bruno.diaz@correo.example", "Número de Documento=30111222", "Enviar");

        // This e-mail is Bruno's, but the document number differs from the one that succeeds
        // above, so no socio matches.
        Assert.Contains("ALERTA Recuperar contraseña: No hay un socio con ese E-mail y número de documento", pantalla);
        Assert.EndsWith("<Cancelar>\n\n", pantalla);
        Assert.Empty(Correo.ToString());
    }
}
