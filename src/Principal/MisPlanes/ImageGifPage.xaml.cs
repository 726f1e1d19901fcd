/*
 * Builds an exercise page from a training-plan entry, binding it to a view model made from the
 * plan and image string and producing HTML for the plan's video.
 */
using Garteren.Helpers;
using Garteren.Models;
using Garteren.ViewModels.MasterPrincipal.Plan;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garteren.Views.Principal.MisPlanes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageGifPage : ContentPage
    {
        public ImageGifPage(PlanEntrenamientoEjercicios plan,
            string imagen)
        {
            // Any exception from these steps is caught and discarded, so construction never
            // throws; the steps after the one that failed are skipped.
            try
            {
                InitializeComponent();

                BindingContext = new PopModalEjerciciosPageViewModel(plan, imagen);

                var html = new HtmlWebViewSource();

                html.Html = HtmlHelper.getHtml(plan.Video, App.Ancho, App.Alto);
            }
            catch (Exception)
            {
            }
        }
    }
}
