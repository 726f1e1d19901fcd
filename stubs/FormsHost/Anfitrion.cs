// Stand-in for the phone: does the platform project's part (platform services, alerts, screen size,
// new App()), shows the current page as text and takes typed taps, one a line:
//   a button's text taps it; Placeholder=value fills an entry; a number taps that list row;
//   a tab's title opens it; fecha=dd/MM/yyyy sets the date picker; volver goes back.
using System.Globalization;
using Garteren;
using Garteren.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZXing.Net.Mobile.Forms;

namespace FormsHost;

public class Anfitrion
{
    static Anfitrion actual;
    readonly TextWriter salida;
    public HiloPrincipal Hilo { get; } = new();

    public static void Main()
    {
        ApiService.UrlBase = Environment.GetEnvironmentVariable("GARTEREN_API") ?? ApiService.UrlBase;
        var anfitrion = new Anfitrion(Console.Out);
        string linea;
        while ((linea = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + linea);
            anfitrion.Procesar(linea.Trim());
        }
    }

    public Anfitrion(TextWriter salida)
    {
        this.salida = salida;
        var plataforma = new Plataforma(salida);
        Device.PlatformServices = plataforma;
        DependencyService.RegisterSingleton<ISystemResourcesProvider>(plataforma);
        if (actual != null)
            MessagingCenter.Unsubscribe<Page, AlertArguments>(actual, Page.AlertSignalName);
        actual = this;
        MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (pagina, alerta) =>
        {
            salida.WriteLine($"ALERTA {alerta.Title}: {alerta.Message}");
            // Every alert is answered at once here. On a phone, DisplayAlert's task completes only
            // when the user dismisses the alert.
            alerta.SetResult(true);
        });
        // Fixed at 360 by 640 here, whereas on a phone the platform project sets the real screen
        // size.
        App.Ancho = 360;
        App.Alto = 640;
        Hilo.Ejecutar(() => Application.Current = new App());
        Mostrar();
    }

    public void Procesar(string linea)
    {
        Hilo.Ejecutar(() => Tocar(linea));
        Mostrar();
    }

    void Tocar(string linea)
    {
        var pagina = PaginaActual(out var pestanas);
        var vistas = Visibles(pagina).ToList();
        var partes = linea.Split('=', 2);
        if (linea == "volver")
            Application.Current.MainPage.Navigation.PopAsync();
        else if (partes[0] == "fecha" && vistas.OfType<DatePicker>().FirstOrDefault() is DatePicker selector
            && DateTime.TryParseExact(partes[^1], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var fecha))
            selector.Date = fecha;
        else if (partes.Length == 2 && vistas.OfType<Entry>().FirstOrDefault(e => e.Placeholder == partes[0]) is Entry entrada)
            entrada.Text = partes[1];
        else if (int.TryParse(linea, out var fila) && vistas.OfType<ListView>().FirstOrDefault() is ListView lista
            && fila > 0 && fila <= (lista.ItemsSource?.Cast<object>().Count() ?? 0))
            lista.NotifyRowTapped(fila - 1, null);
        else if (pestanas?.Children.FirstOrDefault(p => p.Title == linea) is Page pestana)
            pestanas.CurrentPage = pestana;
        else if (vistas.OfType<Button>().FirstOrDefault(b => b.Text == linea) is IButtonController boton)
            boton.SendClicked();
        else
            salida.WriteLine("? " + linea);
    }

    void Mostrar()
    {
        var pagina = PaginaActual(out var pestanas);
        salida.WriteLine($"===== {pagina.Title ?? pagina.GetType().Name}");
        if (pestanas != null)
            salida.WriteLine("Pestañas: " + string.Join(" | ", pestanas.Children.Select(p => p.Title)));
        foreach (var vista in Visibles(pagina))
        {
            if (vista is ListView lista)
            {
                var fila = 0;
                foreach (var item in lista.ItemsSource ?? Array.Empty<object>())
                {
                    var celda = (Cell)lista.ItemTemplate.CreateContent();
                    celda.BindingContext = item;
                    salida.WriteLine($"{++fila}. " + string.Join(" | ", Visibles(celda).Select(Texto).Where(t => !string.IsNullOrEmpty(t))));
                }
            }
            else if (!string.IsNullOrEmpty(Texto(vista)))
                salida.WriteLine(Texto(vista));
        }
        salida.WriteLine();
    }

    // The page on top, with the tabs it sits in; every page on the way is enabled as a renderer would.
    static Page PaginaActual(out TabbedPage pestanas)
    {
        pestanas = null;
        var pagina = Application.Current.MainPage;
        while (true)
        {
            pagina.IsPlatformEnabled = true;
            if (pagina is NavigationPage navegacion)
                pagina = navegacion.CurrentPage;
            else if (pagina is TabbedPage tabs)
                pagina = (pestanas = tabs).CurrentPage;
            else
                return pagina;
        }
    }

    static IEnumerable<Element> Visibles(Element elemento)
    {
        if (elemento is VisualElement vista && !vista.IsVisible)
            yield break;
        yield return elemento;
        if (elemento is ListView)
            yield break;
        foreach (var hijo in ((IElementController)elemento).LogicalChildren)
            foreach (var visible in Visibles(hijo))
                yield return visible;
    }

    static string Texto(Element vista) => vista switch
    {
        Label etiqueta => etiqueta.Text,
        Entry entrada => $"[{entrada.Placeholder}: {(entrada.IsPassword ? new string('*', entrada.Text?.Length ?? 0) : entrada.Text)}]",
        Button boton => $"<{boton.Text}>",
        DatePicker fecha => $"Fecha: {fecha.Date:dd/MM/yyyy}",
        ZXingBarcodeImageView codigo => $"[QR {codigo.BarcodeValue}{(codigo.Source == null ? "" : ", con imagen")}]",
        _ => null
    };
}
