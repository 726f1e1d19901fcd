/*
 * These tests walk the Personal Trainer section as typed lines: which buttons each socio gets, the
 * training plan, on-demand and live class lists, and their detail pages. They also check that a
 * link opens only when one exists. Live classes depend on today's date, so those checks compute
 * dates relative to DateTime.Today. The last test reaches into the page's view model to watch
 * IsBusy during a pull-to-refresh.
 */
using Garteren.ViewModels.MasterPrincipal.Vivo;
using Xamarin.Forms;
using Xunit;

namespace Garteren.Tests;

public class PersonalTests : PruebaApp
{
    [Fact]
    public void SocioSinVivoNiOnDemandSoloVeSuPlan()
    {
        Ingresar("bruno.diaz@correo.example", "bruno123");

        var pantalla = Tocar("Garteren Personal Trainer");

        // Angle brackets mark buttons, so Bruno sees only the plan button and neither class
        // button.
        Assert.Contains("<Mi Plan de Entrenamiento>", pantalla);
        Assert.DoesNotContain("<Clases en vivo>", pantalla);
        Assert.DoesNotContain("<Clases On Demand>", pantalla);
        Assert.Contains("1. Bloque A | Remo con mancuerna | Codo pegado al cuerpo\n", Tocar("Mi Plan de Entrenamiento"));
    }

    [Fact]
    public void EjercicioConVideoLoAbreYSinVideoNoMuestraElBoton()
    {
        Ingresar("ana.gomez@correo.example", "ana123");

        var plan = Tocar("Garteren Personal Trainer", "Mi Plan de Entrenamiento");

        // Each row is "number. block | exercise | notes", and the number is what a later Tocar
        // types to open it.
        Assert.EndsWith("1. Bloque A | Sentadilla con barra | Espalda recta, bajar hasta 90°\n2. Bloque B | Plancha abdominal | Cadera alineada con los hombros\n\n", plan);
        Assert.Contains("Sentadilla con barra\nBloque A\n<¡Comenzá ahora con un click!>\n", Tocar("1"));
        Assert.StartsWith("ABRE https://videos.garteren.example/sentadilla\n", Tocar("¡Comenzá ahora con un click!"));
        // "volver" goes back to the list, then "2" opens the plank, which has no video and so
        // shows its full detail fields instead of the start button.
        var sinVideo = Tocar("volver", "2");
        Assert.Contains("Plancha abdominal\nBloque B\nNotas:\nCadera alineada con los hombros\nSeries:\n3\nRep:\n1\nPeso:\n-\nTiempo:\n45 s\nPausa:\n60 s\n", sinVideo);
        Assert.DoesNotContain("¡Comenzá", sinVideo);
    }

    [Fact]
    public void ClaseOnDemandAbreSuLinkYSinLinkNoMuestraElBoton()
    {
        Ingresar("ana.gomez@correo.example", "ana123");

        var lista = Tocar("Garteren Personal Trainer", "Clases On Demand");

        Assert.EndsWith("1. 08:00 | Funcional en casa | 02/12/2026\n2. 19:00 | Estiramiento | 05/12/2026\n\n", lista);
        Assert.Contains("Funcional en casa\nFecha:\n02/12/2026\nHora:\n08:00\n<¡Comenzá ahora con un click!>\n", Tocar("1"));
        Assert.StartsWith("ABRE https://videos.garteren.example/funcional-en-casa\n", Tocar("¡Comenzá ahora con un click!"));
        Assert.DoesNotContain("¡Comenzá", Tocar("volver", "2"));
    }

    [Fact]
    public void ClasesEnVivoListaLasDeLaSedeParaCadaFechaYAbrenSuLink()
    {
        Ingresar("ana.gomez@correo.example", "ana123");
        // Gives a Monday 7 to 13 days ahead: on a Wednesday, (1 - 3 + 7) % 7 = 5, plus 7 is 12
        // days; on a Monday, 0 plus 7 gives next Monday.
        var lunes = DateTime.Today.AddDays(7 + ((int)DayOfWeek.Monday - (int)DateTime.Today.DayOfWeek + 7) % 7);

        var hoy = Tocar("Garteren Personal Trainer", "Clases en vivo");

        Assert.Contains($"Fecha: {DateTime.Today:dd/MM/yyyy}\n", hoy);
        // Spinning in Sala 2 is expected on every day except Sunday, so the assertion flips with
        // today's weekday.
        Assert.Equal(DateTime.Today.DayOfWeek != DayOfWeek.Sunday, hoy.Contains("| Spinning | Sala 2 | Laura Pérez"));
        // Typing "fecha=" selects another date, and the Monday list holds both classes.
        Assert.EndsWith("1. 08:00 | Funcional | Sala 1 | Martín Ruiz\n2. 18:00 | Spinning | Sala 2 | Laura Pérez\n\n", Tocar($"fecha={lunes:dd/MM/yyyy}"));
        Assert.StartsWith("ABRE https://vivo.garteren.example/funcional\n", Tocar("1"));
        // Monday plus 6 is a Sunday, whose screen ends right after the date line, with no classes
        // at all.
        Assert.EndsWith($"Fecha: {lunes.AddDays(6):dd/MM/yyyy}\n\n", Tocar($"fecha={lunes.AddDays(6):dd/MM/yyyy}"));
    }

    [Fact]
    public void RefrescarClasesEnVivoRecargaConIsBusyMientrasTanto()
    {
        Ingresar("ana.gomez@correo.example", "ana123");
        Tocar("Garteren Personal Trainer", "Clases en vivo");
        // The live-classes page is the current page of the NavigationPage that the earlier taps
        // left as MainPage.
        var pagina = ((NavigationPage)Application.Current.MainPage).CurrentPage;
        var vivo = (VivoPageViewModel)pagina.BindingContext;
        var estados = new List<bool>();
        vivo.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(vivo.IsBusy)) estados.Add(vivo.IsBusy); };
        // Clearing the list first means the NotNull check below can only pass if the refresh
        // loaded it again.
        vivo.ListReservas = null;

        // The refresh is started through Host.Hilo, and the asserts right after rely on it having
        // finished when Ejecutar returns.
        Host.Hilo.Ejecutar(() => ((IElementController)pagina).Descendants().OfType<ListView>().Single().BeginRefresh());

        // IsBusy must go true and then false, exactly once each, over one refresh.
        Assert.Equal(new[] { true, false }, estados);
        Assert.NotNull(vivo.ListReservas);
    }
}
