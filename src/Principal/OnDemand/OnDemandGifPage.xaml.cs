/*
 * Shows a class plan: the page loads its XAML layout and binds it to a view model built from the
 * plan and an image string.
 */
using System;
using Xamarin.Forms;
 
using Garteren.Models;
using Garteren.ViewModels.MasterPrincipal.OnDemand;
using Garteren.Helpers;

namespace Garteren.Views.Principal.OnDemand
{
    public partial class OnDemandGifPage : ContentPage
    {

        public OnDemandGifPage(ListaClasesModel plan, string imagen)
        {
            // Any exception in these steps is caught and discarded, so the page still opens with
            // whatever setup had finished.
            try
            {
                InitializeComponent();

                // The XAML binds Plan's fields, IsVisible and ItemClickCommand from this view
                // model.
                this.BindingContext = new PopModalOnDemandViewModel(plan, imagen);
                var htmlSource = new HtmlWebViewSource();
                htmlSource.Html = HtmlHelper.getHtml(plan.Link, App.Ancho, App.Alto);
            }
            catch (Exception) { }
        }
    }
}
