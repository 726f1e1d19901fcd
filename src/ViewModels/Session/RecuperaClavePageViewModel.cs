/*
 * Asks the API to reset a member's password from an email and a document number. Enviar first
 * flags each blank field so its hint shows, and stops if either is blank. Otherwise a success
 * alerts and pops back to login, while a failure alerts and keeps the page open. Cancelar just
 * pops the page.
 */
using System.Windows.Input;
using Garteren.Services;
using Xamarin.Forms;

namespace Garteren.ViewModels.Session
{
    public class RecuperaClavePageViewModel : BaseViewModel
    {
        bool isUsuario;
        bool isDocumento;

        public string Usuario { get; set; }
        public string Documento { get; set; }

        // Show the hint of a field left empty.
        public bool IsUsuario
        {
            get { return isUsuario; }
            set { SetProperty(ref isUsuario, value); }
        }

        public bool IsDocumento
        {
            get { return isDocumento; }
            set { SetProperty(ref isDocumento, value); }
        }

        public ICommand EnviarCommand { get; }
        public ICommand CancelarCommand { get; }

        public RecuperaClavePageViewModel()
        {
            EnviarCommand = new Command(Enviar);
            CancelarCommand = new Command(async () => await Navigation.PopAsync());
        }

        async void Enviar()
        {
            // Both flags are recomputed on every send, so a hint hides once its field is filled.
            // For example, email filled and document blank gives IsUsuario false, IsDocumento
            // true, and no request.
            IsUsuario = string.IsNullOrWhiteSpace(Usuario);
            IsDocumento = string.IsNullOrWhiteSpace(Documento);
            if (IsUsuario || IsDocumento)
                return;

            if (await ApiService.RecuperaClave(Usuario, Documento))
            {
                await Alerta("Recuperar contraseña", "Le enviamos una nueva contraseña a su E-mail");
                // The pop happens only after the alert is dismissed, because both calls are
                // awaited in order.
                await Navigation.PopAsync();
            }
            else
            {
                await Alerta("Recuperar contraseña", "No hay un socio con ese E-mail y número de documento");
            }
        }
    }
}
