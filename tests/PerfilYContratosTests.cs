using Xunit;

namespace Garteren.Tests;

public class PerfilYContratosTests : PruebaApp
{
    [Fact]
    public void PerfilMuestraLosDatosDelSocio()
    {
        var pantalla = Ingresar("ana.gomez@correo.example", "ana123");

        // Contains is used because the screen text also holds the login screen that Ingresar typed
        // into before this page.
        Assert.Contains("===== Perfil\nPestañas: Perfil | Mis Contratos | Garteren Personal Trainer\nAna Gómez\n1001\nSocio Pleno\n"
            + "Sistema de Puntos\nCategoría: Oro\nVigencia: 31/12/2026\nPuntos: 1250\nDOMICILIO\nAv. Colón 1234, Córdoba\n"
            + "TELÉFONO\n0351 422-1100\nCELULAR\n351 555-0101\nFECHA DE NACIMIENTO\n14/03/1990\nE-MAIL\nana.gomez@correo.example\n", pantalla);
    }

    [Fact]
    public void MisContratosMuestraElContratoVigenteYSuQr()
    {
        Ingresar("ana.gomez@correo.example", "ana123");

        var pantalla = Tocar("Mis Contratos");

        // Ana's contract code is non-empty, so the barcode view gets an image and the QR line
        // reads "con imagen".
        Assert.Contains("Ana Gómez\n1001\nSocio Pleno\n[QR C-2026-0417, con imagen]\nPLAN CONTRATADO\nMusculación y clases\n"
            + "VIGENCIA DEL CONTRATO\n01/01/2026 al 31/12/2030\nTOTAL DE PASES O RESERVAS\n96\nASISTENCIAS\n41\nULTIMA CLASE\n10/12/2026\n", pantalla);
        // With a current contract, the no-activities notice must not appear alongside the details.
        Assert.DoesNotContain("SIN ACTIVIDADES VIGENTES", pantalla);
    }

    [Fact]
    public void MisContratosSinContratoVigenteNoMuestraDetalles()
    {
        Ingresar("bruno.diaz@correo.example", "bruno123");

        var pantalla = Tocar("Mis Contratos");

        // Bruno has no current contract, so the QR line has an empty value and no image, matching
        // the barcode stub, which clears Source for an empty value; the screen ends right after
        // the notice, with none of the contract labels.
        Assert.EndsWith("Bruno Díaz\n1002\nSocio Simple\n[QR ]\nSIN ACTIVIDADES VIGENTES\n\n", pantalla);
    }
}
