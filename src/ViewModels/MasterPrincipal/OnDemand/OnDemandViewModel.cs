/*
 * Lists the on-demand classes, loaded once from the constructor, and opens a class's page when its
 * row is tapped.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Garteren.Models;
using Garteren.Services;
using Garteren.Views.Principal.OnDemand;
using Xamarin.Forms;

namespace Garteren.ViewModels.MasterPrincipal.OnDemand
{
    public class OnDemandViewModel : BaseViewModel
    {
        List<ListaClasesModel> listClases;

        public List<ListaClasesModel> ListClases
        {
            get { return listClases; }
            set { SetProperty(ref listClases, value); }
        }

        /// <summary>
        /// Created with the view model. It pushes OnDemandGifPage onto the current stack, passing
        /// the tapped class and its base64 picture.
        /// </summary>
        public ICommand ItemClickCommand { get; } = new Command<ListaClasesModel>(async clase =>
            await Navigation.PushAsync(new OnDemandGifPage(clase, clase.Imagen)));

        public OnDemandViewModel()
        {
            CargarClases();
        }

        async void CargarClases()
        {
            // A failed request gives null, which equals the starting value, so no change is raised
            // and the list stays empty.
            ListClases = await ApiService.GetOnDemand();
        }
    }
}
