/*
 * Signs a member in. An empty field or rejected credentials each end in an alert. Success stores
 * the profile in App.Socio and replaces the whole navigation stack with tabs for the profile,
 * contracts and personal sections. The recover-password command pushes RecuperaClavePage above the
 * login page.
 */
using System.Windows.Input;
using Garteren.Services;
using Garteren.Views.Principal.MiPerfil;
using Garteren.Views.Principal.MiPersonal;
using Garteren.Views.Principal.MisContratos;
using Garteren.Views.Session;
using Xamarin.Forms;

namespace Garteren.ViewModels.Session
{
    public class LoginPageViewModel : BaseViewModel
    {
        public string Usuario { get; set; }
        public string Clave { get; set; }

        public ICommand IngresarCommand { get; }
        public ICommand RecuperaClaveCommand { get; }

        public LoginPageViewModel()
        {
            IngresarCommand = new Command(Ingresar);
            RecuperaClaveCommand = new Command(async () => await Navigation.PushAsync(new RecuperaClavePage()));
        }

        async void Ingresar()
        {
            // Whitespace-only input counts as empty, so no request is sent for it.
            if (string.IsNullOrWhiteSpace(Usuario) || string.IsNullOrWhiteSpace(Clave))
            {
                await Alerta("Ingresar", "Debe ingresar su E-mail y su contraseña");
                return;
            }

            var socio = await ApiService.Login(Usuario, Clave);
            if (socio == null)
            {
                await Alerta("Ingresar", "E-mail o contraseña incorrectos");
                return;
            }

            // Set before the tabs are built, because the profile, contract and personal view
            // models read App.Socio when they are constructed.
            App.Socio = socio;
            // A new NavigationPage as MainPage drops the login page, so going back cannot return
            // to it; BaseViewModel's Navigation now points at this new stack.
            Application.Current.MainPage = new NavigationPage(new TabbedPage
            {
                Children = { new MiPerfilPage(), new MisContratosPage(), new PersonalPage() }
            });
        }
    }
}
