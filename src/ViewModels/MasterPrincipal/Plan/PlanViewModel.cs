/*
 * Loads the member's training plan once, fire-and-forget from the constructor, and on a row tap
 * pushes one of two exercise pages with the exercise and its base64 picture.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Garteren.Models;
using Garteren.Services;
using Garteren.Views.Principal.MisPlanes;
using Xamarin.Forms;

namespace Garteren.ViewModels.MasterPrincipal.Plan
{
    public class PlanViewModel : BaseViewModel
    {
        List<PlanEntrenamientoEjercicios> listPlan;

        public List<PlanEntrenamientoEjercicios> ListPlan
        {
            get { return listPlan; }
            set { SetProperty(ref listPlan, value); }
        }

        // An exercise with a video opens the page that offers it.
        public ICommand ItemClickCommand { get; } = new Command<PlanEntrenamientoEjercicios>(async plan =>
            await Navigation.PushAsync(string.IsNullOrEmpty(plan.Video)
                ? (Page)new ImageEjerciciosPage(plan, plan.Imagen)
                : new ImageGifPage(plan, plan.Imagen)));

        public PlanViewModel()
        {
            CargarPlan();
        }

        async void CargarPlan()
        {
            // A failed request gives null, which equals the starting value. SetProperty then
            // raises nothing, and the list stays empty.
            ListPlan = await ApiService.GetPlan(App.Socio.Nrosocio);
        }
    }
}
