using Garteren.Models;
using Garteren.Views.Session;
using Xamarin.Forms;

namespace Garteren
{
    public class App : Application
    {
        // Screen size, set by the platform project before it loads the app.
        public static double Ancho;
        public static double Alto;

        // The member who logged in.
        public static PerfilModel Socio { get; set; }

        public App()
        {
            MainPage = new NavigationPage(new LoginPage());
        }
    }
}
