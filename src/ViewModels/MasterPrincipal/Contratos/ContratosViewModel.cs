/*
 * Loads the member's contract summary from the constructor, fire-and-forget, so the page first
 * shows empty values and then updates through PropertyChanged. It exposes the summary, the decoded
 * photo, and two opposite flags: one for the contract details and one for the no-contract message.
 */
using Garteren.Models;
using Garteren.Services;
using Xamarin.Forms;

namespace Garteren.ViewModels.MasterPrincipal.Contratos
{
    public class ContratosViewModel : BaseViewModel
    {
        ContratosModel contratos;
        ImageSource imagen;
        bool isVisibleContratos;
        bool isVisibleNoContratos;

        public ContratosModel Contratos
        {
            get { return contratos; }
            set { SetProperty(ref contratos, value); }
        }

        public ImageSource Imagen
        {
            get { return imagen; }
            set { SetProperty(ref imagen, value); }
        }

        public bool IsVisibleContratos
        {
            get { return isVisibleContratos; }
            set { SetProperty(ref isVisibleContratos, value); }
        }

        public bool IsVisibleNoContratos
        {
            get { return isVisibleNoContratos; }
            set { SetProperty(ref isVisibleNoContratos, value); }
        }

        public ContratosViewModel()
        {
            CargarContratos();
        }

        async void CargarContratos()
        {
            // Needs App.Socio, which is set at login before this view model can be built.
            Contratos = await ApiService.GetContratos(App.Socio.Nrosocio);
            Imagen = ConvertirImagen(Contratos.Imagen);
            // The API sends a contract only when one is current.
            IsVisibleContratos = !string.IsNullOrEmpty(Contratos.Contrato);
            // For example, a Contrato of "" gives IsVisibleContratos false and
            // IsVisibleNoContratos true; the two flags are always opposites.
            IsVisibleNoContratos = !IsVisibleContratos;
        }
    }
}
