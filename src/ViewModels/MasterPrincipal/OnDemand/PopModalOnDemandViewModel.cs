/*
 * Backs the page of one on-demand class. It writes the decoded picture into the class object
 * itself, which is the same object as the tapped list row. IsVisible is true only when the class
 * has a Link, and the command opens that link through the platform.
 */
using System;
using System.Windows.Input;
using Garteren.Models;
using Xamarin.Forms;

namespace Garteren.ViewModels.MasterPrincipal.OnDemand
{
    public class PopModalOnDemandViewModel : BaseViewModel
    {
        public ListaClasesModel Plan { get; }
        public bool IsVisible { get; }
        public ICommand ItemClickCommand { get; }

        public PopModalOnDemandViewModel(ListaClasesModel plan, string imagen)
        {
            plan.ImageConvert = ConvertirImagen(imagen);
            Plan = plan;
            IsVisible = !string.IsNullOrEmpty(plan.Link);
            // The Uri is built only when the command runs, so a Link that is not an absolute
            // address throws UriFormatException then.
            ItemClickCommand = new Command(() => Device.OpenUri(new Uri(plan.Link)));
        }
    }
}
