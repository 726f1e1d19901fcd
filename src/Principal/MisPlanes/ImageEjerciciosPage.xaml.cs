using Garteren.Models;
using Garteren.ViewModels.MasterPrincipal.Plan;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garteren.Views.Principal.MisPlanes
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ImageEjerciciosPage : ContentPage
	{
		public ImageEjerciciosPage (PlanEntrenamientoEjercicios plan, string imagen)
		{
			InitializeComponent ();

            // The XAML binds to Plan.* paths on this view model.
            this.BindingContext = new PopModalEjerciciosPageViewModel(plan, imagen);

        }
	}
}
