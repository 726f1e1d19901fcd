/*
 * Backs an exercise's page. It writes the decoded picture into the exercise object itself.
 * IsVisible is true only when there is a Video, and the command opens that address through the
 * platform.
 */
using System;
using System.Windows.Input;
using Garteren.Models;
using Xamarin.Forms;

namespace Garteren.ViewModels.MasterPrincipal.Plan
{
    public class PopModalEjerciciosPageViewModel : BaseViewModel
    {
        public PlanEntrenamientoEjercicios Plan { get; }
        public bool IsVisible { get; }
        public ICommand ItemClickCommand { get; }

        public PopModalEjerciciosPageViewModel(PlanEntrenamientoEjercicios plan, string imagen)
        {
            plan.ImageConvert = ConvertirImagen(imagen);
            Plan = plan;
            IsVisible = !string.IsNullOrEmpty(plan.Video);
            // The Uri is built only when the command runs, so a Video that is not an absolute
            // address throws UriFormatException then.
            ItemClickCommand = new Command(() => Device.OpenUri(new Uri(plan.Video)));
        }
    }
}
